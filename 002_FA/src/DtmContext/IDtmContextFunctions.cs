using System;

using Fdt.Dtm.Functions;

namespace FA.DtmContext
{
    public delegate void ExecuteCommandStartedEventHandler(Guid transactionId);
    public delegate void ExecuteCommandFinishedEventHandler(Guid transactionId, FunctionResult result, FAOperationStatusInfo operationStatusInfo);
    public delegate void FunctionChangedEventHandler(FunctionInfo functionInfo);
    public delegate void CloseModalUiFunctionEventHandler(Guid invokeId);
    public delegate void CloseNonModalUiFunctionEventHandler(Guid invokeId);
    public delegate void DisplayModalUiFunctionEventHandler(object dtmUiControl, object dtmUiFunction, Guid invokeId, string title);
    public delegate void DisplayNonModalUiFunctionEventHandler(object dtmUiControl, object dtmUiFunction, Guid invokeId, string title);
    public delegate void DocumentReadyEventHandler(string uniqueDeviceTag, Uri documentPath, string mediaType, string label);

    public interface IDtmContextFunctions
    {
        /// <summary>
        /// This event is raised when a function has been inserted in the playlist and will be processed in less than a second
        /// </summary>
        event ExecuteCommandStartedEventHandler ExecuteCommandStartedEvent;

        /// <summary>
        /// This event is raised when a function has been processed
        /// </summary>
        event ExecuteCommandFinishedEventHandler ExecuteCommandFinishedEvent;

        /// <summary>
        /// This event is raised when the Function object state has changed.
        /// </summary>
        event FunctionChangedEventHandler FunctionChangedEvent;

        /// <summary>
        /// This event is raised when the DTM requires the BLContext/DtmContext to close its UI.
        /// Not used yet since the PMI has to implement windows close delegates.
        /// </summary>
        event CloseModalUiFunctionEventHandler CloseModalUiFunctionEvent;

        /// <summary>
        /// This event is raised when the DTM requires the BLContext/DtmContext to close its UI
        /// </summary>
        event CloseNonModalUiFunctionEventHandler CloseNonModalUiFunctionEvent;

        /// <summary>
        /// This event is raised when the the BLContext/DtmContext requires the client to open a dialog
        /// with the received IDtmUIComponent
        /// </summary>
        event DisplayModalUiFunctionEventHandler DisplayModalUiFunctionEvent;

        /// <summary>
        /// This event is raised when the the BLContext/DtmContext requires the client to open a non modal UI window
        /// with the received IDtmUIComponent
        /// </summary>
        event DisplayNonModalUiFunctionEventHandler DisplayNonModalUiFunctionEvent;

        /// <summary>
        /// This event is raised when the the BLContext/DtmContext requires the client to open a the document
        /// at the specified path.
        /// </summary>
        event DocumentReadyEventHandler DocumentReadyEvent;

        event UiStateChangedEventHandler UiStateChangedEvent;

        /// <summary>
        /// Returns the FunctionInfo object containing the DTM functions, with their state wrt/ the online/offline.
        /// </summary>
        FunctionInfo GetFunctions(bool isGetFromMemory = true);

        void CloseUiFunction(Guid invokeId);

        /// <summary>
        /// Inserts a function in the queue of functions to be executed. Note that the BLContext cannot enqueue more than one function at a time.
        /// If such a request came, the BLContext just cancel the first function and queue the last received function.
        /// </summary>
        /// <param name="functionItem"></param>
        /// <param name="isModal"></param>
        void ExecuteFunction(FunctionItem functionItem, bool isModal);

        /// <summary>
        /// Requests the BLContext to cancel the function execution of the transaction identified by the provided transactionId.
        /// </summary>
        /// <param name="transactionId"></param>
        void CancelExecuteCommand(Guid transactionId);

        FunctionItem GetFunctionItem(int functionId);

        FunctionItem GetFunctionItem(Guid invokeId);

       	FAStatusItem GetDataSourceStatusItem(Guid invokeId);

       	FAStatusItem GetParameterSummaryStatusItem(Guid invokeId);
        FAStatusItem GetServiceModeStatusItem(Guid invokeId);

        int GetExecutedFunctionCount();

        /// <summary>
        /// Returns the DTM's default Functions
        /// </summary>
        ///<returns>FunctionItem of default function</returns>
        FunctionItem GetDefaultFunctionItem(bool isCommunicationSet, bool flag = false);

        void OnControlLoaded(Guid invokeId);
    }
}
