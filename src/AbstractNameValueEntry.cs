namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;

    /// <summary>
    /// A name paired with an integer value, reused for signal references in frames, diagnostic
    /// frames, signal groups and configurable frames.
    /// </summary>
    public class AbstractNameValueEntry : IDisposable
    {
        private int value;
        private string name;

        /// <summary>
        /// For frame and signal group entries this is presumably a number such as a bit offset or
        /// frame ID; the class itself gives it no meaning.
        /// </summary>
        public int Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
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
