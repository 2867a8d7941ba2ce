/*
 * Holds the channel name taken from the native channel-name record. It copies the name into a
 * managed string when constructed. A null record pointer leaves Name null, and Dispose has nothing
 * to release.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Carries the channel name read from the description file.
    /// </summary>
    public class ChannelNameEventArgs : IDisposable
    {
        private string name;

        public unsafe ChannelNameEventArgs(ldf_parser_channel_name_t* channelName)
        {
            if (channelName != null)
            {
                // PtrToStringAnsi makes a managed copy, so Name does not depend on the native
                // buffer after construction.
                this.name = Marshal.PtrToStringAnsi(channelName->name);
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
