namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One diagnostic frame with its identifier, name and the signals it carries.
    /// </summary>
    public class DiagFrame : IDisposable
    {
        private int id;
        private string name;
        private ICollection<AbstractNameValueEntry> signals;

        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Stays null unless set or filled from native data.
        /// </summary>
        public ICollection<AbstractNameValueEntry> Signals
        {
            get
            {
                return this.signals;
            }
            set
            {
                this.signals = value;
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
