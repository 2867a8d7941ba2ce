namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;

    /// <summary>
    /// Pairs a node name with its diagnostic address.
    /// </summary>
    public class NodeDiagAddressEventArgs : IDisposable
    {
        private int diagnosticAddress;
        private string nodeName;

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

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
