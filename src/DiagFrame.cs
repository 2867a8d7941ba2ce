/*
 * Converts one native diagnostic frame record into managed data: its id, its name and a list of
 * name/value signal entries. The signal list is reached through
 * LDFParserAdapterHelper.ReadNameValueList. All values are copied into managed fields when the
 * object is constructed.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class DiagFrame : IDisposable
    {
        private int id;
        private string name;
        private ICollection<AbstractNameValueEntry> signals;

        /// <summary>
        /// Reads a 0x20c byte record: id, 512 byte name, pointer to the signal list (array, count).
        /// </summary>
        public DiagFrame(IntPtr frame)
        {
            this.id = Marshal.ReadInt32(frame);
            this.name = Marshal.PtrToStringAnsi(frame + 4);
            // The pointer at offset 516 (4 byte id + 512 byte name) leads to a list record, not to
            // the entries themselves. ReadNameValueList then reads the array pointer and count
            // from that record. It returns null when either the list pointer or the array pointer
            // is null.
            this.signals = LDFParserAdapterHelper.ReadNameValueList(Marshal.ReadIntPtr(frame, 516));
        }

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
