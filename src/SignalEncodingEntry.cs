/*
 * Copies one native signal encoding entry. Two range counts are kept as plain numbers, and two
 * optional arrays are turned into LogicalValueEntry and PhysicalRangeEntry lists.
 * SignalEncodingsEventArgs builds this object from the entry embedded in its own native record.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;

    public class SignalEncodingEntry : IDisposable
    {
        private int numberOfBCDRanges;
        private int numberOfASCIIRanges;
        private ICollection<LogicalValueEntry> logicalValues;
        private ICollection<PhysicalRangeEntry> physicalRanges;

        public unsafe SignalEncodingEntry(ldf_parser_signal_encoding_entries_t* entry)
        {
            // With a null entry, both counts stay 0 and both lists stay null.
            if (entry != null)
            {
                // The BCD and ASCII range counts are only copied; no range data is read for them.
                this.numberOfBCDRanges = entry->numberOfBCDRanges;
                this.numberOfASCIIRanges = entry->numberOfASCIIRanges;
                // Each list is built on its own: a null start pointer leaves that list null, while
                // a non-null pointer with a count of 0 gives an empty list.
                if (entry->logicalValueEntries != IntPtr.Zero)
                {
                    this.logicalValues = new List<LogicalValueEntry>();
                    // Logical values use the record's general count field, while physical ranges
                    // use physicalRangesListNbElements, so the two lists can differ in length.
                    for (int i = 0; i < entry->count; i++)
                    {
                        this.logicalValues.Add(new LogicalValueEntry(entry->logicalValueEntries + (i * 0x204)));
                    }
                }
                if (entry->physicalRangesListConvStartAddr != IntPtr.Zero)
                {
                    this.physicalRanges = new List<PhysicalRangeEntry>();
                    for (int i = 0; i < entry->physicalRangesListNbElements; i++)
                    {
                        // Physical range records are 0x218 (536) bytes apart, so the second starts
                        // at byte 536 and the third at 1072.
                        this.physicalRanges.Add(new PhysicalRangeEntry(entry->physicalRangesListConvStartAddr + (i * 0x218)));
                    }
                }
            }
        }

        public int NumberOfBCDRanges
        {
            get
            {
                return this.numberOfBCDRanges;
            }
            set
            {
                this.numberOfBCDRanges = value;
            }
        }

        public int NumberOfASCIIRanges
        {
            get
            {
                return this.numberOfASCIIRanges;
            }
            set
            {
                this.numberOfASCIIRanges = value;
            }
        }

        public ICollection<LogicalValueEntry> LogicalValues
        {
            get
            {
                return this.logicalValues;
            }
            set
            {
                this.logicalValues = value;
            }
        }

        public ICollection<PhysicalRangeEntry> PhysicalRanges
        {
            get
            {
                return this.physicalRanges;
            }
            set
            {
                this.physicalRanges = value;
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
