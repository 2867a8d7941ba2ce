/*
 * Reads one native node attribute record at fixed byte offsets into managed properties. The record
 * holds three 512 byte strings, two NAD values with an availability flag, a configurable frame
 * list reached through a pointer, and three product id parts with a second flag.
 * NodeAttributesEventArgs creates one per record, stepping 0x690 bytes through a native array.
 * Nothing is validated, so the availability flags must be checked before InitialNAD or the product
 * ids are taken as meaningful.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class NodeAttribute : IDisposable
    {
        private string name;
        private string version;
        private string responseErrorSignalName;
        private int configuredNAD;
        private int initialNAD;
        private bool isInitialNADAvailable;
        private ICollection<AbstractNameValueEntry> configurableFrames;
        private int supplierID;
        private int functionID;
        private int variantID;
        private bool isProductIDAvailable;

        /// <summary>
        /// Reads a 0x690 byte record: name, version and response error signal name (512 bytes
        /// each), configured NAD, initial NAD and its flag, pointer to the configurable frame list
        /// (array, count), supplier, function and variant ID and their flag.
        /// </summary>
        public NodeAttribute(IntPtr attribute)
        {
            // The three strings sit back to back at offsets 0, 512 and 1024. Each is read up to
            // its first null byte.
            this.name = Marshal.PtrToStringAnsi(attribute);
            this.version = Marshal.PtrToStringAnsi(attribute + 512);
            this.responseErrorSignalName = Marshal.PtrToStringAnsi(attribute + 1024);
            // The integers start at 1536 = 3 * 512, directly after the last string, and are 4
            // bytes apart.
            this.configuredNAD = Marshal.ReadInt32(attribute, 1536);
            this.initialNAD = Marshal.ReadInt32(attribute, 1540);
            // The flags are stored as 4 byte integers, and any nonzero value counts as true.
            this.isInitialNADAvailable = Marshal.ReadInt32(attribute, 1544) != 0;
            // The pointer at 1548 spans 8 bytes, up to 1556, and leads to a list record holding
            // the array pointer and count. ReadNameValueList returns null if this pointer, or the
            // array it leads to, is null.
            this.configurableFrames = LDFParserAdapterHelper.ReadNameValueList(Marshal.ReadIntPtr(attribute, 1548));
            // The supplier, function and variant ids follow at 1556, 1560 and 1564, and their
            // shared flag comes last at 1568.
            this.supplierID = Marshal.ReadInt32(attribute, 1556);
            this.functionID = Marshal.ReadInt32(attribute, 1560);
            this.variantID = Marshal.ReadInt32(attribute, 1564);
            this.isProductIDAvailable = Marshal.ReadInt32(attribute, 1568) != 0;
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public string ResponseErrorSignalName
        {
            get
            {
                return this.responseErrorSignalName;
            }
            set
            {
                this.responseErrorSignalName = value;
            }
        }

        public int ConfiguredNAD
        {
            get
            {
                return this.configuredNAD;
            }
            set
            {
                this.configuredNAD = value;
            }
        }

        public int InitialNAD
        {
            get
            {
                return this.initialNAD;
            }
            set
            {
                this.initialNAD = value;
            }
        }

        public bool IsInitialNADAvailable
        {
            get
            {
                return this.isInitialNADAvailable;
            }
            set
            {
                this.isInitialNADAvailable = value;
            }
        }

        public ICollection<AbstractNameValueEntry> ConfigurableFrames
        {
            get
            {
                return this.configurableFrames;
            }
            set
            {
                this.configurableFrames = value;
            }
        }

        public int SupplierID
        {
            get
            {
                return this.supplierID;
            }
            set
            {
                this.supplierID = value;
            }
        }

        public int FunctionID
        {
            get
            {
                return this.functionID;
            }
            set
            {
                this.functionID = value;
            }
        }

        public int VariantID
        {
            get
            {
                return this.variantID;
            }
            set
            {
                this.variantID = value;
            }
        }

        public bool IsProductIDAvailable
        {
            get
            {
                return this.isProductIDAvailable;
            }
            set
            {
                this.isProductIDAvailable = value;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Calls the virtual overload with true, then tells the garbage collector that no finalizer
        /// needs to run.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
