namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Arguments of an AssignFrameId or UnassignFrameId schedule command: node and frame.
    /// </summary>
    public class AssignIDEntry : IDisposable
    {
        private string nodeName;
        private string frameName;

        /// <summary>
        /// Reads the command record: 512 byte node name, 512 byte frame name.
        /// </summary>
        public AssignIDEntry(IntPtr entry)
        {
            this.nodeName = Marshal.PtrToStringAnsi(entry);
            this.frameName = Marshal.PtrToStringAnsi(entry + 512);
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

        public string FrameName
        {
            get
            {
                return this.frameName;
            }
            set
            {
                this.frameName = value;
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
