/*
 * Turns a native array of node attribute records into a managed list of NodeAttribute objects, one
 * per record at a 0x690 byte stride.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;

    public class NodeAttributesEventArgs : IDisposable
    {
        private ICollection<NodeAttribute> attributes;

        public unsafe NodeAttributesEventArgs(ldf_parser_node_attributes_t* nodeAttributes)
        {
            // A null record or a null attributes pointer leaves Attributes null. A count of 0 on a
            // non-null pointer gives an empty list.
            if ((nodeAttributes != null) && (nodeAttributes->attributes != IntPtr.Zero))
            {
                this.attributes = new List<NodeAttribute>();
                for (int i = 0; i < nodeAttributes->count; i++)
                {
                    // Record i starts at i * 0x690, so i = 1 begins at byte 1680.
                    this.attributes.Add(new NodeAttribute(nodeAttributes->attributes + (i * 0x690)));
                }
            }
        }

        public ICollection<NodeAttribute> Attributes
        {
            get
            {
                return this.attributes;
            }
            set
            {
                this.attributes = value;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
