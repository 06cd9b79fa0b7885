/*
 * Declares a registry of BLInstanceInfo entries keyed by BL key strings, which GenerateBLKey
 * builds from a session id and a unique device tag. The getters map a BL key back to its session,
 * device tag, connection type, type info, catalog key and system GUI label, or list the entries
 * for a session or for a device tag. A separate topology records parent BL key, parent channel and
 * child BL key triples, which can be queried for parents, siblings and children.
 */
using System;
using System.Collections.Generic;

using Fdt.Deployment;
using Fdt.Dtm;
using Fdt.Dtm.Functions;

using FA.DtmContext;
using FA.FdtImpl;

namespace FA.FdtFacilitation
{
    public interface IBLInstanceInfoHelper
    {
        string GenerateBLKey(Guid sessionId, string uniqueDeviceTag);

        string GetServiceProviderBLKey(string blKey);
        
        void AddBLInstanceInfo(BLInstanceInfo instanceInfo);

        void RemoveBLInstanceInfo(string BLKey);
        
        BLInstanceInfo GetBLInstanceInfo(string BLKey);

        Guid GetSessionId(string BLKey);

        string GetUniqueDeviceTag(string BLKey);

        ConnectionType GetConnectionType(string strBLKey);

        TypeInfo GetTypeInfo(string strBLKey);

        List<BLInstanceInfo> GetBLInstanceInfosFromSessionId(Guid SessionId);

        List<BLInstanceInfo> GetBLInstanceInfosFromUniqueDeviceTag(string udt);

        string GetCatalogItemKey(string strBLKey);

        /// <summary>
        /// Returns the SystemGUI label configuration, may be null or empty !
        /// Use null coallescing operator or (string.IsNullOrEmpty()).
        /// </summary>
        /// <param name="strBLKey"></param>
        /// <returns></returns>
        string GetSystemGuiLabel(string strBLKey);

        void UpdateSystemGuiLabel(string strBLKey, string systemGuiLabel);

        string GetUniqueDeviceTagFromDatasetKey(string datasetKey);
        string GetDBKeyFromDatasetKey(string datasetKey);

        void AddToTopology(string parentBLKey, string parentChannelId, string childBLKey);
        void RemoveFromTopology(string childBLKey);

        /// <summary>
        /// Returns a list of CommTopologyInfo for the child, so more than one parent entry can come
        /// back.
        /// </summary>
        List<CommTopologyInfo> GetParentInfo(string childBLKey);
        List<string> GetSiblingsInfo(string BLKey);
        List<string> GetChildrenInfo(string parentBLKey);
        List<string> GetChildrenInfo(string parentBLKey, string parentChannelId);
    }
}
