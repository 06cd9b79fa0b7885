using System.Collections.Generic;
using Fdt.Dtm;

namespace FA.FDTCatalogHelper.CatalogData.FDT1
{
    /// <summary>
    /// Catalog data of one device type of an installed FDT 1.2 DTM.
    /// </summary>
    public class Fdt1CatalogData : FA.BLFrame.CatalogManagement.CatalogData
    {
        public string DtmId { get; set; }

        public string ProgId { get; set; }

        /// <summary>
        /// DTMInit XML (the device type) the DTM is initialised with.
        /// </summary>
        public string DtmInitData { get; set; }

        public string DtmBitmapPath { get; set; }

        public string DtmIconPath { get; set; }

        public PersistentDataType PersistentDataType { get; set; }

        public DtmCategory DtmCategory { get; set; }

        public string DtmCategoryId { get; set; }

        public int VendorId { get; set; }

        public int ModelId { get; set; }

        public string ProductVendor { get; set; }

        public string ProductModel { get; set; }

        public string ProductRevision { get; set; }

        public List<ProtocolInfo> SupportedProtocolInfos { get; set; }

        public List<ProtocolInfo> RequiredProtocolInfos { get; set; }
    }
}
