/*
 * Copies a native master node record (name, time base and jitter) into managed properties. The two
 * doubles come straight from typed struct fields, so no bit reinterpretation is needed as it is
 * for the raw records.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class MasterEventArgs : IDisposable
    {
        private double timeBase;
        private double jitter;
        private string name;

        public unsafe MasterEventArgs(ldf_parser_node_master_t* master)
        {
            // A null record leaves Name null and both doubles at 0.
            if (master != null)
            {
                this.name = Marshal.PtrToStringAnsi(master->name);
                this.timeBase = master->timeBase;
                this.jitter = master->jitter;
            }
        }

        public double TimeBase
        {
            get
            {
                return this.timeBase;
            }
            set
            {
                this.timeBase = value;
            }
        }

        public double Jitter
        {
            get
            {
                return this.jitter;
            }
            set
            {
                this.jitter = value;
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
