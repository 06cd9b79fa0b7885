using System;
using System.Collections.Generic;
using System.Windows;
using Fdt;

namespace FA.ServiceClients
{
    /// <summary>
    /// Handler notifying Instance Data State changes.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="instanceDataState">New instance data state.</param>
    public delegate void InstanceDataStateNotificationHandler(string uniqueDeviceTag, InstanceDataState instanceDataState);

    /// <summary>
    /// Handler notifying that data is modified in DTM UI.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="isModified">True if data is modified.</param>
    public delegate void ModifiedInDtmEventHandler(string uniqueDeviceTag, bool isModified);

    /// <summary>
    /// Handler notifying a parameter change.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="parameter">Changed parameter.</param>
    public delegate void OnparameterChangeDelegate(string uniqueDeviceTag, string parameter);

    /// <summary>
    /// Handler notifying open modal Ui operations.
    /// </summary>
    /// <param name="obj">Sender.</param>
    /// <param name="eventArgs">Modal Ui event arguments.</param>
    public delegate void OpenModalUiHandler(object obj, OpenUiModalEventArgs eventArgs);

    /// <summary>
    /// Handler notifying open non modal Ui operations.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="function">Ui function to be opened.</param>
    public delegate void OpenNonModalUiHandler(string uniqueDeviceTag, Fdt.Dtm.Functions.UiFunction function);

    /// <summary>
    /// Handler notifying presentation state changes.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="onlineState">Online state.</param>
    public delegate void PresentationStateChangedHandler(string uniqueDeviceTag, Fdt.Dtm.OnlineState onlineState);

    /// <summary>
    /// Handler notifying progress of long running methods.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="progressInfo">Progress info.</param>
    public delegate void ProgressCallbackHandler(string uniqueDeviceTag, FAProgressInfo progressInfo);

    /// <summary>
    /// Handler notifying addition of project item.
    /// </summary>
    /// <param name="projectId">Project id.</param>
    /// <param name="parentTag">Unique device tag of the parent.</param>
    /// <param name="addedProjectItem">Added project item.</param>
    /// <param name="operationStatus">Operation status.</param>
    public delegate void ProjectItemAddedDelegate(Guid projectId, string parentTag, ProjectItem addedProjectItem, FAOperationStatusInfo operationStatus);

    /// <summary>
    /// Handler notifying modification of project item.
    /// </summary>
    /// <param name="projectId">Project id.</param>
    /// <param name="parentTag">Unique device tag of the parent.</param>
    /// <param name="modifiedProjectItem">Modified project item.</param>
    /// <param name="operationStatus">Operation status.</param>
    public delegate void ProjectItemModifiedDelegate(Guid projectId, string parentTag, ProjectItem modifiedProjectItem, FAOperationStatusInfo operationStatus);

    /// <summary>
    /// Handler notifying removal of project item.
    /// </summary>
    /// <param name="projectId">Project id.</param>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="operationStatus">Operation status.</param>
    public delegate void ProjectItemRemovedDelegate(Guid projectId, string uniqueDeviceTag, FAOperationStatusInfo operationStatus);

    /// <summary>
    /// Handler notifying retrieved data records.
    /// </summary>
    /// <param name="dataRecords">Data records.</param>
    /// <param name="operationStatus">Operation status.</param>
    public delegate void RecordInfosRetrievedDelegate(PersistentDataRecords dataRecords, FAOperationStatusInfo operationStatus);

    /// <summary>
    /// Handler receiving scan responses.
    /// </summary>
    /// <param name="projectId">Project id.</param>
    /// <param name="uniqueDeviceTag">Host DTM's UniqueDeviceTag.</param>
    /// <param name="transactionId">Transaction id.</param>
    /// <param name="response">Scanned devices.</param>
    /// <param name="operationStatusInfo">Operation status.</param>
    public delegate void ScanResponseEvent(Guid projectId, string uniqueDeviceTag, string transactionId, List<FADeviceScanInfo> response, FAOperationStatusInfo operationStatusInfo);

    /// <summary>
    /// Handler notifying Message Box activity.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="messageBoxText">Message text.</param>
    /// <param name="caption">Caption.</param>
    /// <param name="button">Buttons to show.</param>
    /// <param name="icon">Icon to show.</param>
    /// <param name="defaultResult">Default result.</param>
    /// <returns>Message box result.</returns>
    public delegate MessageBoxResult ShowMessageBoxHandler(string uniqueDeviceTag, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult);

    /// <summary>
    /// Handler notifying Show Progress operations.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="message">Progress message.</param>
    /// <returns>Progress id.</returns>
    public delegate Guid ShowProgressHandler(string uniqueDeviceTag, string message);

    /// <summary>
    /// Handler notifying a closed transaction.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    public delegate void TransactionClosedDelegate(string uniqueDeviceTag);

    /// <summary>
    /// Handler notifying a committed transaction.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="changedDataSubsets">Changed data subsets.</param>
    public delegate void TransactionCommittedDelegate(string uniqueDeviceTag, FdtList<Fdt.Frame.Storage.DataSubsetInfo> changedDataSubsets);

    /// <summary>
    /// Handler receiving transaction responses.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="invokeId">Invoke id.</param>
    /// <param name="response">Transaction responses.</param>
    public delegate void TransactionResponseEvent(string uniqueDeviceTag, string invokeId, List<Fdt.Communication.TransactionResponse> response);

    /// <summary>
    /// Handler notifying a started transaction.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    public delegate void TransactionStartedDelegate(string uniqueDeviceTag);

    /// <summary>
    /// Handler notifying UI state changes.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="statusItem">Status item.</param>
    public delegate void UiStateChangedEventHandler(string uniqueDeviceTag, FAStatusItem statusItem);

    /// <summary>
    /// Handler notifying Update Catalog completion.
    /// </summary>
    /// <param name="dtmCatalogItems">Catalog items.</param>
    /// <param name="operationStatus">Operation status.</param>
    public delegate void UpdateCatalogCompletedEventHandler(List<DtmCatalogItem> dtmCatalogItems, FAOperationStatusInfo operationStatus);

    /// <summary>
    /// Handler notifying Update Progress operations.
    /// </summary>
    /// <param name="progressId">Progress id.</param>
    /// <param name="progressInfo">Progress info.</param>
    public delegate void UpdateProgressHandler(Guid progressId, FAProgressInfo progressInfo);

    /// <summary>
    /// Handler notifying upload events.
    /// </summary>
    /// <param name="uniqueDeviceTag">Unique device tag.</param>
    /// <param name="transactionId">Transaction id.</param>
    /// <param name="operationStatusInfo">Operation status.</param>
    public delegate void UploadNotificationDelegate(string uniqueDeviceTag, Guid transactionId, FAOperationStatusInfo operationStatusInfo);
}
