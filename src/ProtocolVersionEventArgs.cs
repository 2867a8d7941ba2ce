namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;

    /// <summary>
    /// Carries the protocol version string read from the description file, unparsed.
    /// </summary>
    public class ProtocolVersionEventArgs : IDisposable
    {
        private string version;

        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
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
