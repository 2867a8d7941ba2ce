/*
 * Decodes one native schedule table entry. The type at offset 0 decides how the command area
 * starting at offset 12 is interpreted, and only the property matching that type is filled.
 * Callers must check ScheduleTableEntryType before reading a command property, because every field
 * the type does not select stays null. ScheduleTablesEventArgs creates one entry per record while
 * stepping through the native entry array.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class ScheduleTableEntry : IDisposable
    {
        private string frameName;
        private double frameTime;
        private EScheduleTableEntryType scheduleTableEntryType;
        private AssignIDEntry assignID;
        private AssignNADEntry assignNAD;
        private AssignIDRangeEntry assignIDRange;
        private string saveConfigurationNodeName;
        private DataDumpEntry dataDump;
        private ConditionalChangeNADEntry conditionalChangeNAD;
        private int[] freeFormat;

        /// <summary>
        /// Reads a 1036 byte record: type, time, then the 1024 byte command that the type selects,
        /// which fills the one field that fits it.
        /// </summary>
        public ScheduleTableEntry(IntPtr entry)
        {
            this.scheduleTableEntryType = (EScheduleTableEntryType)Marshal.ReadInt32(entry);
            // The time is a double at offset 4. It is read as a long and its bits are
            // reinterpreted with Int64BitsToDouble, with no numeric conversion.
            this.frameTime = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(entry, 4));
            // Offset 12 comes from the 4 byte type plus the 8 byte time. All entry kinds share the
            // command area from here, and each reads its own layout from the same start.
            IntPtr command = entry + 12;
            // A type value that no case matches, including an integer outside the enum, leaves
            // every command field null without raising an error.
            switch (this.scheduleTableEntryType)
            {
                case EScheduleTableEntryType.Frame:
                    // For a Frame entry, the command area holds the frame name as an ANSI string.
                    this.frameName = Marshal.PtrToStringAnsi(command);
                    break;
                case EScheduleTableEntryType.AssignID:
                // UnassignID shares AssignIDEntry's layout, so both types fill AssignID. The two
                // can be told apart only by ScheduleTableEntryType.
                case EScheduleTableEntryType.UnassignID:
                    this.assignID = new AssignIDEntry(command);
                    break;
                case EScheduleTableEntryType.AssignNAD:
                    this.assignNAD = new AssignNADEntry(command);
                    break;
                case EScheduleTableEntryType.AssignIDRange:
                    this.assignIDRange = new AssignIDRangeEntry(command);
                    break;
                case EScheduleTableEntryType.ConditionalChangeNAD:
                    this.conditionalChangeNAD = new ConditionalChangeNADEntry(command);
                    break;
                case EScheduleTableEntryType.DataDump:
                    this.dataDump = new DataDumpEntry(command);
                    break;
                case EScheduleTableEntryType.SaveConfiguration:
                    // SaveConfiguration stores only a node name in the command area, read the same
                    // way as a frame name.
                    this.saveConfigurationNodeName = Marshal.PtrToStringAnsi(command);
                    break;
                case EScheduleTableEntryType.FreeFormat:
                    // Free format commands are taken as eight 4 byte integers, the first 32 bytes
                    // of the command area. For example, FreeFormat[2] comes from record offset 12
                    // + 8 = 20.
                    this.freeFormat = new int[8];
                    Marshal.Copy(command, this.freeFormat, 0, 8);
                    break;
            }
        }

        public string FrameName
        {
            get
            {
                return this.frameName;
            }
            set
            {
                this.frameName = value;
            }
        }

        public double FrameTime
        {
            get
            {
                return this.frameTime;
            }
            set
            {
                this.frameTime = value;
            }
        }

        public EScheduleTableEntryType ScheduleTableEntryType
        {
            get
            {
                return this.scheduleTableEntryType;
            }
            set
            {
                this.scheduleTableEntryType = value;
            }
        }

        public AssignIDEntry AssignID
        {
            get
            {
                return this.assignID;
            }
            set
            {
                this.assignID = value;
            }
        }

        public AssignNADEntry AssignNAD
        {
            get
            {
                return this.assignNAD;
            }
            set
            {
                this.assignNAD = value;
            }
        }

        public AssignIDRangeEntry AssignIDRange
        {
            get
            {
                return this.assignIDRange;
            }
            set
            {
                this.assignIDRange = value;
            }
        }

        public string SaveConfigurationNodeName
        {
            get
            {
                return this.saveConfigurationNodeName;
            }
            set
            {
                this.saveConfigurationNodeName = value;
            }
        }

        public DataDumpEntry DataDump
        {
            get
            {
                return this.dataDump;
            }
            set
            {
                this.dataDump = value;
            }
        }

        public ConditionalChangeNADEntry ConditionalChangeNAD
        {
            get
            {
                return this.conditionalChangeNAD;
            }
            set
            {
                this.conditionalChangeNAD = value;
            }
        }

        public int[] FreeFormat
        {
            get
            {
                return this.freeFormat;
            }
            set
            {
                this.freeFormat = value;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Calls the virtual overload with true, then suppresses finalization for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
