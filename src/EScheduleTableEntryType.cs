/*
 * Names the kinds of schedule-table entry by fixed numeric codes from 0 for Undefined to 11,
 * declared out of numeric order.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    public enum EScheduleTableEntryType
    {
        AssignID = 4,
        AssignIDRange = 8,
        AssignNAD = 6,
        ConditionalChangeNAD = 9,
        DataDump = 10,
        Frame = 1,
        FreeFormat = 7,
        MasterRequest = 2,
        SaveConfiguration = 11,
        SlaveResponse = 3,
        Undefined = 0,
        UnassignID = 5
    }
}
