/*
 * Wraps one native name/value record as a managed object. The constructor copies the integer and
 * the name string out of unmanaged memory. After that the object holds no pointer, and its
 * properties are plain read/write fields.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class AbstractNameValueEntry : IDisposable
    {
        private int value;
        private string name;

        /// <summary>
        /// Reads a 0x204 byte record: value, 512 byte name.
        /// </summary>
        public AbstractNameValueEntry(IntPtr entry)
        {
            // The 4 byte integer sits at offset 0 and the name follows at offset 4. With the 512
            // byte name buffer this gives 4 + 512 = 0x204, the stride callers use to step through
            // arrays of these records.
            this.value = Marshal.ReadInt32(entry);
            this.name = Marshal.PtrToStringAnsi(entry + 4);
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
