using System;
using System.Windows;

using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Deployment;

using FA.ServiceClients;

namespace FA.DtmContext
{
    public delegate MessageBoxResult ShowMessageBoxEventHandler(String messageBoxText, string caption = "",
                          MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None, MessageBoxResult defaultResult = MessageBoxResult.None);

    public delegate Guid ShowProgressEventHandler(String messageText);
    public delegate void UpdateProgressEventHandler(Guid progressId, FAProgressInfo progressInfo);

    // Broadcast event: fired after the context is created and idispose may be invoked (or not), clients may get their own objects at this time, but not before.
    public delegate void DtmContextCreatedEventHandler(string uniqueDeviceTag, IDtmContext dtmContext, bool isDtmLoaded, FAOperationStatusInfo operationStatusInfo);

    public interface IDtmContext
    {
        /// <summary>
        /// Returns the immutable information associated with the DtmContext
        /// </summary>
        DtmContextInfo ContextInfo { get; }

        /// <summary>
        /// Retrieves the UniqueDeviceTag that identifies the BLContext that owns this DtmContext.
        /// </summary>
        string UniqueDeviceTag { get; }

        /// <summary>
        /// Retrieve the functions handling object
        /// </summary>
        IDtmContextFunctions DtmFunctions { get; }

        /// <summary>
        /// Retrieve the ConnectionManagement object
        /// </summary>
        IDtmConnectionManagement DtmConnectionManagement { get; }

        /// <summary>
        /// Retrieve the DataPersistency object
        /// </summary>
        IDtmDataPersistency DtmDataPersistency { get; }

        /// <summary>
        /// Retrieve the DtmLifeCycle object
        /// </summary>
        IDtmLifeCycle DtmLifeCycle { get; }

        /// <summary>
        /// Retrieves the DtmReporting services interface.
        /// </summary>
        IDtmReporting DtmReporting { get; }

        /// <summary>
        /// Retrieves the DtmOnlineOperations services interface.
        /// </summary>
        IDtmOnlineOperations DtmOnlineOperations { get; }

        /// <summary>
        /// Retrieves the DataAcquisition services interface
        /// </summary>
        IDataAcquisition DataAcquisition { get; }

        /// <summary>
        /// This event is raised when a DTM requests to show a MessageBox.
        /// </summary>
        event ShowMessageBoxEventHandler ShowMessageBoxEvent;

        /// <summary>
        /// This event is raised when a DTM request to Show Progress dialog.
        /// </summary>
        event ShowProgressEventHandler ShowProgressEvent;

        /// <summary>
        /// This event is raised when DTM requests to update progress.
        /// </summary>
        event UpdateProgressEventHandler UpdateProgressEvent;

        /// <summary>
        /// This event is raised when the DTM context has been created
        /// </summary>
        event DtmContextCreatedEventHandler DtmContextCreatedEvent;

        /// <summary>
        /// Initializes the BLContext object associated with the DtmContext.
        /// This method should be called right after the BLContext has been created.
        /// </summary>
        void Initialize(string uniqueDeviceTag, string deviceDisplayLabel,
                          FADevicePathInfo devicePathInfo, FADeviceTypeInfo typeInfo, FADtmInfo dtmInfo, FAInstanceConfig instanceConfig, 
                          FAInstanceDataInfo instanceDataInfo, FAUserInfo userInfo);

        /// <summary>
        /// Uninitializes the BLContext object associated with the DtmContext.
        /// This method should be called before the BLContext is deleted and does not carry any DtmContext reference.
        /// </summary>
        void Uninitialize();

        /// <summary>
        /// Forwards the rename request to the DTM. The DTM may or may not accept to be renamed.
        /// </summary>
        void RenameDtm(Guid projectId, String newName);

        SupportedTransfer GetDtmSupportedTransfer();

		void LogHistory(string dbKey, AuditTrailLoggerInfo auditLogInfo);
    }
}
