namespace torneTec.Common.BusData.ParserAdapter.LDF.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Xunit;

    /// <summary>
    /// Parses an LDF file kept with the tests and collects the arguments of one event.
    /// </summary>
    internal static class Ldf
    {
        internal static string PathOf(string name)
        {
            return Path.Combine(AppContext.BaseDirectory, "data", name);
        }

        internal static List<T> Collect<T>(string name, Action<LDFParserAdapter, ExternalEventDelegate<T>> subscribe)
        {
            List<T> events = new List<T>();
            using (LDFParserAdapter adapter = new LDFParserAdapter())
            {
                subscribe(adapter, (sender, eventArgs) => events.Add(eventArgs));
                Assert.Equal(LDFParserErrorCode.OK, adapter.ParseFile(PathOf(name)));
            }
            return events;
        }
    }
}
