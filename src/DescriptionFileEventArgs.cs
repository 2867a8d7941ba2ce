/*
 * Carries the description file string reported by the native parser. The constructor copies the
 * ANSI string that the record's File pointer refers to into a managed string.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class DescriptionFileEventArgs : IDisposable
    {
        private string descriptionFile;

        public unsafe DescriptionFileEventArgs(ldf_parser_description_file_t* descriptionFile)
        {
            // A null record leaves Info null, and nothing else is read.
            if (descriptionFile != null)
            {
                this.descriptionFile = Marshal.PtrToStringAnsi(descriptionFile->File);
            }
        }

        public string Info
        {
            get
            {
                return this.descriptionFile;
            }
            set
            {
                this.descriptionFile = value;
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
