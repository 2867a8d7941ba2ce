/*
 * Checks schedule tables read from a test file. Each table arrives as one event holding its
 * entries in file order. Every entry has a type, a frame time, and only the argument object that
 * matches its type.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using Xunit;

    public class ScheduleTablesTests
    {
        [Fact]
        public void ScheduleTablesRaiseEveryEntryWithTheFieldOfItsType()
        {
            List<ScheduleTablesEventArgs> tables = Ldf.Collect<ScheduleTablesEventArgs>("schedule_tables.ldf", (a, h) => a.OnScheduleTables += h);

            Assert.Equal(new[] { "Config", "Normal" }, tables.Select(t => t.Name));
            List<ScheduleTableEntry> config = tables[0].ScheduleTableEntries.ToList();
            // The command entry types come back in the order they appear in the file, including
            // the MasterRequest and SlaveResponse slots.
            Assert.Equal(
                new[]
                {
                    EScheduleTableEntryType.AssignNAD, EScheduleTableEntryType.AssignID, EScheduleTableEntryType.UnassignID,
                    EScheduleTableEntryType.AssignIDRange, EScheduleTableEntryType.AssignIDRange,
                    EScheduleTableEntryType.ConditionalChangeNAD, EScheduleTableEntryType.DataDump,
                    EScheduleTableEntryType.SaveConfiguration, EScheduleTableEntryType.FreeFormat,
                    EScheduleTableEntryType.MasterRequest, EScheduleTableEntryType.SlaveResponse,
                },
                config.Select(e => e.ScheduleTableEntryType));
            // FrameTime is set for every entry, in milliseconds; the first entry has 15 and the
            // last two have 20.
            Assert.Equal(new[] { 15.0, 10, 10, 10, 10, 10, 10, 10, 10, 20, 20 }, config.Select(e => e.FrameTime));

            Assert.Equal("LSM", config[0].AssignNAD.NodeName);
            Assert.Equal("RSM", config[1].AssignID.NodeName);
            Assert.Equal("RSM_Frm1", config[1].AssignID.FrameName);
            Assert.Equal("RSM", config[2].AssignID.NodeName);
            Assert.Equal("RSM_Frm1", config[2].AssignID.FrameName);
            Assert.Equal("LSM", config[3].AssignIDRange.NodeName);
            Assert.Equal(0, config[3].AssignIDRange.StartIndex);
            // With no PIDs given, PIDs stays null; the next entry gives four PIDs and gets exactly
            // those four.
            Assert.Null(config[3].AssignIDRange.PIDs);
            Assert.Equal(1, config[4].AssignIDRange.StartIndex);
            Assert.Equal(new[] { 0x10, 0x11, 0x12, 0x13 }, config[4].AssignIDRange.PIDs);
            ConditionalChangeNADEntry change = config[5].ConditionalChangeNAD;
            Assert.Equal(new[] { 0x7F, 0x01, 0x03, 0x01, 0xFF, 0x01 }, new[] { change.NAD, change.ID, change.Byte, change.Mask, change.Invert, change.NewNAD });
            Assert.Equal("RSM", config[6].DataDump.NodeName);
            Assert.Equal(new[] { 0x10, 0x80, 0x00, 0xFF, 0x01 }, config[6].DataDump.Data);
            Assert.Equal("RSM", config[7].SaveConfigurationNodeName);
            Assert.Equal(new[] { 0x3C, 0xB2, 0x00, 0x00, 0xFF, 0x7F, 0xFF, 0xFF }, config[8].FreeFormat);
            // Command entries carry no frame name; only Frame slots set FrameName.
            Assert.All(config, e => Assert.Null(e.FrameName));
        }

        [Fact]
        public void FrameSlotsCarryTheFrameNameAndTime()
        {
            // Index 1 is the "Normal" table, since tables arrive in file order, as the first test
            // shows.
            ScheduleTablesEventArgs normal = Ldf.Collect<ScheduleTablesEventArgs>("schedule_tables.ldf", (a, h) => a.OnScheduleTables += h)[1];

            Assert.All(normal.ScheduleTableEntries, e => Assert.Equal(EScheduleTableEntryType.Frame, e.ScheduleTableEntryType));
            Assert.Equal(new[] { "CEM_Frm1", "LSM_Frm1" }, normal.ScheduleTableEntries.Select(e => e.FrameName));
            Assert.Equal(new[] { 15, 15.5 }, normal.ScheduleTableEntries.Select(e => e.FrameTime));
            // Frame slots leave the command argument objects null.
            Assert.All(normal.ScheduleTableEntries, e => Assert.Null(e.AssignID));
        }
    }
}
