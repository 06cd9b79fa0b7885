using System.ServiceModel;

namespace FA.FDTCatalogHelper
{
    /// <summary>
    /// Service of the catalogue helper process (FA.FDTCatalogHelper.exe): it creates DTMs by CLSID in its own
    /// process and returns their FDT 1.2 DTMInformation XML.
    /// </summary>
    [ServiceContract]
    public interface IFDTCatalogHelper
    {
        /// <summary>
        /// DTMInformation XML of the DTM of each CLSID, in the same order.
        /// </summary>
        [OperationContract]
        string[] GetDtmInformations(string[] clsIds);

        /// <summary>
        /// DTMInformation XML of a place holder DTM: the DTM's device type, once per required protocol.
        /// </summary>
        [OperationContract]
        string BuildPlaceHolderDtm(string clsid, ProtocolInformation[] requiredProtocolIds);
    }
}
