using System;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface which encapsulates the DTM Compare activity .
    /// </summary>
    public interface IDtmCompare
    {
        /// <summary>
        /// compareResponseReceived event.
        /// </summary>
        event CompareResponseEvent CompareResponseReceived;

        /// <summary>
        /// ProgressCallbackReceived event
        /// </summary>
        event ProgressCallbackHandler ProgressCallbackReceived;

        /// <summary>
        /// Method to cancel Compare process.
        /// </summary>
        /// <param name="transactionId">Transaction Id.</param>
        void CancelCompare(Guid transactionId);

        /// <summary>
        /// Method to request online compare to DTM.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <returns>transacionId.</returns>
        Guid CompareOnlineData(String uniqueDeviceTag);

        /// <summary>
        /// Method to request Offline Compare to DTM.
        /// </summary>
        /// <param name="uniqueDeviceTag">uniqueDeviceTag of the offline DTM instance.</param>
        /// <param name="dataToBeCompared">DtmInstanceData to load into the DTM.</param>
        /// <returns>transacionId.</returns>
        Guid CompareOfflineData(String uniqueDeviceTag, FAInstanceDataInfo dataToBeCompared);

        /// <summary>
        ///  API to Request DTM cospara engine compare
        /// </summary>
        /// <param name="uniqueDeviceTag">UniqueDeviceTag of the offline DTM instance</param>
        /// <param name="dataToBeCompared">DtmInstanceData of old DB to be compared.</param>
        /// <param name="dbKey">The key of persistent Data Record to be compared with instance data</param>
        /// <returns>Return TransactionId.</returns>
        Guid CompareOfflineData(String uniqueDeviceTag, FAInstanceDataInfo dataToBeCompared, String dbKey);
    }
}
