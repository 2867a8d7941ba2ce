/*
 * Copies a native signal record into managed properties: its name, size, scalar flag, an array of
 * initial values, the sending node and the receiving nodes.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class SignalEventArgs : IDisposable
    {
        private string name;
        private int size;
        private int[] initialValues;
        private string sender;
        private ICollection<string> receivers;
        private bool isScalar;

        /// <summary>
        /// InitialValues and Receivers stay null when their native arrays are null.
        /// </summary>
        public unsafe SignalEventArgs(ldf_parser_signal_entries_t* signal)
        {
            // With a null record, all properties keep their defaults: null references, size 0 and
            // IsScalar false.
            if (signal != null)
            {
                this.name = Marshal.PtrToStringAnsi(signal->name);
                this.size = signal->size;
                // The scalar flag is an integer in the native record, and any nonzero value means
                // scalar.
                this.isScalar = signal->isScalar != 0;
                if (signal->initialValues != IntPtr.Zero)
                {
                    // initialValuesCount both sizes the array and sets how many 4 byte integers
                    // are copied. A count of 3 copies 12 bytes; a count of 0 gives an empty array.
                    this.initialValues = new int[signal->initialValuesCount];
                    Marshal.Copy(signal->initialValues, this.initialValues, 0, signal->initialValuesCount);
                }
                this.sender = Marshal.PtrToStringAnsi(signal->sender);
                // Receiver names are fixed 512 byte slots, and ReadNames reads receiversCount of
                // them.
                this.receivers = LDFParserAdapterHelper.ReadNames(signal->receivers, signal->receiversCount);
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

        public int[] InitialValues
        {
            get
            {
                return this.initialValues;
            }
            set
            {
                this.initialValues = value;
            }
        }

        public string Sender
        {
            get
            {
                return this.sender;
            }
            set
            {
                this.sender = value;
            }
        }

        public ICollection<string> Receivers
        {
            get
            {
                return this.receivers;
            }
            set
            {
                this.receivers = value;
            }
        }

        public bool IsScalar
        {
            get
            {
                return this.isScalar;
            }
            set
            {
                this.isScalar = value;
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
