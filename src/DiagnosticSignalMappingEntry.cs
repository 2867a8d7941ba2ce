/*
 * Copies one native diagnostic signal record, holding a size, an initial value and a name, into
 * managed fields. DiagnosticSignalsEventArgs creates one per array element.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class DiagnosticSignalMappingEntry : IDisposable
    {
        private int size;
        private int initialValue;
        private string name;

        /// <summary>
        /// Reads a 520 byte record: size, initial value, 512 byte name.
        /// </summary>
        public DiagnosticSignalMappingEntry(IntPtr signal)
        {
            // The two integers take the first 8 bytes, which is why the name is read from offset 8
            // here rather than from offset 4 as in the name/value records.
            this.size = Marshal.ReadInt32(signal);
            this.initialValue = Marshal.ReadInt32(signal, 4);
            this.name = Marshal.PtrToStringAnsi(signal + 8);
        }

        public int Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        public int InitialValue
        {
            get
            {
                return this.initialValue;
            }
            set
            {
                this.initialValue = value;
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

        /// <summary>
        /// Calls the virtual overload with true so a subclass can release its own resources, then
        /// tells the garbage collector that no finalizer needs to run.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
