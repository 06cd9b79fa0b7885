using System;
using System.Collections.Generic;
using System.Windows;

using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Deployment;

using FA.ServiceClients;

namespace FA.DtmContext
{
    public interface IFdt2DtmContext
    {
        /// <summary>
        /// Returns the set of .Net Type which can be serialized by the DtmContext/BLContext.
        /// </summary>
        List<Type> KnownTypes { get; }

        /// <summary>
        /// Returns the loaded assembly details for FDT2 DTMs.
        /// </summary>
        List<DtmUiManifest> DtmUiManifests { get; }

        /// <summary>
        /// Returns the Dtm type associated to the DtmContext
        /// (bus, device, function_block)
        /// </summary>
        TypeInfo DtmTypeInfo { get; }

        /// <summary>
        /// The path to the Dtm Assembly.
        /// </summary>
        string AssemblyPath { get; }

        /// <summary>
        /// Returns the IDtmUiMessaging available object for UI Components
        /// </summary>
        IDtmUiMessaging DtmUiMessagingContext { get; }

        string UniqueDeviceTag { get; }

        IFrameLogger FrameLogger { get; }

        FAUserInfo UserInfo { get; }

        void OnUpdateProgress(Guid progressId, FAProgressInfo progressInfo);

        /// <summary>
        /// Triggered from DTM/UI to display a progress window
        /// </summary>
        /// <param Name ="uniqueDeviceTag"></param>
        /// <param Name="message">message to display on the progress window</param>
        /// <returns>progressId to uniquely identify the progress window</returns>
        Guid OnShowProgress(string uniqueDeviceTag, String message);

        MessageBoxResult OnShowMessageBox(string uniqueDeviceTag, String messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon,
                     MessageBoxResult defaultResult);

        /// <summary>
        /// Sends a request to the client side to open a non-modal user interface of this dtm
        /// </summary>
        void OnOpenNonModalUi( string uniqueDeviceTag, UiFunction function);

        /// <summary>
        /// Sends a request to the client to open a modal User interface of this dtm
        /// </summary>
        /// <param Name="obj">Source object for the event, BLContext</param>
        /// <param Name="e">UiFunction</param>
        void OnOpenModalUi(object obj, OpenUiModalEventArgs e);

        /// <summary>
        /// Sends a request to the client side to close an already opened User interface of this dtm
        /// </summary>
        void OnCloseNonModalUi(string uniqueDeviceTag, Guid invokeId);

        void SendTraceInfoToUiManager(TraceLoggerInfo traceLoggerInfo);

        void SendAuditTrailInfoToUiManager(AuditTrailLoggerInfo auditTrailLoggerInfo);
    }

    public delegate void TraceLogReceivedEventHandler(TraceLoggerInfo traceLoggerInfo);
    public delegate void AuditTrailLogReceivedEventHandler(AuditTrailLoggerInfo auditTrailLoggerInfo);

    public delegate void UiStateChangedEventHandler(FAStatusItem statusItem);
}
