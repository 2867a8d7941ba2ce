namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A sporadic frame with the names of the frames it may carry.
    /// </summary>
    public class SporadicFramesEventArgs : IDisposable
    {
        private string name;
        private ICollection<string> frames;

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

        public ICollection<string> Frames
        {
            get
            {
                return this.frames;
            }
            set
            {
                this.frames = value;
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
