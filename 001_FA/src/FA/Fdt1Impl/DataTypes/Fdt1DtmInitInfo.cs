using System;
using FA.FdtImpl.Environment.BLManagement;
using FA.FdtImpl.Environment.FrameObjectManagement;
using Jigfdt.Fdt100;

namespace FA.Fdt1Impl.DataTypes
{
    /// <summary>
    /// What an FDT 1.2 DTM is instantiated with: its class, frame object, init XML and data set.
    /// </summary>
    public class Fdt1DtmInitInfo : DtmInitInfo
    {
        public BLInitInfo BLInitInfo { get; set; }

        public string InitXml { get; set; }

        /// <summary>
        /// CLSID of the DTM.
        /// </summary>
        public Guid DtmId { get; set; }

        public IFdtContainer FdtContainer { get; set; }

        public IFdt1DtmLifeCycleEvents Fdt1DtmLifeCycleEvents { get; set; }

        public Guid DatasetId { get; set; }

        public object Dataset { get; set; }
    }
}
