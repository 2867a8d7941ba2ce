/*
 * Copies a native sporadic frame record into managed properties: its name and the names of the
 * frames it lists.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class SporadicFramesEventArgs : IDisposable
    {
        private string name;
        private ICollection<string> frames;

        public unsafe SporadicFramesEventArgs(ldf_parser_sporadic_frames_entries_t* frame)
        {
            // A null record leaves both Name and Frames null.
            if (frame != null)
            {
                this.name = Marshal.PtrToStringAnsi(frame->name);
                // Frame names are fixed 512 byte slots read count times. A null array gives null
                // Frames; a count of 0 gives an empty collection.
                this.frames = LDFParserAdapterHelper.ReadNames(frame->frames, frame->count);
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

        public ICollection<string> Frames
        {
            get
            {
                return this.frames;
            }
            set
            {
                this.frames = value;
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
