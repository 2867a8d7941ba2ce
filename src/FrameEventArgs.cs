/*
 * Copies one native frame record into managed properties: its name, id, sending node name, size
 * and signal entries.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class FrameEventArgs : IDisposable
    {
        private string name;
        private int id;
        private string sender;
        private int size;
        private ICollection<AbstractNameValueEntry> signals;

        public unsafe FrameEventArgs(ldf_parser_frame_entries_t* frame)
        {
            // With a null record, every property keeps its default: null strings and collection,
            // id 0 and size 0.
            if (frame != null)
            {
                this.name = Marshal.PtrToStringAnsi(frame->name);
                this.id = frame->id;
                this.sender = Marshal.PtrToStringAnsi(frame->sender);
                // Size is copied as given; nothing checks it against the signal entries.
                this.size = frame->size;
                // Signals are read with ReadNameValues straight from the array pointer in the
                // record, stepping 0x204 bytes per entry (4 byte value + 512 byte name). Unlike
                // DiagFrame, there is no intermediate list record. A null array gives null
                // Signals; a count of 0 gives an empty collection.
                this.signals = LDFParserAdapterHelper.ReadNameValues(frame->signals, frame->count);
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
