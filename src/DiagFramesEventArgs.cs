/*
 * Builds the managed list of diagnostic frames from a native array, creating one DiagFrame per
 * record at fixed 0x20c byte steps from the array start.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;

    public class DiagFramesEventArgs : IDisposable
    {
        private ICollection<DiagFrame> diagnosticFrames;

        public unsafe DiagFramesEventArgs(ldf_parser_diag_frames_list_t* diagFrames)
        {
            // With a null record or a null frames array, DiagnosticFrames stays null. A non-null
            // array with a count of 0 gives an empty list instead.
            if ((diagFrames != null) && (diagFrames->frames != IntPtr.Zero))
            {
                this.diagnosticFrames = new List<DiagFrame>();
                for (int i = 0; i < diagFrames->count; i++)
                {
                    // Record i starts at i * 0x20c (524) bytes, so the third frame (i = 2) begins
                    // at byte 1048.
                    this.diagnosticFrames.Add(new DiagFrame(diagFrames->frames + (i * 0x20c)));
                }
            }
        }

        public ICollection<DiagFrame> DiagnosticFrames
        {
            get
            {
                return this.diagnosticFrames;
            }
            set
            {
                this.diagnosticFrames = value;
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
