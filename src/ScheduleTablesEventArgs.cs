/*
 * Copies a native schedule table into managed form: its name becomes a string, and its array of
 * entries becomes a list of ScheduleTableEntry objects.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class ScheduleTablesEventArgs : IDisposable
    {
        private string name;
        private ICollection<ScheduleTableEntry> scheduleTableEntries;

        public unsafe ScheduleTablesEventArgs(ldf_parser_schedule_table_lists_t* table)
        {
            if (table != null)
            {
                // Name is read whenever the record exists, even when the table has no entries.
                this.name = Marshal.PtrToStringAnsi(table->name);
                // A null entries pointer leaves ScheduleTableEntries null. A non-null pointer with
                // a count of 0 gives an empty list.
                if (table->entries != IntPtr.Zero)
                {
                    this.scheduleTableEntries = new List<ScheduleTableEntry>();
                    // For i = 2, the entry begins 2 * 1036 = 2072 bytes into the array.
                    for (int i = 0; i < table->count; i++)
                    {
                        // Entry records are 1036 bytes apart: type, time and a 1024 byte command.
                        this.scheduleTableEntries.Add(new ScheduleTableEntry(table->entries + (i * 1036)));
                    }
                }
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

        public ICollection<ScheduleTableEntry> ScheduleTableEntries
        {
            get
            {
                return this.scheduleTableEntries;
            }
            set
            {
                this.scheduleTableEntries = value;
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
