/*
 * Copies a native signal representation record into managed properties: an encoding type name,
 * plus the names of the signals that use that encoding.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class SignalRepresentationEventArgs : IDisposable
    {
        private string encodingTypeName;
        private ICollection<string> signalNames;

        public unsafe SignalRepresentationEventArgs(ldf_parser_signal_representation_entries_t* representation)
        {
            // A null record leaves both properties null.
            if (representation != null)
            {
                this.encodingTypeName = Marshal.PtrToStringAnsi(representation->encodingTypeName);
                // ReadNames reads count fixed 512 byte name slots. It returns null when the array
                // pointer is null and an empty collection when count is 0.
                this.signalNames = LDFParserAdapterHelper.ReadNames(representation->signalNames, representation->count);
            }
        }

        public string EncodingTypeName
        {
            get
            {
                return this.encodingTypeName;
            }
            set
            {
                this.encodingTypeName = value;
            }
        }

        public ICollection<string> SignalNames
        {
            get
            {
                return this.signalNames;
            }
            set
            {
                this.signalNames = value;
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
