/*
 * Copies a native signal encoding record, its name plus one embedded encoding entry, into a name
 * string and a SignalEncodingEntry.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class SignalEncodingsEventArgs : IDisposable
    {
        private string name;
        private SignalEncodingEntry encodingEntry;

        public unsafe SignalEncodingsEventArgs(ldf_parser_signal_encoding_lists_t* encoding)
        {
            if (encoding != null)
            {
                this.name = Marshal.PtrToStringAnsi(encoding->name);
                // The entry is embedded in the native record rather than pointed to, so its
                // address is passed. That address can't be null here, which means EncodingEntry is
                // always set when the record itself is non-null.
                this.encodingEntry = new SignalEncodingEntry(&encoding->entry);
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

        public SignalEncodingEntry EncodingEntry
        {
            get
            {
                return this.encodingEntry;
            }
            set
            {
                this.encodingEntry = value;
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
