/*
 * Declares the contract for a catalog of DTM entries that are addressed by string catalog item
 * keys or by DTM ids. Initialize receives the IBLFrameEnvironment and Uninitialize is its
 * counterpart. The UpdateCatalog overloads take client info and an FAProgressCallback and return
 * the resulting item list, and one overload accepts separate fdt1 client, fdt1 server and fdt2
 * CatalogData lists. Lookups return CatalogData, a DtmCatalogItem, instantiation info, a Bitmap or
 * TypeInfo for a key, and SaveCatalog is declared apart from the updates.
 */
using System;
using System.Collections.Generic;


using FA.BLFrame.CatalogManagement;

using Fdt.Dtm;
using Fdt.Deployment;
using System.Drawing;

namespace FA.BLFrame.Environment.DtmCatalogManagement
{
    public interface ICatalogManagement
    {
        void Initialize(IBLFrameEnvironment blFrameEnv);
        void Uninitialize();
        
        CatalogData GetCatalogData(string catalogItemKey);
        CatalogData GetCatalogDataFromDtmId(string dtmId);
        List<CatalogData> GetCatalogDatas(FAFdtVersion fdtVersion);
        List<DtmCatalogItem> GetCatalog();
        List<DtmCatalogItem> GetCatalog(FAFdtVersion fdtVersion);
        List<DtmCatalogItem> UpdateCatalog(FAClientAppInfo ClientInfo, FAProgressCallback progress);
        List<DtmCatalogItem> UpdateCatalog(FAClientAppInfo ClientInfo, FAFdtVersion fdtVersion, FAProgressCallback progress);
        void SaveCatalog();

        List<DtmCatalogItem> UpdateFdt1Catalog(FAClientAppInfo ClientInfo, List<CatalogData> fdt1CatalogDataList, FAProgressCallback progress);

        DtmInstantiationInfo GetDtmInstantiationInfo(string catalogItemKey);
        DtmCatalogItem GetDtmCatalogItem(string catalogItemKey);
        DtmCatalogItem GetCatalogItemFromDtmId(string dtmId);
        Bitmap GetBitmap(string catalogItemKey);
        TypeInfo GetTypeInfo(string catalogItemKey);
        List<DtmManifest> GetDtmManifests();

        List<DtmCatalogItem> UpdateCatalog(
            FAClientAppInfo ClientInfo,
            List<CatalogData> fdt1ClientCatalogDataList,
            List<CatalogData> fdt1ServerCatalogDataList,
            List<CatalogData> fdt2CatalogDataList,
            FAProgressCallback progress);

        DtmCatalogItem GetCatalogItem(string productVendor, string productModel, string productRevision);
        /// <summary>
        /// Takes both a parent and a child catalog item, so the returned ProtocolInfo is resolved
        /// for that pairing rather than for one item alone.
        /// </summary>
        ProtocolInfo GetProtocolInfoFromCatalog(DtmCatalogItem parentDtmCatalogItem, DtmCatalogItem childDtmCatalogItem);
    }
}
