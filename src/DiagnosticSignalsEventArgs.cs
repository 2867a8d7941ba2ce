/*
 * Turns a native array of diagnostic signal records into a managed list of
 * DiagnosticSignalMappingEntry objects, stepping 520 bytes per record.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;

    public class DiagnosticSignalsEventArgs : IDisposable
    {
        private ICollection<DiagnosticSignalMappingEntry> signals;

        public unsafe DiagnosticSignalsEventArgs(ldf_parser_diagnostic_signals_t* diagnosticSignals)
        {
            // A null record or a null signals pointer leaves Signals null. A non-null pointer with
            // a count of 0 gives an empty list.
            if ((diagnosticSignals != null) && (diagnosticSignals->signals != IntPtr.Zero))
            {
                this.signals = new List<DiagnosticSignalMappingEntry>();
                for (int i = 0; i < diagnosticSignals->count; i++)
                {
                    // Record i begins at i * 520 bytes, so i = 2 is read from byte 1040.
                    this.signals.Add(new DiagnosticSignalMappingEntry(diagnosticSignals->signals + (i * 520)));
                }
            }
        }

        public ICollection<DiagnosticSignalMappingEntry> Signals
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
