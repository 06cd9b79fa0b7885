/*
 * Receives the frame's events from the FDT service provider and prints each one as a single
 * console line of the form name(arguments). One object serves as every sink the provider asks for:
 * each listener property returns this object itself, except the UI sink, which is made on first
 * request. Every asynchronous Begin call finishes before it returns, through CompletedResult,
 * which runs the callback at once. The End calls give back null or false, except EndGetDtm, which
 * returns the object stored earlier by RegisterDtm for the target key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using Fdt;
using Fdt.Communication;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Dtm.ProcessImage;
using Fdt.Frame;
using Fdt.Frame.AuditTrail;
using Fdt.Frame.Storage;
using FA.FdtImpl.Events;

namespace FdtFrameExample
{
    /// <summary>
    /// The frame's event sinks handed to the provider: each event is printed as one line, name(arguments).
    /// The UI sink (FdtSPFrameUiEvents) carries WPF types and is created on first use.
    /// </summary>
    internal class FdtSPEvents : IFdtSPEvents, IFdtSPDeviceInstanceEvents, IFdtSPFrameEvents, IFdtSPAuditTrailEvents,
        IFdtSPProcessImageValidationEvents, IFdtSPTopologyEvents, IFdtSPTraceEvents
    {
        /// <summary>
        /// DTM objects by BLKey, filled by RegisterDtm and read only by BeginGetDtm; registering
        /// the same key again replaces the earlier object.
        /// </summary>
        private readonly Dictionary<string, object> mDtms = new Dictionary<string, object>();
        /// <summary>
        /// Stays null until FrameUiEventsListener is first read; after that the same instance is
        /// reused.
        /// </summary>
        private IFdtSPFrameUiEvents mFrameUiEvents;

        /// <summary>
        /// Registers the DTM object (the DTM proxy) that BeginGetDtm returns for the target blKey.
        /// </summary>
        public void RegisterDtm(string blKey, object dtm) => mDtms[blKey] = dtm;

        /// <summary>
        /// Formats each argument and joins them with ", " inside parentheses, so
        /// Print("OnTransactionClosed", "k") writes "OnTransactionClosed(k)" and a call with no
        /// arguments writes "name()".
        /// </summary>
        internal static void Print(string name, params object[] args) => Console.WriteLine(name + "(" + string.Join(", ", args.Select(Format)) + ")");

        /// <summary>
        /// Turns one event argument into short text. The checks run in order and the first match
        /// wins, so the more specific types have to come before the general ones.
        /// </summary>
        private static string Format(object arg)
        {
            if (arg is Stream stream) return stream.Length + " bytes";
            if (arg is ChannelReference channel) return channel.DtmSystemTag + "/" + channel.ChannelId;
            // This check must stay above the FunctionItem check, or executable functions would
            // lose their id. Trim removes the space left by an empty label, so id 2 with label
            // "Read PV" gives "2 Read PV".
            if (arg is ExecutableFunction executable) return (executable.FunctionId + " " + executable.Label).Trim();
            if (arg is FunctionItem function) return function.Label;
            // Prints the parameter's name followed by its old and new values, for example "PV 1 ->
            // 2".
            if (arg is ParameterChangeNotification change) return change.AfterChange.Name + " " + change.BeforeChange.Value + " -> " + change.AfterChange.Value;
            if (arg is ProgressInfo progress) return progress.PercentComplete + "% " + progress.Message;
            // Strings are left out because a string is also enumerable and would otherwise print
            // as separate characters. Nested lists call Format again, so a list of lists prints as
            // nested brackets.
            if (arg is IEnumerable list && !(arg is string)) return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
            // A null argument prints as the word "null", so an event with missing data still gives
            // a full line.
            return arg?.ToString() ?? "null";
        }

        #region IFdtSPEvents, IFdtSPFrameEvents
        public IFdtSPDeviceInstanceEvents DeviceInstanceEvents => this;
        public IFdtSPFrameEvents FrameEvents => this;
        public IFdtSPAuditTrailEvents AuditTrailEventsListener => this;
        public IFdtSPProcessImageValidationEvents ProcessImageValidationEventsListener => this;
        public IFdtSPTopologyEvents TopologyEventsListener => this;
        public IFdtSPTraceEvents TraceEventsListener => this;
        /// <summary>
        /// Builds the UI sink only when the provider first asks for it, so its WPF types are not
        /// touched until then.
        /// </summary>
        public IFdtSPFrameUiEvents FrameUiEventsListener => mFrameUiEvents ?? (mFrameUiEvents = new FdtSPFrameUiEvents());
        #endregion

        #region IFdtSPDeviceInstanceEvents
        public void OnAddressInfoChanged(string childBLKey, Guid protocolId, FdtList<IdReference> changedDeviceAddresses) => Print("OnAddressInfoChanged", childBLKey, protocolId, changedDeviceAddresses);
        public void OnCommunicationInProgressChanged(string BLKey, bool isCommunicating) => Print("OnCommunicationInProgressChanged", BLKey, isCommunicating);
        public void OnDeviceDataInfoChanged(string BLKey, FdtList<IdReference> changedAccessibleData) => Print("OnDeviceDataInfoChanged", BLKey, changedAccessibleData);
        public void OnDeviceStatusChanged(string BLKey, DeviceStatus newDeviceStatus) => Print("OnDeviceStatusChanged", BLKey, newDeviceStatus);
        public void OnDtmSpecificEventOccured(string BLKey, MemoryStream eventMessageStream) => Print("OnDtmSpecificEventOccured", BLKey, eventMessageStream);
        /// <summary>
        /// Prints only the function items. If functions is null, the ?. passes null and Format
        /// writes "null".
        /// </summary>
        public void OnFunctionsChanged(string BLKey, FunctionInfo functions) => Print("OnFunctionsChanged", BLKey, functions?.FunctionItems);
        public void OnInstanceDataInfoChanged(string BLKey, FdtList<IdReference> changedAccessibleData) => Print("OnInstanceDataInfoChanged", BLKey, changedAccessibleData);
        public void OnInstanceDataStateChanged(string BLKey, InstanceDataState instanceDataState) => Print("OnInstanceDataStateChanged", BLKey, instanceDataState);
        public void OnInstanceDataValueChanged(string childBLKey, FdtList<IdReference> changedAccessibleData) => Print("OnInstanceDataValueChanged", childBLKey, changedAccessibleData);
        public void OnModifiedInDeviceChanged(string BLKey, bool modifiedOnline) => Print("OnModifiedInDeviceChanged", BLKey, modifiedOnline);
        public void OnModifiedInDtmChanged(string BLKey, bool modifiedInDtm) => Print("OnModifiedInDtmChanged", BLKey, modifiedInDtm);
        public void OnNetworkDataInfoChanged(string childBLKey, Guid protocolId, FdtList<IdReference> changedNetworkDataItems) => Print("OnNetworkDataInfoChanged", childBLKey, protocolId, changedNetworkDataItems);
        public void OnPresentationOnlineStateChanged(string BLKey, OnlineState onlineState) => Print("OnPresentationOnlineStateChanged", BLKey, onlineState);
        public void OnProcessDataChanged(string childBLKey, Guid protocolId, FdtList<IdReference> changedIOSignalInfos) => Print("OnProcessDataChanged", childBLKey, protocolId, changedIOSignalInfos);
        public void OnTransactionClosed(string BLKey) => Print("OnTransactionClosed", BLKey);
        public void OnTransactionCommitted(string BLKey, FdtList<DataSubsetInfo> changeDataSubsets) => Print("OnTransactionCommitted", BLKey, changeDataSubsets);
        public void OnTransactionStarted(string BLKey) => Print("OnTransactionStarted", BLKey);
        public void OnPrint(string BLKey, string report) => Print("OnPrint", BLKey, report);
        public void OnParameterChanged(string BLKey, string uniqDeviceTag, string parameter) => Print("OnParameterChanged", BLKey, uniqDeviceTag, parameter);
        #endregion

        #region IFdtSPAuditTrailEvents, IFdtSPTraceEvents
        public void Notify(string BLKey, FdtList<AuditTrailNotification> auditTrailNotifications, string description, bool isOnlineNotification) => Print("Notify", BLKey, auditTrailNotifications, description, isOnlineNotification);
        public void TraceEvent(string BLKey, Fdt.Frame.TraceEventType eventType, string classification, string message) => Print("TraceEvent", BLKey, eventType, classification, message);
        /// <summary>
        /// The params data array is passed as a single argument, so Format prints it as a bracketed
        /// list after the message.
        /// </summary>
        public void TraceEvent(string BLKey, Fdt.Frame.TraceEventType eventType, string classification, string message, params ISerializable[] data) => Print("TraceEvent", BLKey, eventType, classification, message, data);
        #endregion

        #region IFdtSPProcessImageValidationEvents
        /// <summary>
        /// Completes at once with a null result. EndValidateProcessImage then reports false
        /// whatever was passed in.
        /// </summary>
        public IAsyncResult BeginValidateProcessImage(string BLKey, ProcessImageInfo processImageInfo, ProgressCallback progress, AsyncCallback callback, object asyncState) { Print("BeginValidateProcessImage", BLKey, processImageInfo); return CompletedResult.Complete(null, callback, asyncState); }
        public void CancelValidateProcessImage(IAsyncResult asyncResult) => Print("CancelValidateProcessImage");
        public bool EndValidateProcessImage(IAsyncResult asyncResult) { Print("EndValidateProcessImage"); return false; }
        #endregion

        #region IFdtSPTopologyEvents
        public IAsyncResult BeginAddChild(string BLKey, TypeInfo dtmTypeInfo, ChannelReference destinationChannel, AsyncCallback callback, object asyncState) { Print("BeginAddChild", BLKey, dtmTypeInfo, destinationChannel); return CompletedResult.Complete(null, callback, asyncState); }
        /// <summary>
        /// An unregistered target key completes with a null result, so EndGetDtm returns null for
        /// it.
        /// </summary>
        public IAsyncResult BeginGetDtm(string BLKey, string targetBLKey, AsyncCallback callback, object asyncState) { Print("BeginGetDtm", BLKey, targetBLKey); return CompletedResult.Complete(mDtms.TryGetValue(targetBLKey, out var dtm) ? dtm : null, callback, asyncState); }
        public IAsyncResult BeginGetSupportedTypes(DtmInfo dtmInfo, ProgressCallback progress, AsyncCallback callback, object asyncState) { Print("BeginGetSupportedTypes", dtmInfo); return CompletedResult.Complete(null, callback, asyncState); }
        public IAsyncResult BeginMoveChild(string BLKey, ChannelReference sourceChannel, ChannelReference destinationChannel, AsyncCallback callback, object asyncState) { Print("BeginMoveChild", BLKey, sourceChannel, destinationChannel); return CompletedResult.Complete(null, callback, asyncState); }
        public IAsyncResult BeginRemoveChild(string BLKey, ChannelReference sourceChannel, AsyncCallback callback, object asyncState) { Print("BeginRemoveChild", BLKey, sourceChannel); return CompletedResult.Complete(null, callback, asyncState); }
        public object EndAddChild(IAsyncResult asyncResult) { Print("EndAddChild"); return null; }
        /// <summary>
        /// The cast only succeeds for results created by this class's Begin methods; any other
        /// IAsyncResult throws InvalidCastException.
        /// </summary>
        public object EndGetDtm(IAsyncResult asyncResult) { Print("EndGetDtm"); return ((CompletedResult)asyncResult).Result; }
        public object EndGetSupportedTypes(IAsyncResult asyncResult) { Print("EndGetSupportedTypes"); return null; }
        public void EndMoveChild(IAsyncResult asyncResult) => Print("EndMoveChild");
        public void EndRemoveChild(IAsyncResult asyncResult) => Print("EndRemoveChild");
        public object GetDeviceIdentInfo(string BLKey, Guid typeId, BusCategory busCategory) { Print("GetDeviceIdentInfo", BLKey, typeId, busCategory); return null; }
        public object GetDtmInfoList(string BLKey) { Print("GetDtmInfoList", BLKey); return null; }
        #endregion
    }

    /// <summary>
    /// An asynchronous call the frame completed at once.
    /// </summary>
    internal class CompletedResult : IAsyncResult
    {
        /// <summary>The one wait handle of every completed call: set, and never closed.</summary>
        private static readonly WaitHandle Completed = new ManualResetEvent(true);

        /// <summary>
        /// Private, so every instance is built through Complete.
        /// </summary>
        private CompletedResult(object result, object asyncState) { Result = result; AsyncState = asyncState; }
        public object Result { get; }
        public object AsyncState { get; }
        /// <summary>
        /// This shared handle is already set, so a WaitOne on any result returns immediately.
        /// </summary>
        public WaitHandle AsyncWaitHandle => Completed;
        /// <summary>
        /// Always true, because Complete only builds a result after the work is already finished.
        /// </summary>
        public bool CompletedSynchronously => true;
        public bool IsCompleted => true;

        /// <summary>
        /// Returns the completed call, after calling its callback.
        /// </summary>
        internal static IAsyncResult Complete(object result, AsyncCallback callback, object asyncState)
        {
            var asyncResult = new CompletedResult(result, asyncState);
            // The callback runs on the caller's thread before the Begin method returns, and it
            // receives the same object that is then returned.
            callback?.Invoke(asyncResult);
            return asyncResult;
        }
    }
}
