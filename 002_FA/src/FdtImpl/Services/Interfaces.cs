/*
 * Declares the service contracts through which device instances, each addressed by a string BLKey,
 * are loaded, wired, operated, compared, scanned and persisted. Long operations follow the
 * Begin/End asynchronous pattern. A Begin call takes an optional progress callback, an
 * AsyncCallback and a state object, and returns an IAsyncResult. The caller later hands that
 * handle to the matching End method for the typed result, or to the matching Cancel method.
 * IFdtServiceProvider is the entry point: it exposes one instance of each service and has an
 * Initialize and Uninitialize pair, while IFdtBLOperationService groups five per-device operation
 * services behind properties.
 */
using System;
using System.Collections.Generic;

using FA;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Channels;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Comparison;
using Fdt.Dtm.Network;
using Fdt.Dtm.Reporting;
using Fdt.Dtm.DataAccess;
using FA.FdtFacilitation;
using FA.FdtImpl.Events;
using FA.FdtImpl.Environment.BLManagement;
using FA.BLFrame.CatalogManagement;
using System.IO;


namespace FA.FdtImpl.Services {
	/// <summary>
	/// Offline comparison reads a stored dataset through the supplied bulk reader together with a
	/// dataset format id, while online comparison needs only the key; both yield a ComparisonResult
	/// from their End call.
	/// </summary>
	public interface IFdtBLComparisonService
	{
		IAsyncResult BeginCompareOfflineData(string BLKey, IBulkDataReader bulkDataReader, PersistentDatasetInfo dataToBeCompared, Guid datasetFormatId, FAProgressCallback progress, AsyncCallback callback, object asyncState);

		IAsyncResult BeginCompareOnlineData(string BLKey, FAProgressCallback progress, AsyncCallback callback, object asyncState);

		void CancelCompareOfflineData(IAsyncResult asyncResult);

		void CancelCompareOnlineData(IAsyncResult asyncResult);

		ComparisonResult EndCompareOfflineData(IAsyncResult asyncResult);

		ComparisonResult EndCompareOnlineData(IAsyncResult asyncResult);
	}

	/// <summary>
	/// Each operation takes an FADataAcquisitionType that chooses which kind of data is accessed;
	/// the read and write progress callbacks are typed with FdtList&lt;ResponseInfo&gt;, the same
	/// type their End calls return.
	/// </summary>
	public interface IFdtBLDataAcquisitionService
	{
		IAsyncResult BeginGetDataInfo(string BLKey, FADataAcquisitionType dataAcquisitionType, FAProgressCallback progress, AsyncCallback callback, object asyncState);

		IAsyncResult BeginReadData(string BLKey, FADataAcquisitionType dataAcquisitionType, FdtList<ReadRequest> request, FAProgressCallback<FdtList<ResponseInfo>> progress, AsyncCallback callback, object asyncState);

		IAsyncResult BeginWriteData(string BLKey, FADataAcquisitionType dataAcquisitionType, FdtList<WriteRequest> request, FAProgressCallback<FdtList<ResponseInfo>> progress, AsyncCallback callback, object asyncState);

		void CancelGetDataInfo(IAsyncResult asyncResult);

		void CancelReadData(IAsyncResult asyncResult);

		void CancelWriteData(IAsyncResult asyncResult);

		DataInfo EndGetDataInfo(IAsyncResult asyncResult);

		FdtList<ResponseInfo> EndReadData(IAsyncResult asyncResult);

		FdtList<ResponseInfo> EndWriteData(IAsyncResult asyncResult);
	}

	public interface IFdtBLFunctionsService
	{
		/// <summary>
		/// functionId names the command to run and parameters is an untyped object, so the caller
		/// must supply whatever object that command expects.
		/// </summary>
		IAsyncResult BeginExecuteCommand(string BLKey, int functionId, object parameters, FAProgressCallback progress, AsyncCallback callback, object asyncState);

		void CancelExecuteCommand(IAsyncResult asyncResult);

		FunctionResult EndExecuteCommand(IAsyncResult asyncResult);

		FunctionInfo GetFunctions(string BLKey);
	}

	public interface IFdtBLLifeCycleService
	{
		AddressInfo GetAddressInfo(string BLKey, ProtocolInfo protocol);

		BLLifeCycleState GetBLContextLifeCycleState(string BLKey);

		/// <summary>
		/// Returns object rather than a typed channel, so callers must cast; the parent key, the
		/// instance key and the channel id are all passed in.
		/// </summary>
		object GetCommunicationChannel(string parentBLKey, string BLKey, string channelId);

		IChannelProvider GetChannelProvider(string BLKey);

		object GetDtm(string BLKey);

		TypeInfo GetTypeInfo(string BLKey);

		void LoadInstance(string BLKey, IBulkDataReader bulkDataReader, PersistentDatasetInfo persistentDataInstanceInfo, bool isHistory, InstanceInitInfo instanceInitInfo, FAUserInfo userInfo, string dtmDisplayLabel);

		void SetActiveProtocol(string BLKey, ProtocolInfo ProtocolInfo);

		void SetCommunicationLink(string BLKey, CommunicationLinkInfo communicationLinkInfo);

		void SetDeviceAddress(string BLKey, AddressInfo addressInfo);

		void UnloadInstance(string BLKey);

		void UnsetCommunicationLink(string BLKey);
	}

	public interface IFdtBLMessagingService
	{
		/// <summary>
		/// Request and reply are raw MemoryStream payloads and progress reports carry MemoryStream
		/// values too; GetDtmMessageTypes is the only synchronous query in this interface.
		/// </summary>
		IAsyncResult BeginSendMessages(string BLKey, MemoryStream request, FAProgressCallback<MemoryStream> progress, AsyncCallback callback, object asyncState);

		void CancelSendMessages(IAsyncResult asyncResult);

		FADtmMessageTypes GetDtmMessageTypes(string BLKey);

		MemoryStream EndSendMessages(IAsyncResult asyncResult);
	}

	public interface IFdtBLOnlineOperationService
	{
		IAsyncResult BeginDownload(string BLKey, FAProgressCallback progress, AsyncCallback callback, object asyncState);

		IAsyncResult BeginUpload(string BLKey, FAProgressCallback progress, AsyncCallback callback, object asyncState);

		void CancelDownload(IAsyncResult asyncResult);

		void CancelUpload(IAsyncResult asyncResult);

		void EndDownload(IAsyncResult asyncResult);

		void EndUpload(IAsyncResult asyncResult);

		/// <summary>
		/// Unlike the upload and download calls, the device status query is synchronous yet still
		/// accepts a progress callback.
		/// </summary>
		DeviceStatus GetDeviceStatus(string BLKey, FAProgressCallback progress);

		SupportedTransfer GetSupportedTransfer(string BLKey);
	}

	public interface IFdtBLOperationService
	{
		/// <summary>
		/// Cancels by key and progress Guid rather than by IAsyncResult, and returns a bool.
		/// </summary>
		bool CancelProgress(string BLKey, Guid progressId);

		IFdtBLComparisonService Comparison { get; }

		IFdtBLDataAcquisitionService DataAcquisition { get; }

		IFdtBLFunctionsService Functions { get; }

		IFdtBLOnlineOperationService OnlineOperation { get; }

		IFdtBLReportingService Reporting { get; }
	}

	public interface IFdtBLReportingService
	{
		IAsyncResult BeginGenerateReport(string BLKey, int reportId, Uri reportUri, FAProgressCallback progress, AsyncCallback callback, object asyncState);

		void CancelGenerateReport(IAsyncResult asyncResult);

		object EndGenerateReport(IAsyncResult asyncResult);

		ReportInfo GetAvailableReports(string BLKey);
	}

	public interface IFdtCatalogDataService
	{
		/// <summary>
		/// Takes one CatalogData as input and returns a dictionary of CatalogData keyed by string.
		/// </summary>
		Dictionary<string, CatalogData> GetCatalogData(CatalogData catalogData, FAProgressCallback progressCallback);
	}

	/// <summary>
	/// Every notification names both the parent key and the child key. The address, network data
	/// and process data variants also carry the protocol Guid. All but OnDtmParameterChanged carry
	/// the list of changed IdReference items.
	/// </summary>
	public interface IFdtChildBLEventsService
	{
		void OnAddressInfoChanged(string parentBLKey, string childBLKey, Guid protocolId, FdtList<IdReference> changedDeviceAddress);

		void OnDeviceDataInfoChanged(string parentBLKey, string childBLKey, FdtList<IdReference> changedAccessibleData);

		void OnDtmParameterChanged(string parentBLKey, string childBLKey);

		void OnInstanceDataInfoChanged(string parentBLKey, string childBLKey, FdtList<IdReference> changedAccessibleData);

		void OnInstanceDataValueChanged(string parentBLKey, string childBLKey, FdtList<IdReference> changedAccessibleData);

		void OnNetworkDataInfoChanged(string parentBLKey, string childBLKey, Guid protocolId, FdtList<IdReference> changedNetworkDataInfo);

		void OnProcessDataChanged(string parentBLKey, string childBLKey, Guid protocolId, FdtList<IdReference> changedIOSignalInfos);
	}

	public interface IFdtEngineeringService
	{
		/// <summary>
		/// isValidationRequired defaults to false when omitted; RemoveDtm takes the same parent,
		/// channel and key arguments without it.
		/// </summary>
		void AddDtm(string parentBLKey, string parentChannelId, string BLKey, IChannelProvider channelProvider, bool isValidationRequired = false);

		void RemoveDtm(string parentBLKey, string parentChannelId, string BLKey, IChannelProvider channelProvider);

		CommunicationChannelInfo GetChannels(string strBLKey);

		/// <summary>
		/// Takes several child keys under one parent channel in a single call.
		/// </summary>
		void SetAddress(string parentBLKey, string parentChannelId, List<string> childBLKeys);

		void RenameDtm(string BLKey, string newDtmName);
	}

	public interface IFdtNetworkScanService
	{
		/// <summary>
		/// A scan returns a list of FADeviceScanInfoItem, while a status update names one address
		/// and returns a single item; only the scan has a Cancel method.
		/// </summary>
		IAsyncResult BeginScan(string BLKey, string protocolName, string channelId, int dtmScanRequestTimeout, FAProgressCallback progress, AsyncCallback callback, object asyncState);

		IAsyncResult BeginStatusUpdate(string BLKey, string protocolName, string channelId, string address, FAProgressCallback progress, AsyncCallback callback, object asyncState);

		void CancelScan(IAsyncResult asyncResult);

		List<FADeviceScanInfoItem> EndScan(IAsyncResult asyncResult);

		FADeviceScanInfoItem EndStatusUpdate(IAsyncResult asyncResult);
	}

	/// <summary>
	/// Same scan contract as BeginScan with an extra isGetDetails flag, exposed through its own
	/// property on IFdtServiceProvider.
	/// </summary>
	public interface IFdtNetworkScanService2
	{
		IAsyncResult BeginScan2(string BLKey, string protocolName, string channelId, int dtmScanRequestTimeout, bool isGetDetails, FAProgressCallback progress, AsyncCallback callback, object asyncState);

		void CancelScan2(IAsyncResult asyncResult);

		List<FADeviceScanInfoItem> EndScan2(IAsyncResult asyncResult);
	}

	public interface IFdtPersistencyService
	{
		FAPersistentData GetPersistentData(string strBLKey);

		PersistentDataState GetPersistentDataState(string strBLKey);

		/// <summary>
		/// isMonitorDataState switches monitoring of the instance's data state on or off.
		/// </summary>
		void MonitorDataState(string strBLKey, bool isMonitorDataState);
	}

	public interface IFdtServiceProvider
	{
		IFdtBLLifeCycleService BLLifeCycleService { get; }

		IFdtBLMessagingService BLMessagingService { get; }

		IFdtBLOperationService BLOperationService { get; }

		IFdtCatalogDataService CatalogDataService { get; }

		IFdtChildBLEventsService ChildBLEventsNotifier { get; }

		IFdtEngineeringService EngineeringService { get; }

		IFdtNetworkScanService NetworkScanService { get; }

		IFdtNetworkScanService2 NetworkScanService2 { get; }

		IFdtPersistencyService PersistencyService { get; }

		/// <summary>
		/// Takes the instance info helper and the IFdtSPEvents sink; Uninitialize takes no
		/// arguments.
		/// </summary>
		void Initialize(IBLInstanceInfoHelper BLinstanceInfoHelper, IFdtSPEvents fdtEvents);

		void Uninitialize();
	}
}
