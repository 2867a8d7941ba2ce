/*
 * Delegate for reporting a failed conversion with its sender and message.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    public delegate void ConversionFailedHandler(object sender, string message);
}
