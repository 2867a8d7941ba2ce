/*
 * Copies one native logical value record, an integer paired with its text, into managed fields.
 * SignalEncodingEntry builds one of these per element of a native array.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class LogicalValueEntry : IDisposable
    {
        private int value;
        private string text;

        /// <summary>
        /// Reads a 0x204 byte record: value, 512 byte text.
        /// </summary>
        public LogicalValueEntry(IntPtr entry)
        {
            // The text starts at offset 4, right after the integer. With its 512 byte buffer this
            // gives the 0x204 stride used when stepping through the array.
            this.value = Marshal.ReadInt32(entry);
            this.text = Marshal.PtrToStringAnsi(entry + 4);
        }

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
