namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One named schedule table with its ordered entries.
    /// </summary>
    public class ScheduleTablesEventArgs : IDisposable
    {
        private string name;
        private ICollection<ScheduleTableEntry> scheduleTableEntries;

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
