namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class SlavesEventArgs : IDisposable
    {
        private ICollection<string> slaveNames;

        /// <summary>
        /// SlaveNames stays null when the pointer or its array is null.
        /// </summary>
        public unsafe SlavesEventArgs(ldf_parser_node_slaves_t* slaves)
        {
            if ((slaves != null) && (slaves->names != IntPtr.Zero))
            {
                this.slaveNames = new List<string>();
                for (int i = 0; i < slaves->count; i++)
                {
                    // Names are fixed 0x200 (512) byte ANSI buffers, so name 3 starts at offset
                    // 1536. Each is read up to its first null byte.
                    this.slaveNames.Add(Marshal.PtrToStringAnsi(slaves->names + (i * 0x200)));
                }
            }
        }

        public ICollection<string> SlaveNames
        {
            get
            {
                return this.slaveNames;
            }
            set
            {
                this.slaveNames = value;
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
