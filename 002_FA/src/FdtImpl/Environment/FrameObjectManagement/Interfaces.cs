/*
 * Declares the contracts through which a frame object, identified by a DTM system tag Guid, passes
 * topology, trace and user-interface requests to listeners, and the contract for creating,
 * updating and releasing such objects. Long-running operations use the Begin/End asynchronous
 * pattern, so each Begin call returns an IAsyncResult that must be handed to the matching End call
 * to finish the operation and get its result. IFrameObjectEvents exposes one listener per area.
 * The five enable flags of CreateFrameObject line up with its five listener properties.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;

using FA;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Communication;
using Fdt.Frame;


namespace FA.FdtImpl.Environment.FrameObjectManagement {
	/// <summary>
	/// Topology requests for the DTM named by dtmSystemTag: adding, getting, moving, removing and
	/// repositioning children run as Begin/End pairs, while the node and info lookups return
	/// directly.
	/// </summary>
	public interface IFdtFrameTopologyEvents
	{
		/// <summary>
		/// Complete with EndAddChild, which yields a Guid; destinationChannel selects where the
		/// child is placed and dtmSystemTagOfNewPredecessor its position among siblings.
		/// </summary>
		IAsyncResult BeginAddChild(Guid dtmSystemTag, TypeInfo dtmTypeInfo, ChannelReference destinationChannel, Guid dtmSystemTagOfNewPredecessor, AsyncCallback callback, object asyncState);

		IAsyncResult BeginGetDtm(Guid dtmSystemTag, Guid targetDtmSystemTag, AsyncCallback callback, object asyncState);

		IAsyncResult BeginGetSupportedTypes(DtmInfo dtmInfo, ProgressCallback progress, AsyncCallback callback, object asyncState);

		IAsyncResult BeginMoveChild(Guid dtmSystemTag, ChannelReference sourceChannel, ChannelReference destinationChannel, Guid dtmSystemTagOfNewPredecessor, AsyncCallback callback, object asyncState);

		IAsyncResult BeginRemoveChild(Guid dtmSystemTag, ChannelReference sourceChannel, AsyncCallback callback, object asyncState);

		/// <summary>
		/// Takes no channel, only the child to move and the tag of its new predecessor, so it
		/// reorders within the existing placement.
		/// </summary>
		IAsyncResult BeginRepositionChild(Guid dtmSystemTagOfChildtoReposition, Guid dtmSystemTagOfNewPredecessor, AsyncCallback callback, object asyncState);

		Guid EndAddChild(IAsyncResult asyncResult);

		object EndGetDtm(IAsyncResult asyncResult);

		/// <summary>
		/// Returns a typed FdtList&lt;TypeInfo&gt;, whereas EndGetDtm returns a plain object the
		/// caller must cast.
		/// </summary>
		FdtList<TypeInfo> EndGetSupportedTypes(IAsyncResult asyncResult);

		void EndMoveChild(IAsyncResult asyncResult);

		void EndRemoveChild(IAsyncResult asyncResult);

		void EndRepositionChild(IAsyncResult asyncResult);

		/// <summary>
		/// This lookup is keyed by a channel reference rather than a system tag, unlike the parent
		/// and sibling lookups.
		/// </summary>
		ChildTopologyNodes GetChildNodes(ChannelReference channelReference);

		object GetDeviceIdentInfo(Guid dtmSystemTag, Guid typeId, BusCategory busCategory);

		object GetDtmInfoList(Guid dtmSystemTag);

		ParentTopologyNodes GetParentNodes(Guid dtmSystemTag);

		SiblingTopologyNodes GetSiblingNodes(Guid dtmSystemTag, SiblingFilter siblingFilter);
	}

	public interface IFdtFrameTraceEvents
	{
		void TraceEvent(Guid dtmSystemTag, Fdt.Frame.TraceEventType eventType, string classification, string message);

		/// <summary>
		/// The params array lets callers attach zero or more serializable payloads to the trace
		/// entry.
		/// </summary>
		void TraceEvent(Guid dtmSystemTag, Fdt.Frame.TraceEventType eventType, string classification, string message, params ISerializable[] data);
	}

	public interface IFdtFrameUiEvents
	{
		IAsyncResult BeginCloseDtmUi(Guid dtmSystemTag, Guid invokeId, AsyncCallback callback, object asyncState);

		IAsyncResult BeginOpenDtmUi(Guid dtmSystemTag, UiFunction function, AsyncCallback callback, object asyncState);

		IAsyncResult BeginOpenDtmUiModal(Guid dtmSystemTag, UiFunction function, AsyncCallback callback, object asyncState);

		void EndCloseDtmUi(IAsyncResult asyncResult);

		void EndOpenDtmUi(IAsyncResult asyncResult);

		FunctionResult EndOpenDtmUiModal(IAsyncResult asyncResult);

		/// <summary>
		/// The overloads add caption, buttons, icon and default result in turn, in the same order
		/// as the WPF MessageBox.Show parameters.
		/// </summary>
		MessageBoxResult ShowMessageBox(Guid dtmSystemTag, string messageBoxText);

		MessageBoxResult ShowMessageBox(Guid dtmSystemTag, string messageBoxText, string caption);

		MessageBoxResult ShowMessageBox(Guid dtmSystemTag, string messageBoxText, string caption, MessageBoxButton button);

		MessageBoxResult ShowMessageBox(Guid dtmSystemTag, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon);

		MessageBoxResult ShowMessageBox(Guid dtmSystemTag, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult);

		/// <summary>
		/// Returns a Guid that must be passed as progressId to UpdateProgress to target the same
		/// progress display.
		/// </summary>
		Guid ShowProgress(Guid dtmSystemTag, string message);

		void UpdateProgress(Guid dtmSystemTag, Guid progressId, ProgressInfo progressInfo);
	}

	public interface IFrameObjectEvents
	{
		IFdtFrameAuditTrailEvents AuditTrailEventsListener { get; }

		IFdtFrameProcessImageValidationEvents ProcessImageValidationEventsListener { get; }

		IFdtFrameTopologyEvents TopologyEventsListener { get; }

		IFdtFrameTraceEvents TraceEventsListener { get; }

		IFdtFrameUiEvents FrameUiEventsListener { get; }
	}

	public interface IFrameObjectManagement
	{
		/// <summary>
		/// Each enable flag switches on one listener area; fdtVersion is passed with the tag when
		/// the object is created.
		/// </summary>
		object CreateFrameObject(Guid dtmSystemTag, bool isEnableFrameUi, bool isEnableAuditTrail, bool isEnableTopology, bool isEnableTrace, bool isEnableProcessImageValidation, Version fdtVersion);

		void ReleaseFrameObject(Guid dtmSystemTag);

		/// <summary>
		/// Only the frame UI flag can be changed after creation.
		/// </summary>
		void UpdateFrameObject(Guid dtmSystemTag, bool isEnableFrameUi);
	}

	/// <summary>
	/// These handlers identify the device by a string system tag, not the Guid used elsewhere in
	/// this file.
	/// </summary>
	public delegate void OnParameterChangedEventHandler(string systemTag, string parameter);

	public delegate void OnPrepareToDeleteEventHandler(string systemTag);

	public delegate void OnPrepareToReleaseEventHandler(string systemTag);

	public delegate void OnPrepareToReleaseCommunicationEventHandler(string systemTag);
}
