/*
 * Copies the protocol version string from a native record into a managed string.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class ProtocolVersionEventArgs : IDisposable
    {
        private string version;

        public unsafe ProtocolVersionEventArgs(ldf_parser_prot_version_t* version)
        {
            // A null record leaves Version null.
            if (version != null)
            {
                this.version = Marshal.PtrToStringAnsi(version->version);
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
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
