using System;
using FA.ServiceClients;
using Fdt;
using Fdt.Dtm.DataAccess;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface to expose DataAcquisition functionality.
    /// </summary>
    public interface IDataAcquisition
    {
        /// <summary>
        /// Gets driver defined metadata that describes the data access layout of the DTM DataAccess object.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="dataAcquisitionType"></param>
        /// <returns></returns>
        DataInfo GetDataInfo(String uniqueDeviceTag, FADataAcquisitionType dataAcquisitionType);
        /// <summary>
        /// General method to support optimized access to data.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="dataAcquisitionType"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        FdtList<ResponseInfo> ReadData(String uniqueDeviceTag, FADataAcquisitionType dataAcquisitionType, FdtList<ReadRequest> request);
        /// <summary>
        /// General method to support optimized access to data.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="dataAcquisitionType"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        FdtList<ResponseInfo> WriteData(String uniqueDeviceTag, FADataAcquisitionType dataAcquisitionType, FdtList<WriteRequest> request);
        /// <summary>
        /// Event that indicates data is modified in DTM UI
        /// </summary>
        event ModifiedInDtmEventHandler ModifiedInDtmEvent;
    }
}
