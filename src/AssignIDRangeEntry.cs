namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Arguments of an AssignFrameIdRange schedule command: node, start index and, where
    /// given, the four protected IDs.
    /// </summary>
    public class AssignIDRangeEntry : IDisposable
    {
        private string nodeName;
        private int startIndex;
        private int[] pids;

        /// <summary>
        /// Reads the command record: 512 byte node name, start index, PID count, four PIDs. PIDs
        /// stays null when the file gives none.
        /// </summary>
        public AssignIDRangeEntry(IntPtr entry)
        {
            this.nodeName = Marshal.PtrToStringAnsi(entry);
            this.startIndex = Marshal.ReadInt32(entry, 512);
            int count = Marshal.ReadInt32(entry, 516);
            if (count > 0)
            {
                this.pids = new int[count];
                Marshal.Copy(entry + 520, this.pids, 0, count);
            }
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

        public int StartIndex
        {
            get
            {
                return this.startIndex;
            }
            set
            {
                this.startIndex = value;
            }
        }

        public int[] PIDs
        {
            get
            {
                return this.pids;
            }
            set
            {
                this.pids = value;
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
