/*
 * Copies a native speed record, a double value and its unit string, into managed properties.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class SpeedEventArgs : IDisposable
    {
        private double speed;
        private string unit;

        public unsafe SpeedEventArgs(ldf_parser_speed_t* speed)
        {
            // A null record leaves Speed at 0 and Unit null.
            if (speed != null)
            {
                this.speed = speed->speed;
                this.unit = Marshal.PtrToStringAnsi(speed->unit);
            }
        }

        public double Speed
        {
            get
            {
                return this.speed;
            }
            set
            {
                this.speed = value;
            }
        }

        public string Unit
        {
            get
            {
                return this.unit;
            }
            set
            {
                this.unit = value;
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
