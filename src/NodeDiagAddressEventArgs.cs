/*
 * Copies a native node diagnostic address entry, pairing a node name with its integer diagnostic
 * address, into managed properties.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class NodeDiagAddressEventArgs : IDisposable
    {
        private int diagnosticAddress;
        private string nodeName;

        public unsafe NodeDiagAddressEventArgs(ldf_parser_node_diag_addr_entries_t* entry)
        {
            // With a null entry, NodeName stays null and DiagnosticAddress stays 0.
            if (entry != null)
            {
                this.nodeName = Marshal.PtrToStringAnsi(entry->nodeName);
                this.diagnosticAddress = entry->diagnosticAddress;
            }
        }

        public int DiagnosticAddress
        {
            get
            {
                return this.diagnosticAddress;
            }
            set
            {
                this.diagnosticAddress = value;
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

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Runs the virtual overload with true so a subclass can release its own resources, then
        /// suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
