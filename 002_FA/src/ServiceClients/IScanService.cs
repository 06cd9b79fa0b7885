using System;
using System.Collections.Generic;
using Fdt.Communication;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface for Scan Service.
    /// </summary>
    public interface IScanService
    {
        /// <summary>
        /// Event to receive Scan Responses.
        /// </summary>
        event ScanResponseEvent ScanResponseReceived;

        /// <summary>
        /// Event to receive Status change Responses.
        /// </summary>
        event ScanResponseEvent StatusResponseReceived;

        /// <summary>
        /// ProgressCallbackReceived event
        /// </summary>
        event ProgressCallbackHandler ProgressCallbackReceived;

        /// <summary>
        /// Method to request a Scan.
        /// </summary>
        /// <param name="transactionId">An unique ID created by frame application to track the progress of device scan.</param>
        /// <param name="projectId"></param>
        /// <param name="channelIds">List of Channel Ids.</param>
        /// <param name="uniqueDeviceTag">Host DTM's UniqueDeviceTag.</param>
        /// <param name="showOnlyProjectDevices"></param>
        /// <returns>True or False.</returns>
        bool ScanRequest(Guid transactionId, Guid projectId, List<string> channelIds, string uniqueDeviceTag, bool showOnlyProjectDevices);

        ///<summary>
        /// To Cancel the Scan Process.
        ///</summary>
        ///<param name="transactionId"></param>
        void CancelScan(Guid transactionId);

        /// <summary>
        /// Method to request a Status Update.
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="projectId"></param>
        /// <param name="uniqueDeviceTag"></param>
        /// <returns></returns>
        bool StatusUpdateRequest(Guid transactionId, Guid projectId, string uniqueDeviceTag);
    }
}
