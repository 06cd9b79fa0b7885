/*
 * Declares the device communication contract together with a set of notification delegate types.
 * Connect, disconnect and transaction requests return a bool when called. Their replies come back
 * through the four events, each carrying the uniqueDeviceTag and the invokeId given with the
 * request, so a reply can be matched to it. Errors from all three request kinds share one event,
 * tagged with an ErrorReceivedFrom value.
 */
using System;

using Fdt.Communication;

namespace FA.ServiceClients
{
    public interface ICommunicationServices
    {
        event TransactionResponseEvent TransactionResponseReceived;
        event ConnectResponseEvent ConnectResponseReceived;
        event DisconnectResponseEvent DisconnectResponseReceived;
        event ErrorResponseEvent ErrorResponseReceived;

        /// <summary>
        /// Sends a list of transaction requests in one call; communicationReference is a Guid
        /// passed alongside the device tag and invoke id.
        /// </summary>
        bool TransactionRequest(string uniqueDeviceTag, string invokeId, System.Collections.Generic.List<TransactionRequest> request,
                                Guid communicationReference);

        /// <summary>
        /// Only the connect request takes an FAAbortCallback.
        /// </summary>
        bool ConnectRequest(string uniqueDeviceTag, string invokeId, ConnectRequest request, FAAbortCallback abortCallback);

        bool DisconnectRequest(string uniqueDeviceTag, string invokeId, DisconnectRequest request);

        System.Collections.Generic.List<FABusCategory> GetSupportedProtocols(string uniqueDeviceTag);

        void Abort(string uniqueDeviceTag, FAAbortRequest abortRequest);

        /// <summary>
        /// Cancels by invokeId alone, without a device tag, so the id given to TransactionRequest
        /// is what identifies the transaction here.
        /// </summary>
        bool CancelTransaction(string invokeId);
    }

    /// <summary>
    /// Explicit values 0 to 2 keep the numbers fixed even if members are reordered; the value is
    /// delivered with ErrorResponseEvent.
    /// </summary>
    public enum ErrorReceivedFrom
    {
        CONNECT = 0,
        DISCONNECT = 1,
        TRANSACTION = 2
    }

    /// <summary>
    /// Most notification delegates lead with uniqueDeviceTag, and those for long operations add a
    /// transaction Guid and an FAOperationStatusInfo.
    /// </summary>
    public delegate void CompareResponseEvent(string dbKey, string uniqueDeviceTag, Guid transactionId, Fdt.Dtm.Comparison.ComparisonResult response, FAOperationStatusInfo operationStatusInfo);
    public delegate void ConnectResponseEvent(string uniqueDeviceTag, string invokeId, ConnectResponse response);
    public delegate void DataSavedDelegate(string uniqueDeviceTag, FAOperationStatusInfo operationStatus);
    public delegate void DeviceStatusChangedHandler(string uniqueDeviceTag, Fdt.Dtm.DeviceStatus deviceStatus);
    public delegate void DeviceStatusNotificationDelegate(string uniqueDeviceTag, Guid transactionId, Fdt.Dtm.DeviceStatus deviceStatus, FAOperationStatusInfo operationStatusInfo);
    public delegate void DisconnectResponseEvent(string uniqueDeviceTag, string invokeId, DisconnectResponse response);
    public delegate void BLAuditLogReceivedHandler(AuditTrailLoggerInfo auditTrailLoggerInfo);
    public delegate void BLTraceLogReceivedHandler(TraceLoggerInfo traceLoggerInfo);
    public delegate void FdtProjectUnloadedDelegate(string dbProjectId, bool isSuccess, FAOperationStatusInfo operationStatus);
    public delegate void ExecuteCommandStartedEventHandler(string uniqueDeviceTag, Guid transactionId);
    public delegate void ExecuteCommandFinishedEventHandler(string uniqueDeviceTag, Guid transactionId, Fdt.Dtm.Functions.FunctionResult result, FAOperationStatusInfo operationStatusInfo);
    public delegate void ExecuteCommandNotificationDelegate(string uniqueDeviceTag, Guid transactionId, Fdt.Dtm.Functions.FunctionResult functionResult, FAOperationStatusInfo operationStatusInfo);
    public delegate void GenerateReportNotificationDelegate(string uniqueDeviceTag, Guid transactionId, object referenceInfo, FAOperationStatusInfo operationStatusInfo);
    /// <summary>
    /// Event messages arrive as one raw MemoryStream, the same payload type used by
    /// DtmMessageProgressDelegate.
    /// </summary>
    public delegate void DtmEventOccuredDelegate(string uniqueDeviceTag, System.IO.MemoryStream eventMessages);
    /// <summary>
    /// The UI control and function are passed as object, and the invokeId Guid links a display
    /// event to its later close event.
    /// </summary>
    public delegate void DisplayModalUiFunctionEventHandler(string uniqueDeviceTag, object dtmUiControl, object dtmUiFunction, Guid invokeId, string title);
    public delegate void CloseModalUiFunctionEventHandler(string uniqueDeviceTag, Guid invokeId);
    public delegate void DisplayNonModalUiFunctionEventHandler(string uniqueDeviceTag, object dtmUiControl, object dtmUiFunction, Guid invokeId, string title);
    public delegate void CloseNonModalUiFunctionEventHandler(string uniqueDeviceTag, Guid invokeId);
    public delegate void CloseNonModalUiHandler(string uniqueDeviceTag, Guid invokeId);
    public delegate void DownloadNotificationDelegate(string uniqueDeviceTag, Guid transactionId, FAOperationStatusInfo operationStatusInfo);
    public delegate void FunctionCompletedHandler(string uniqueDeviceTag, bool isSuccessful, FAOperationStatusInfo operationStatusInfo);
    public delegate void ErrorHandler(string uniqueDeviceTag, FAOperationStatusInfo operationStatusInfo);
    /// <summary>
    /// The only delegate here with a bool return; on a multicast invocation the caller sees only
    /// the last handler's result.
    /// </summary>
    public delegate bool CommunicationCompleted(string uniqueDeviceTag, FAOperationStatusInfo operationStatus);
    public delegate void DtmMessageProgressDelegate(FAProgressInfo<System.IO.MemoryStream> progressInfo);
    public delegate void DocumentReadyEventHandler(string uniqueDeviceTag, Uri documentPath, string mediaType, string label);
    /// <summary>
    /// FunctionChangedEventHandler and FunctionChangedHandler share a signature but are distinct
    /// delegate types, so an instance of one cannot be assigned to a variable of the other without
    /// wrapping. The same holds for CloseNonModalUiFunctionEventHandler and CloseNonModalUiHandler.
    /// </summary>
    public delegate void FunctionChangedEventHandler(string uniqueDeviceTag, Fdt.Dtm.Functions.FunctionInfo functionInfo);
    public delegate void FunctionChangedHandler(string uniqueDeviceTag, Fdt.Dtm.Functions.FunctionInfo functions);
    public delegate void CommunicationInProgressHandler(string uniqueDeviceTag, bool isCommunicating);
    public delegate void CommunicationSetHandler(string uniqueDeviceTag, bool isCommunicationSet);
    /// <summary>
    /// receivedFrom tells which request kind produced the error: connect, disconnect or
    /// transaction.
    /// </summary>
    public delegate void ErrorResponseEvent(string uniqueDeviceTag, string invokeId, FAOperationStatusInfo response, ErrorReceivedFrom receivedFrom);
}
