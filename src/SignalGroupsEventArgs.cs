/*
 * Copies a native signal group record into managed properties: its name, its size and its list of
 * name/value signal entries.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class SignalGroupsEventArgs : IDisposable
    {
        private string name;
        private int size;
        private ICollection<AbstractNameValueEntry> signals;

        public unsafe SignalGroupsEventArgs(ldf_parser_signal_group_lists_t* group)
        {
            // A null record leaves Name and Signals null and Size at 0.
            if (group != null)
            {
                this.name = Marshal.PtrToStringAnsi(group->name);
                this.size = group->size;
                // ReadNameValues steps 0x204 bytes per entry straight from the array pointer, so
                // entry 3 starts at byte 1548. A null array gives null Signals; a count of 0 gives
                // an empty collection.
                this.signals = LDFParserAdapterHelper.ReadNameValues(group->signals, group->count);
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
