using System;
using Fdt.Dtm;

namespace FA.ServiceClients
{
    /// <summary>
    /// Interface exposed by device tool managers implementing online operations.
    /// </summary>
    public interface IDtmOnlineOperations
    {
        /// <summary>
        /// Triggers upload from the device.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <returns>Transaction id.</returns>
        Guid Upload(string uniqueDeviceTag);

        /// <summary>
        /// Cancels an ongoing upload.
        /// </summary>
        /// <param name="transactionId">Transaction id of the operation.</param>
        void CancelUpload(Guid transactionId);

        /// <summary>
        /// Triggers a DTM-DTC communication operation.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique DTM/DTC tag.</param>
        /// <returns>Transaction id of the operation.</returns>
        Guid Download(string uniqueDeviceTag);

        /// <summary>
        /// Cancels an ongoing download.
        /// </summary>
        /// <param name="transactionId">Transaction id of the operation.</param>
        void CancelDownload(Guid transactionId);

        /// <summary>
        /// Triggers a device status check between the hosting application and the device.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique device tag.</param>
        /// <returns>Transaction id of the operation.</returns>
        Guid GetDeviceStatus(string uniqueDeviceTag);


        /// <summary>
        /// Gets the supported communication transfer types.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <returns></returns>
        SupportedTransfer GetSupportedTransfer(string uniqueDeviceTag);


        /// <summary>
        /// Event to notify upload events.
        /// </summary>
        event UploadNotificationDelegate UploadNotificationEvent;

        /// <summary>
        /// Event to notify download events.
        /// </summary>
        event DownloadNotificationDelegate DownloadNotificationEvent;

        /// <summary>
        /// Event to notify Device status check completion.
        /// </summary>
        event DeviceStatusNotificationDelegate DeviceStatusNotificationEvent;

        /// <summary>
        /// Event that notifies change in device status due to online communication methods.
        /// Ex. Device Status change from online to offline due to cable being unplugged.
        /// </summary>
        event DeviceStatusChangedHandler DeviceStatusChangedEvent;
    }
}
