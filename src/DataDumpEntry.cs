namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Arguments of a DataDump schedule command: node and its five data bytes.
    /// </summary>
    public class DataDumpEntry : IDisposable
    {
        private string nodeName;
        private int[] data;

        /// <summary>
        /// Reads the command record: 512 byte node name, five data bytes as ints.
        /// </summary>
        public DataDumpEntry(IntPtr entry)
        {
            this.nodeName = Marshal.PtrToStringAnsi(entry);
            this.data = new int[5];
            Marshal.Copy(entry + 512, this.data, 0, 5);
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

        public int[] Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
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
