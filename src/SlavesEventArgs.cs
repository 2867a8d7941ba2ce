/*
 * Collects the names of the slave nodes from a native record into a managed string collection.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;

    public class SlavesEventArgs : IDisposable
    {
        private ICollection<string> slaveNames;

        public unsafe SlavesEventArgs(ldf_parser_node_slaves_t* slaves)
        {
            // A null record leaves SlaveNames null. ReadNames also returns null when the names
            // array itself is null.
            if (slaves != null)
            {
                // Names are fixed 0x200 (512) byte ANSI buffers, each read up to its first null byte.
                this.slaveNames = LDFParserAdapterHelper.ReadNames(slaves->names, slaves->count);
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
