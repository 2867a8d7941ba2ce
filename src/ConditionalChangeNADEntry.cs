/*
 * Holds the six integer arguments of a ConditionalChangeNAD schedule command, copied from a native
 * record when constructed. Each property reads and writes its own field, and nothing refers back
 * to native memory afterwards, so Dispose does no work. Schedule-table descriptions print the
 * fields in their read order: NAD, ID, Byte, Mask, Invert, NewNAD.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Arguments of a ConditionalChangeNAD schedule command.
    /// </summary>
    public class ConditionalChangeNADEntry : IDisposable
    {
        private int nad;
        private int id;
        /// <summary>
        /// Backs the Byte property.
        /// </summary>
        private int byteIndex;
        private int mask;
        private int invert;
        private int newNAD;

        /// <summary>
        /// Reads the command record: NAD, id, byte, mask, invert and new NAD as ints.
        /// </summary>
        public ConditionalChangeNADEntry(IntPtr entry)
        {
            // The fields are consecutive 32-bit ints at offsets 0, 4, 8, 12, 16 and 20; in the
            // schedule test this gives NAD 0x7F, ID 0x01, Byte 0x03, Mask 0x01, Invert 0xFF and
            // NewNAD 0x01.
            this.nad = Marshal.ReadInt32(entry);
            this.id = Marshal.ReadInt32(entry, 4);
            this.byteIndex = Marshal.ReadInt32(entry, 8);
            this.mask = Marshal.ReadInt32(entry, 12);
            this.invert = Marshal.ReadInt32(entry, 16);
            this.newNAD = Marshal.ReadInt32(entry, 20);
        }

        public int NAD
        {
            get
            {
                return this.nad;
            }
            set
            {
                this.nad = value;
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

        public int Byte
        {
            get
            {
                return this.byteIndex;
            }
            set
            {
                this.byteIndex = value;
            }
        }

        public int Mask
        {
            get
            {
                return this.mask;
            }
            set
            {
                this.mask = value;
            }
        }

        public int Invert
        {
            get
            {
                return this.invert;
            }
            set
            {
                this.invert = value;
            }
        }

        public int NewNAD
        {
            get
            {
                return this.newNAD;
            }
            set
            {
                this.newNAD = value;
            }
        }

        /// <summary>
        /// Empty, because the constructor has already copied every value out of native memory.
        /// </summary>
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
