/*
 * Copies a native event triggered frame record into managed properties: its name, its id, its
 * collision resolver name and the names of its frames.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class EventTriggeredFrameEventArgs : IDisposable
    {
        private string name;
        private int id;
        private string collisionResolver;
        private ICollection<string> frames;

        public unsafe EventTriggeredFrameEventArgs(ldf_parser_evt_trig_frm_entries_t* frame)
        {
            // With a null record, every property keeps its default: null strings, id 0 and null
            // Frames.
            if (frame != null)
            {
                this.name = Marshal.PtrToStringAnsi(frame->name);
                this.collisionResolver = Marshal.PtrToStringAnsi(frame->collisionResolver);
                this.id = frame->id;
                // ReadNames steps through frame->count fixed 512 byte name slots. A null array
                // yields null Frames, while a count of 0 on a non-null array yields an empty
                // collection.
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

        public string CollisionResolver
        {
            get
            {
                return this.collisionResolver;
            }
            set
            {
                this.collisionResolver = value;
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

        /// <summary>
        /// Calls the virtual overload with true so a subclass can free its own resources, then
        /// suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
