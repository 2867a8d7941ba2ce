/*
 * Checks that parsing signals_frames.ldf raises the expected signal, frame and group events, each
 * test attaching a single adapter event through Ldf.Collect and reading back the collected
 * arguments. Per-item sections give one event per entry. The diagnostic-signal, diagnostic-frame
 * and signal-group sections are expected to yield a single event, which Assert.Single unwraps.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using Xunit;

    public class SignalsAndFramesTests
    {
        /// <summary>
        /// Every test reads this one fixture, so changing its contents affects every test in the
        /// class.
        /// </summary>
        private const string File = "signals_frames.ldf";

        /// <summary>
        /// Flattens entries to "Name=Value" strings so that both parts are compared in order with
        /// one assertion. In LDF frame lists the value is the signal's bit offset, so "S2=8" puts
        /// S2 directly after the 8-bit S1.
        /// </summary>
        private static IEnumerable<string> Pairs(IEnumerable<AbstractNameValueEntry> entries)
        {
            return entries.Select(e => e.Name + "=" + e.Value);
        }

        [Fact]
        public void SignalsRaiseOneEventPerSignal()
        {
            List<SignalEventArgs> signals = Ldf.Collect<SignalEventArgs>(File, (a, h) => a.OnSignal += h);

            Assert.Equal(2, signals.Count);
            Assert.Equal("S1", signals[0].Name);
            Assert.Equal(8, signals[0].Size);
            // S1 has one initial value and is scalar, while Arr has two initial values and is not,
            // so the flag separates the two initial-value forms.
            Assert.True(signals[0].IsScalar);
            Assert.Equal(new[] { 0 }, signals[0].InitialValues);
            Assert.Equal("CEM", signals[0].Sender);
            Assert.Equal(new[] { "LSM", "RSM" }, signals[0].Receivers);
            Assert.Equal("Arr", signals[1].Name);
            Assert.Equal(16, signals[1].Size);
            Assert.False(signals[1].IsScalar);
            Assert.Equal(new[] { 1, 2 }, signals[1].InitialValues);
            Assert.Equal("LSM", signals[1].Sender);
            Assert.Equal(new[] { "CEM" }, signals[1].Receivers);
        }

        [Fact]
        public void DiagnosticSignalsRaiseTheWholeList()
        {
            // Assert.Single fails on zero or several events and otherwise returns the one set of
            // arguments.
            DiagnosticSignalsEventArgs list = Assert.Single(Ldf.Collect<DiagnosticSignalsEventArgs>(File, (a, h) => a.OnDiagnosticSignals += h));

            Assert.Equal(new[] { "MasterReqB0", "MasterReqB1" }, list.Signals.Select(s => s.Name));
            Assert.Equal(new[] { 8, 7 }, list.Signals.Select(s => s.Size));
            Assert.Equal(new[] { 0, 255 }, list.Signals.Select(s => s.InitialValue));
        }

        [Fact]
        public void FramesRaiseOneEventPerFrame()
        {
            List<FrameEventArgs> frames = Ldf.Collect<FrameEventArgs>(File, (a, h) => a.OnFrame += h);

            Assert.Equal(new[] { "F1", "F2" }, frames.Select(f => f.Name));
            // IDs are written in hex to match how frame identifiers appear in the fixture.
            Assert.Equal(new[] { 0x10, 0x11 }, frames.Select(f => f.ID));
            Assert.Equal(new[] { "CEM", "LSM" }, frames.Select(f => f.Sender));
            // Size counts bytes: F1 holds S1 at bit 0 and S2 at bit 8 in two bytes.
            Assert.Equal(new[] { 2, 1 }, frames.Select(f => f.Size));
            Assert.Equal(new[] { "S1=0", "S2=8" }, Pairs(frames[0].Signals));
            Assert.Equal(new[] { "S3=0" }, Pairs(frames[1].Signals));
        }

        [Fact]
        public void SporadicFramesRaiseTheirFrames()
        {
            SporadicFramesEventArgs sporadic = Assert.Single(Ldf.Collect<SporadicFramesEventArgs>(File, (a, h) => a.OnSporadicFrames += h));

            Assert.Equal("SF", sporadic.Name);
            Assert.Equal(new[] { "F1", "F2" }, sporadic.Frames);
        }

        [Fact]
        public void EventTriggeredFramesCarryTheirCollisionResolverOrNull()
        {
            List<EventTriggeredFrameEventArgs> frames = Ldf.Collect<EventTriggeredFrameEventArgs>(File, (a, h) => a.OnEventTriggeredFrame += h);

            Assert.Equal(new[] { "ETF1", "ETF2" }, frames.Select(f => f.Name));
            Assert.Equal("Collision_table", frames[0].CollisionResolver);
            // A frame declared without a collision resolver yields null, not an empty string, so
            // callers must check for null.
            Assert.Null(frames[1].CollisionResolver);
            Assert.Equal(new[] { 0x3A, 0x3B }, frames.Select(f => f.ID));
            Assert.Equal(new[] { "F1", "F2" }, frames[0].Frames);
            Assert.Equal(new[] { "F3" }, frames[1].Frames);
        }

        [Fact]
        public void DiagnosticFramesRaiseTheWholeList()
        {
            DiagFramesEventArgs list = Assert.Single(Ldf.Collect<DiagFramesEventArgs>(File, (a, h) => a.OnDiagFrames += h));
            // The frames are copied into a list so they can be indexed below.
            List<DiagFrame> frames = list.DiagnosticFrames.ToList();

            Assert.Equal(new[] { 0x3C, 0x3D }, frames.Select(f => f.ID));
            Assert.Equal(new[] { "MasterReq", "SlaveResp" }, frames.Select(f => f.Name));
            Assert.Equal(new[] { "MasterReqB0=0", "MasterReqB1=8" }, Pairs(frames[0].Signals));
            Assert.Equal(new[] { "SlaveRespB0=0" }, Pairs(frames[1].Signals));
        }

        [Fact]
        public void SignalGroupsRaiseOneEventPerGroup()
        {
            SignalGroupsEventArgs group = Assert.Single(Ldf.Collect<SignalGroupsEventArgs>(File, (a, h) => a.OnSignalGroups += h));

            Assert.Equal("G1", group.Name);
            // A group size of 16 covers S1 at offset 0 and S2 at offset 8.
            Assert.Equal(16, group.Size);
            Assert.Equal(new[] { "S1=0", "S2=8" }, Pairs(group.Signals));
        }
    }
}
