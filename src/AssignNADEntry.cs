namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Argument of an AssignNAD schedule command: the node whose NAD is assigned.
    /// </summary>
    public class AssignNADEntry : IDisposable
    {
        private string nodeName;

        /// <summary>
        /// Reads the command record: 512 byte node name.
        /// </summary>
        public AssignNADEntry(IntPtr entry)
        {
            this.nodeName = Marshal.PtrToStringAnsi(entry);
        }

        public string NodeName
        {
            get
            {
                return this.nodeName;
            }
            set
            {
                this.nodeName = value;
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
