using System;
using System.Collections.Generic;
using System.Drawing;
using FA.BLFrame.CatalogManagement;
using Fdt.Deployment;
using Fdt.Dtm;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface contract for implementing DTM Catalog Methods.
    /// </summary>
    public interface IDtmCatalog
    {
        /// <summary>
        /// Event that notifies Update Catalog completion.
        /// </summary>
        event UpdateCatalogCompletedEventHandler UpdateCatalogCompleted;

        /// <summary>
        /// Gets the DTM catalog from FDT DTM Director Environment Services.
        /// </summary>
        /// <returns>Dtm Catalog from Director.</returns>
        List<DtmCatalogItem> GetCatalog();

        /// <summary>
        /// Gets the DTM catalog from FDT DTM Director Environment Services.
        /// </summary>
        /// <param name="fdtVersion"></param>
        /// <returns></returns>
        List<DtmCatalogItem> GetCatalog(FAFdtVersion fdtVersion);

        /// <summary>
        /// Gets a particular DTM bitmap from Catalog.
        /// </summary>
        /// <param name="catalogItemKey">Key of the Catalog Item represents Bitmap to be requested.</param>
        /// <returns>Bitmap object.</returns>
        Bitmap GetBitmap(String catalogItemKey);

        /// <summary>
        /// Gets the DtmCatalogItem from DTM Catalog for given device type.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="typeInfo"></param>
        /// <returns>Dtm Catalog Item.</returns>
        DtmCatalogItem GetCatalogItem(String uniqueDeviceTag, FADeviceTypeInfo typeInfo);

        /// <summary>
        /// Gets the DtmCatalogItem from DTM Catalog for given device type.
        /// </summary>
        /// <param name="catalogItemKey"></param>
        /// <returns>Dtm Catalog Item.</returns>
        DtmCatalogItem GetCatalogItem(String catalogItemKey);

        /// <summary>
        /// Gets the DtmCatalogItem from DTM Catalog for given productVendor, productModel, productRevision.
        /// </summary>
        /// <param name="productVendor">productVendor.</param>
        /// <param name="productModel">productModel.</param>
        /// <param name="productRevision">productRevision.</param>
        /// <returns>Dtm Catalog Item.</returns>
        DtmCatalogItem GetCatalogItem(String productVendor, String productModel, String productRevision);

        DtmCatalogItem GetDtmCatalogItem(string uniqueDeviceTag);

        /// <summary>
        /// Get the DTMCatalogItem from DTM Catalog for the given dtmId
        /// </summary>
        /// <param name="dtmId">Dtm Id.</param>
        /// <returns></returns>
        DtmCatalogItem GetCatalogItemFromDtmId(String dtmId);

        /// <summary>
        /// Gets all DTM Catalog information available in the current FDT Frame Application 
        /// </summary>
        /// <returns></returns>
        List<DtmManifest> GetDtmManifests();

        /// <summary>
        /// Update Catalog
        /// </summary>
        /// <param name="fdtVersion"></param>
        /// <param name="fdt1CatalogData"></param>
        /// <returns></returns>
        Guid UpdateCatalog(FAFdtVersion fdtVersion, List<CatalogData> fdt1CatalogData);

        /// <summary>
        /// Gets the DTM catalog from FDT DTM Director Environment Services.
        /// </summary>
        /// <param name="protocol">Communication Protocol.</param>
        /// <param name="dtmCategory">DTM Category.</param>
        /// <returns>Dtm Catalog from Director.</returns>
        List<DtmCatalogItem> GetCatalog(String protocol, DtmCategory dtmCategory);
    }
}
