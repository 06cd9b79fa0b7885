/*
 * Declares service-provider event contracts that mirror the frame-object contracts but identify
 * devices by a string BLKey instead of a Guid system tag. IFdtSPEvents is the entry point,
 * splitting into device-instance notifications and frame events. The frame events in turn group
 * five listeners for audit trail, process image validation, topology, trace and UI.
 * Device-instance callbacks are fire-and-forget notifications with void returns. Topology, UI and
 * validation work uses Begin/End pairs, so each Begin's IAsyncResult must reach the matching End
 * or Cancel call.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;

using FA;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Dtm.ProcessImage;
using Fdt.Communication;
using Fdt.Frame;
using Fdt.Frame.AuditTrail;
using Fdt.Frame.Storage;
using System.IO;


namespace FA.FdtImpl.Events {
	public interface IFdtSPAuditTrailEvents
	{
		/// <summary>
		/// Carries a batch of notifications at once; isOnlineNotification tells the listener
		/// whether the change came from an online operation.
		/// </summary>
		void Notify(string BLKey, FdtList<AuditTrailNotification> auditTrailNotifications, string description, bool isOnlineNotification);
	}

	/// <summary>
	/// Change notifications for one device instance, keyed by BLKey; the address, network data,
	/// process data and instance value callbacks are keyed by childBLKey instead.
	/// </summary>
	public interface IFdtSPDeviceInstanceEvents
	{
		void OnAddressInfoChanged(string childBLKey, Guid protocolId, FdtList<IdReference> changedDeviceAddresses);

		void OnCommunicationInProgressChanged(string BLKey, bool isCommunicating);

		void OnDeviceDataInfoChanged(string BLKey, FdtList<IdReference> changedAccessibleData);

		void OnDeviceStatusChanged(string BLKey, DeviceStatus newDeviceStatus);

		/// <summary>
		/// The event payload arrives as a raw MemoryStream whose format this contract does not
		/// define.
		/// </summary>
		void OnDtmSpecificEventOccured(string BLKey, MemoryStream eventMessageStream);

		void OnFunctionsChanged(string BLKey, FunctionInfo functions);

		void OnInstanceDataInfoChanged(string BLKey, FdtList<IdReference> changedAccessibleData);

		void OnInstanceDataStateChanged(string BLKey, InstanceDataState instanceDataState);

		void OnInstanceDataValueChanged(string childBLKey, FdtList<IdReference> changedAccessibleData);

		void OnModifiedInDeviceChanged(string BLKey, bool modifiedOnline);

		void OnModifiedInDtmChanged(string BLKey, bool modifiedInDtm);

		void OnNetworkDataInfoChanged(string childBLKey, Guid protocolId, FdtList<IdReference> changedNetworkDataItems);

		void OnPresentationOnlineStateChanged(string BLKey, OnlineState onlineState);

		void OnProcessDataChanged(string childBLKey, Guid protocolId, FdtList<IdReference> changedIOSignalInfos);

		/// <summary>
		/// Transactions are reported as started, committed with the list of changed data subsets,
		/// and closed.
		/// </summary>
		void OnTransactionClosed(string BLKey);

		void OnTransactionCommitted(string BLKey, FdtList<DataSubsetInfo> changeDataSubsets);

		void OnTransactionStarted(string BLKey);

		void OnPrint(string BLKey, string report);

		/// <summary>
		/// Carries uniqDeviceTag in addition to BLKey to name the device whose parameter changed.
		/// </summary>
		void OnParameterChanged(string BLKey, string uniqDeviceTag, string parameter);
	}

	public interface IFdtSPEvents
	{
		IFdtSPDeviceInstanceEvents DeviceInstanceEvents { get; }

		IFdtSPFrameEvents FrameEvents { get; }
	}

	public interface IFdtSPFrameEvents
	{
		IFdtSPAuditTrailEvents AuditTrailEventsListener { get; }

		IFdtSPProcessImageValidationEvents ProcessImageValidationEventsListener { get; }

		IFdtSPTopologyEvents TopologyEventsListener { get; }

		IFdtSPTraceEvents TraceEventsListener { get; }

		IFdtSPFrameUiEvents FrameUiEventsListener { get; }
	}

	public interface IFdtSPFrameUiEvents
	{
		IAsyncResult BeginCloseDtmUi(string BLKey, Guid invokeId, AsyncCallback callback, object asyncState);

		IAsyncResult BeginOpenDtmUi(string BLKey, UiFunction function, AsyncCallback callback, object asyncState);

		IAsyncResult BeginOpenDtmUiModal(string BLKey, UiFunction function, AsyncCallback callback, object asyncState);

		void EndCloseDtmUi(IAsyncResult asyncResult);

		void EndOpenDtmUi(IAsyncResult asyncResult);

		FunctionResult EndOpenDtmUiModal(IAsyncResult asyncResult);

		/// <summary>
		/// Unlike the frame-object UI contract, only the full-argument form exists, so callers must
		/// supply every argument.
		/// </summary>
		MessageBoxResult ShowMessageBox(string BLKey, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult);

		/// <summary>
		/// The returned Guid is the progressId that later UpdateProgress calls must pass.
		/// </summary>
		Guid ShowProgress(string BLKey, string message);

		void UpdateProgress(string BLKey, Guid progressId, ProgressInfo progressInfo);
	}

	public interface IFdtSPProcessImageValidationEvents
	{
		/// <summary>
		/// Validation may be stopped by passing this call's IAsyncResult to
		/// CancelValidateProcessImage; EndValidateProcessImage gives the bool outcome.
		/// </summary>
		IAsyncResult BeginValidateProcessImage(string BLKey, ProcessImageInfo processImageInfo, ProgressCallback progress, AsyncCallback callback, object asyncState);

		void CancelValidateProcessImage(IAsyncResult asyncResult);

		bool EndValidateProcessImage(IAsyncResult asyncResult);
	}

	public interface IFdtSPTopologyEvents
	{
		/// <summary>
		/// Compared with the frame-object topology contract, add and move take no predecessor tag,
		/// and there is no reposition call and no node lookups.
		/// </summary>
		IAsyncResult BeginAddChild(string BLKey, TypeInfo dtmTypeInfo, ChannelReference destinationChannel, AsyncCallback callback, object asyncState);

		IAsyncResult BeginGetDtm(string BLKey, string targetBLKey, AsyncCallback callback, object asyncState);

		IAsyncResult BeginGetSupportedTypes(DtmInfo dtmInfo, ProgressCallback progress, AsyncCallback callback, object asyncState);

		IAsyncResult BeginMoveChild(string BLKey, ChannelReference sourceChannel, ChannelReference destinationChannel, AsyncCallback callback, object asyncState);

		IAsyncResult BeginRemoveChild(string BLKey, ChannelReference sourceChannel, AsyncCallback callback, object asyncState);

		/// <summary>
		/// Returns an untyped object, where the frame-object counterpart returns a Guid.
		/// </summary>
		object EndAddChild(IAsyncResult asyncResult);

		object EndGetDtm(IAsyncResult asyncResult);

		object EndGetSupportedTypes(IAsyncResult asyncResult);

		void EndMoveChild(IAsyncResult asyncResult);

		void EndRemoveChild(IAsyncResult asyncResult);

		object GetDeviceIdentInfo(string BLKey, Guid typeId, BusCategory busCategory);

		object GetDtmInfoList(string BLKey);
	}

	public interface IFdtSPTraceEvents
	{
		/// <summary>
		/// Same trace shape as the frame-object side, keyed by the string BLKey.
		/// </summary>
		void TraceEvent(string BLKey, Fdt.Frame.TraceEventType eventType, string classification, string message);

		void TraceEvent(string BLKey, Fdt.Frame.TraceEventType eventType, string classification, string message, params ISerializable[] data);
	}
}
