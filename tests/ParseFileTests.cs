/*
 * Covers the adapter's ParseFile behaviour using LDF files from the test data folder. It checks
 * event senders and order, exceptions raised by handlers, the error event and return code for
 * missing files and syntax errors, and the mapping of native error codes. Most tests attach
 * handlers before calling ParseFile.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xunit;

    public class ParseFileTests
    {
        [Fact]
        public void HeaderRaisesOneEventPerItemWithTheAdapterAsSender()
        {
            LDFParserAdapter adapter = new LDFParserAdapter();
            List<object> senders = new List<object>();
            DescriptionFileEventArgs file = null;
            ProtocolVersionEventArgs protocol = null;
            LanguageVersionEventArgs language = null;
            SpeedEventArgs speed = null;
            ChannelNameEventArgs channel = null;
            adapter.OnDescriptionFile += (sender, e) => { senders.Add(sender); file = e; };
            adapter.OnProtocolVersion += (sender, e) => { senders.Add(sender); protocol = e; };
            adapter.OnLanguageVersion += (sender, e) => { senders.Add(sender); language = e; };
            adapter.OnSpeed += (sender, e) => { senders.Add(sender); speed = e; };
            adapter.OnChannelName += (sender, e) => { senders.Add(sender); channel = e; };

            Assert.Equal(LDFParserErrorCode.OK, adapter.ParseFile(Ldf.PathOf("header_nodes.ldf")));

            // Each of the five header handlers runs exactly once, always with the adapter itself
            // as sender.
            Assert.Equal(5, senders.Count);
            Assert.All(senders, sender => Assert.Same(adapter, sender));
            // The description-file event carries the path exactly as it was passed to ParseFile.
            Assert.Equal(Ldf.PathOf("header_nodes.ldf"), file.Info);
            Assert.Equal("2.1", protocol.Version);
            Assert.Equal("2.0", language.Version);
            Assert.Equal(19.2, speed.Speed);
            Assert.Equal("kbps", speed.Unit);
            Assert.Equal("DB", channel.Name);
        }

        [Fact]
        public void NodesRaiseMasterAndSlaves()
        {
            MasterEventArgs master = Assert.Single(Ldf.Collect<MasterEventArgs>("header_nodes.ldf", (a, h) => a.OnMaster += h));
            SlavesEventArgs slaves = Assert.Single(Ldf.Collect<SlavesEventArgs>("header_nodes.ldf", (a, h) => a.OnSlaves += h));

            Assert.Equal("CEM", master.Name);
            Assert.Equal(5, master.TimeBase);
            Assert.Equal(0.1, master.Jitter);
            Assert.Equal(new[] { "LSM", "RSM" }, slaves.SlaveNames);
        }

        [Fact]
        public void DiagnosticAddressesRaiseOneEventPerNode()
        {
            List<NodeDiagAddressEventArgs> addresses = Ldf.Collect<NodeDiagAddressEventArgs>("lin13.ldf", (a, h) => a.OnNodeDiagAddress += h);

            Assert.Equal(new[] { "LSM", "RSM" }, addresses.Select(e => e.NodeName));
            Assert.Equal(new[] { 1, 2 }, addresses.Select(e => e.DiagnosticAddress));
        }

        [Fact]
        public void HandlerExceptionReachesTheCallerAndNoLaterEventIsRaised()
        {
            LDFParserAdapter adapter = new LDFParserAdapter();
            List<string> raised = new List<string>();
            adapter.OnProtocolVersion += (sender, e) => throw new InvalidOperationException(e.Version);
            adapter.OnSpeed += (sender, e) => raised.Add("speed");

            // An exception from a handler passes out of ParseFile unchanged, and the speed event
            // that comes later is never raised.
            InvalidOperationException exception = Assert.Throws<InvalidOperationException>(() => adapter.ParseFile(Ldf.PathOf("header_nodes.ldf")));

            Assert.Equal("2.1", exception.Message);
            Assert.Empty(raised);
        }

        [Theory]
        [InlineData("missing.ldf")]
        [InlineData("")]
        public void MissingFileOrFolderReturnsFileNotFoundAndReportsTheFile(string name)
        {
            LDFParserAdapter adapter = new LDFParserAdapter();
            List<ErrorEventArgs> errors = new List<ErrorEventArgs>();
            adapter.OnError += (sender, e) => errors.Add(e);

            Assert.Equal(LDFParserErrorCode.FileNotFound, adapter.ParseFile(Ldf.PathOf(name)));

            ErrorEventArgs error = Assert.Single(errors);
            Assert.Equal(LDFParserErrorCode.FileNotFound, error.ErrorCode);
            // The error message includes the path that could not be opened.
            Assert.Contains(Ldf.PathOf(name), error.Message);
        }

        [Fact]
        public void SyntaxErrorStopsParsingAndNamesTheLine()
        {
            LDFParserAdapter adapter = new LDFParserAdapter();
            List<ErrorEventArgs> errors = new List<ErrorEventArgs>();
            List<string> raised = new List<string>();
            adapter.OnError += (sender, e) => errors.Add(e);
            adapter.OnDescriptionFile += (sender, e) => raised.Add("file");
            adapter.OnProtocolVersion += (sender, e) => raised.Add(e.Version);
            adapter.OnSpeed += (sender, e) => raised.Add("speed");
            adapter.OnChannelName += (sender, e) => raised.Add(e.Name);

            Assert.Equal(LDFParserErrorCode.CommonError, adapter.ParseFile(Ldf.PathOf("syntax_error.ldf")));

            ErrorEventArgs error = Assert.Single(errors);
            Assert.Equal(LDFParserErrorCode.CommonError, error.ErrorCode);
            Assert.StartsWith("line 5: expected a name", error.Message);
            // Events for items before the faulty line are still raised (file and protocol
            // version), but speed and channel name after it are not.
            Assert.Equal(new[] { "file", "2.1" }, raised);
        }

        /// <summary>
        /// Each error has a negative and a positive native value; for example both -1 and 82 map to
        /// FileNotFound, while 0 is OK and 1 is StackOverflow.
        /// </summary>
        [Theory]
        [InlineData(0, LDFParserErrorCode.OK)]
        [InlineData(1, LDFParserErrorCode.StackOverflow)]
        [InlineData(-1, LDFParserErrorCode.FileNotFound)]
        [InlineData(82, LDFParserErrorCode.FileNotFound)]
        [InlineData(-2, LDFParserErrorCode.MemoryFail)]
        [InlineData(62, LDFParserErrorCode.MemoryFail)]
        [InlineData(-3, LDFParserErrorCode.CommonError)]
        [InlineData(42, LDFParserErrorCode.CommonError)]
        public void HandleErrorCodeMapsBothSpellingsOfEachCode(int nativeCode, LDFParserErrorCode expected)
        {
            Assert.Equal(expected, LDFParserAdapterHelper.HandleErrorCode(nativeCode));
        }
    }
}
