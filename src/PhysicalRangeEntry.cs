/*
 * Copies one native physical range record into managed fields: an integer min and max, a scale and
 * an offset as doubles, and a text. SignalEncodingEntry creates one per array element at a 0x218
 * byte stride.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class PhysicalRangeEntry : IDisposable
    {
        private int min;
        private int max;
        private double scale;
        private double offset;
        private string text;

        /// <summary>
        /// Reads a 0x218 byte record: min, max, scale, offset, 512 byte text.
        /// </summary>
        public PhysicalRangeEntry(IntPtr entry)
        {
            this.min = Marshal.ReadInt32(entry);
            this.max = Marshal.ReadInt32(entry, 4);
            // Marshal has no direct double reader, so the 8 bytes are read as a long.
            // BitConverter.Int64BitsToDouble then reinterprets the same bits as an IEEE 754 double
            // without any numeric conversion. The offset field at 16 is read the same way.
            this.scale = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(entry, 8));
            this.offset = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(entry, 16));
            // The text begins at 24 = 4 + 4 + 8 + 8. Adding its 512 bytes gives 536, which is
            // 0x218, the record size.
            this.text = Marshal.PtrToStringAnsi(entry + 24);
        }

        public int Min
        {
            get
            {
                return this.min;
            }
            set
            {
                this.min = value;
            }
        }

        public int Max
        {
            get
            {
                return this.max;
            }
            set
            {
                this.max = value;
            }
        }

        public double Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                this.scale = value;
            }
        }

        public double Offset
        {
            get
            {
                return this.offset;
            }
            set
            {
                this.offset = value;
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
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
