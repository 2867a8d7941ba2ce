/*
 * Checks that parsing encodings.ldf raises one encoding-type event per declared type, in order,
 * and one representation event per representation line. Ldf.Collect is given a lambda that
 * attaches its handler to a single adapter event, and returns that event's arguments as a list.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using Xunit;

    public class SignalEncodingTests
    {
        [Fact]
        public void EncodingTypesRaiseTheirValuesInFileOrder()
        {
            // The lambda attaches only OnSignalEncodings, so no other event's arguments end up in
            // the list.
            List<SignalEncodingsEventArgs> types = Ldf.Collect<SignalEncodingsEventArgs>("encodings.ldf", (a, h) => a.OnSignalEncodings += h);

            Assert.Equal(new[] { "LightEncoding", "Dig", "Codes" }, types.Select(t => t.Name));
            SignalEncodingEntry light = types[0].EncodingEntry;
            Assert.Equal(new[] { 0, 256 }, light.LogicalValues.Select(v => v.Value));
            Assert.Equal(new[] { "Off", "Error" }, light.LogicalValues.Select(v => v.Text));
            List<PhysicalRangeEntry> ranges = light.PhysicalRanges.ToList();
            Assert.Equal(new[] { 1, 255 }, ranges.Select(r => r.Min));
            Assert.Equal(new[] { 254, 255 }, ranges.Select(r => r.Max));
            // Under LIN's physical = scale * raw + offset rule, the first range maps raw 254 to
            // 254 * 0.5 - 10 = 117 lux.
            Assert.Equal(new[] { 0.5, 1 }, ranges.Select(r => r.Scale));
            Assert.Equal(new[] { -10.0, 0 }, ranges.Select(r => r.Offset));
            Assert.Equal(new[] { "lux", string.Empty }, ranges.Select(r => r.Text));
            Assert.Equal(0, light.NumberOfBCDRanges + light.NumberOfASCIIRanges);

            Assert.Equal(new[] { "off", "on" }, types[1].EncodingEntry.LogicalValues.Select(v => v.Text));
            Assert.Equal(new[] { 0, 1 }, types[1].EncodingEntry.LogicalValues.Select(v => v.Value));
            // PhysicalRanges may be null when a type has none, so the fallback lets the assertion
            // pass on null as well as on an empty collection.
            Assert.Empty(types[1].EncodingEntry.PhysicalRanges ?? new List<PhysicalRangeEntry>());

            Assert.Equal(1, types[2].EncodingEntry.NumberOfBCDRanges);
            Assert.Equal(2, types[2].EncodingEntry.NumberOfASCIIRanges);
        }

        [Fact]
        public void SignalRepresentationRaisesOneEventPerLine()
        {
            List<SignalRepresentationEventArgs> lines = Ldf.Collect<SignalRepresentationEventArgs>("encodings.ldf", (a, h) => a.OnSignalRepresentation += h);

            // Codes has no representation line, so only two events arrive even though three
            // encoding types exist.
            Assert.Equal(new[] { "LightEncoding", "Dig" }, lines.Select(l => l.EncodingTypeName));
            Assert.Equal(new[] { "S1", "S2" }, lines[0].SignalNames);
            Assert.Equal(new[] { "S3" }, lines[1].SignalNames);
        }
    }
}
