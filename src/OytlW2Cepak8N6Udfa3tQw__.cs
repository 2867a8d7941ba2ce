namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    /// <summary>
    /// Generic event signature so one delegate type can carry any argument type.
    /// </summary>
    public delegate void ExternalEventDelegate<T>(object sender, T eventArgs);
}
