using Fdt.Dtm;
using System;
using System.IO;

namespace FA.ServiceClients
{
    /// <summary>
    /// Message Exchange Interface that provides Events and functionality for Messaging activity.
    /// </summary>
    public interface IDtmMessaging
    {
        /// <summary>
        /// Method to send messages to DTM. This method support asynchronous calling pattern.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <param name="request"></param>
        /// <param name="transactionId"></param>
        /// <param name="callback"></param>
        /// <param name="asyncState"></param>
        /// <returns></returns>
        IAsyncResult BeginSendMessages(string uniqueDeviceTag, MemoryStream request, Guid transactionId, AsyncCallback callback, Object asyncState);

        /// <summary>
        /// Method to send/receive messages to/from the device. This method support asynchronous calling pattern.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that identifies the asynchronous method invocation.</param>
        /// <returns>The response message to query device data.</returns>
        MemoryStream EndSendMessages(IAsyncResult asyncResult);

        /// <summary>
        /// Method to cancel Messages transaction
        /// </summary>
        /// <param name="transactionId">Transaction Id of the progress method to be cancelled.</param>
        void CancelSendMessages(Guid transactionId);

        /// <summary>
        /// Method to get DTM Message types
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique Device Tag.</param>
        /// <returns>DTM Message types</returns>
        FADtmMessageTypes GetDtmMessageTypes(string uniqueDeviceTag);

        /// <summary>
        /// DtmEventOccured Event.
        /// </summary>
        event DtmEventOccuredDelegate DtmEventOccuredEvent;
        /// <summary>
        /// TransactionStarted Event.
        /// </summary>
        event TransactionStartedDelegate TransactionStartedEvent;
        /// <summary>
        /// TransactionCommitted Event.
        /// </summary>
        event TransactionCommittedDelegate TransactionCommittedEvent;
        /// <summary>
        /// TransactionClosed Event.
        /// </summary>
        event TransactionClosedDelegate TransactionClosedEvent;
        /// <summary>
        /// DTM message progress event.
        /// </summary>
        event DtmMessageProgressDelegate DtmMessageProgressEvent;
    }
}
