/*
 * Checks that the node attributes section of a test file arrives as one event listing every node
 * in file order. It also checks how optional parts come through.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using Xunit;

    public class NodeAttributesTests
    {
        [Fact]
        public void NodeAttributesRaiseOneListWithEveryNode()
        {
            // Assert.Single shows that all nodes come in a single event rather than one event per
            // node.
            NodeAttributesEventArgs list = Assert.Single(Ldf.Collect<NodeAttributesEventArgs>("node_attributes.ldf", (a, h) => a.OnNodeAttributes += h));
            List<NodeAttribute> nodes = list.Attributes.ToList();

            Assert.Equal(2, nodes.Count);
            NodeAttribute rsm = nodes[0];
            Assert.Equal("RSM", rsm.Name);
            Assert.Equal("2.1", rsm.Version);
            Assert.Equal(0x20, rsm.ConfiguredNAD);
            Assert.True(rsm.IsInitialNADAvailable);
            Assert.Equal(0x01, rsm.InitialNAD);
            Assert.True(rsm.IsProductIDAvailable);
            Assert.Equal(0x4E4E, rsm.SupplierID);
            Assert.Equal(0x4553, rsm.FunctionID);
            Assert.Equal(1, rsm.VariantID);
            Assert.Equal("RSMerror", rsm.ResponseErrorSignalName);
            Assert.Equal(new[] { "Node_Status_Event", "RSM_Frm1" }, rsm.ConfigurableFrames.Select(f => f.Name));
            // The configurable-frame values come through as the second half of each name/value
            // pair, here 0x00 and 0x02.
            Assert.Equal(new[] { 0x00, 0x02 }, rsm.ConfigurableFrames.Select(f => f.Value));

            NodeAttribute lsm = nodes[1];
            Assert.Equal("LSM", lsm.Name);
            Assert.Equal("2.0", lsm.Version);
            Assert.Equal(0x21, lsm.ConfiguredNAD);
            // LSM gives no initial NAD, so its flag is false and InitialNAD is not checked.
            Assert.False(lsm.IsInitialNADAvailable);
            Assert.True(lsm.IsProductIDAvailable);
            Assert.Equal(0x4A4F, lsm.SupplierID);
            Assert.Equal(0x4841, lsm.FunctionID);
            Assert.Equal(0, lsm.VariantID);
            // A missing response error signal arrives as the empty string, not null.
            Assert.Equal(string.Empty, lsm.ResponseErrorSignalName);
            Assert.Equal(new[] { "LSM_Frm1", "LSM_Frm2" }, lsm.ConfigurableFrames.Select(f => f.Name));
            Assert.Equal(new[] { 0, 0 }, lsm.ConfigurableFrames.Select(f => f.Value));
        }
    }
}
