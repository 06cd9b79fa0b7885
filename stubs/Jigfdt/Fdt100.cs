// Stand-in for the FDT 1.2 COM interfaces (Jigfdt.Fdt100), written from this repo's callers as COM interfaces.
using System.Runtime.InteropServices;

namespace Jigfdt.Fdt100
{
    #region DTM side (called by the frame)

    [ComImport, Guid("2D747969-000F-4C58-9C4C-9F40F88841C1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtm
    {
        bool Config(string userInfo);
        bool Environment(string systemTag, IFdtContainer container);
        string GetFunctions(string operationState);
        bool InitNew(string initXml);
        bool InvokeFunctionRequest(string invokeId, string functionCall);
        bool PrepareToDelete();
        bool PrepareToRelease();
        bool PrepareToReleaseCommunication();
        bool PrivateDialogEnabled(bool enabled);
        bool ReleaseCommunication();
        bool SetCommunication(IFdtCommunication communication);
        bool SetLanguage(int languageId);
    }

    [ComImport, Guid("E4E7709D-2CC3-4E50-AAB3-3A4C596E5B2C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtm2
    {
        bool Environment2(string systemTag, IFdtContainer container, string frameInfo);
    }

    [ComImport, Guid("B52F6DFB-6296-444C-BA86-FBBDB5672DBE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtmChannel
    {
        IFdtChannelCollection GetChannels();
    }

    [ComImport, Guid("F9AAA8B4-0E6A-480C-BD2F-9589CA05C5C9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtmParameter
    {
        string GetParameters(string parameterPath);
        bool SetParameters(string parameterPath, string xmlDocument);
    }

    /// Online parameter transfer; the answers arrive as IDtmEvents.OnUploadFinished / OnDownloadFinished.
    [ComImport, Guid("832E7A9C-040D-45DB-857A-782C8E0460CC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtmOnlineParameter
    {
        bool UploadRequest(string invokeId);
        bool DownloadRequest(string invokeId);
        bool CancelAction(string invokeId);
    }

    [ComImport, Guid("D8533068-3D2A-4C02-A9E6-12694537262C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtmDocumentation
    {
        string GetDocumentation(string functionCall);
    }

    /// The DTM's DTMInformation XML (DTMInformationSchema); the catalogue asks it of a DTM just created.
    [ComImport, Guid("F4C42AA2-1F4B-4D94-8976-624032370BD6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtmInformation
    {
        string GetInformation(string path);
    }

    /// Notifications of the frame to a parent DTM.
    [ComImport, Guid("C1AE6F48-0340-43BA-BC49-FBA5ACCCDDB0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtEvents
    {
        bool OnChildParameterChanged(string systemTag);
    }

    [ComImport, Guid("C20AF6E9-3ECE-4388-923C-686135C4D8A4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtChannelCollection
    {
        int Count { get; }
        IFdtChannel Item(int index);
    }

    [ComImport, Guid("9425864B-1C06-488A-9A9E-E8442F7DC1AD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtChannel
    {
        string GetChannelPath();
    }

    [ComImport, Guid("A4815755-29B9-45BA-8F54-C06DBA6A9C18"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtCommunication
    {
        bool ConnectRequest(IFdtCommunicationEvents callback, string invokeId, string protocolId, string request);
        bool TransactionRequest(string invokeId, string request);
        bool DisconnectRequest(string invokeId, string request);
        bool Abort(string request);
        string GetSupportedProtocols();
    }

    /// FDT 1.2 scan of a channel; the answer arrives as IDtmEvents.OnScanResponse.
    [ComImport, Guid("55846C49-4F68-4F9A-9F16-BB09BE3B390C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtChannelSubTopology
    {
        bool ScanRequest(string invokeId);
        bool ValidateAddChild(string childParameter);
        bool OnAddChild(string childSystemTag);
        bool OnRemoveChild(string childSystemTag);
        bool SetChildrenAddresses(string systemTagList);
    }

    /// FDT 1.2.1 scan of a channel; the answer arrives as IDtmScanEvents.OnScanResponse.
    [ComImport, Guid("64D8492B-B11A-45B2-9B9A-F1FF498FAECE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtChannelScan
    {
        bool ScanRequest(string invokeId, string request);
        bool CancelAction(string invokeId);
    }

    #endregion

    #region Frame side (implemented by the frame, called by DTMs)

    [ComImport, Guid("C6A3C997-0198-43C2-A196-9EAFE188BD48"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtCommunicationEvents
    {
        void OnAbort(string communicationReference);
        void OnConnectResponse(string invokeId, string response);
        void OnDisconnectResponse(string invokeId, string response);
        void OnTransactionResponse(string invokeId, string response);
    }

    [ComImport, Guid("1EB021C6-FAB2-457F-AE08-0565DE7B5776"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtContainer
    {
        bool LockDataSet(string systemTag);
        bool SaveRequest(string systemTag);
        bool UnlockDataSet(string systemTag);
        string GetInstanceRelatedPath(string systemTag);
        string GetProjectRelatedPath(string systemTag);
    }

    [ComImport, Guid("AF4DE0AF-AB0E-4D0B-9C50-25539C11D5CD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtDialog
    {
        string UserDialog(string systemTag, string userMessage);
    }

    [ComImport, Guid("04529E77-B55F-40A1-B725-BBB4706FFA43"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtmEvents
    {
        void OnApplicationClosed(string invokeId);
        void OnChannelFunctionChanged(string systemTag, string channelPath);
        void OnDownloadFinished(string invokeId, bool success);
        void OnErrorMessage(string systemTag, string errorMessage);
        void OnFunctionChanged(string systemTag);
        void OnInvokedFunctionFinished(string invokeId, bool success);
        void OnNavigation(string systemTag);
        void OnOnlineStateChanged(string systemTag, bool onlineState);
        void OnParameterChanged(string systemTag, string parameter);
        void OnPreparedToRelease(string systemTag);
        void OnPreparedToReleaseCommunication(string systemTag);
        void OnPrint(string systemTag, string functionCall);
        void OnProgress(string systemTag, string title, short percent, bool show);
        void OnScanResponse(string invokeId, string response);
        void OnUploadFinished(string invokeId, bool success);
    }

    [ComImport, Guid("254E0590-5F2E-4ED5-8DB7-037DC78E4284"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtmEvents2
    {
        void OnStateChanged(string systemTag, string xmldoc);
        void OnDeviceItemListChanged(string systemTag);
        void OnItemListResponse(string invokeId, string response);
        void OnReadResponse(string invokeId, string response);
        void OnWriteResponse(string invokeId, string response);
        void OnInstanceItemListChanged(string systemTag);
        bool OnAddedRedundantChild(string systemTag, string channelPath);
        bool OnRemovedRedundantChild(string systemTag, string channelPath);
    }

    [ComImport, Guid("5E77CBA0-AE16-4151-B498-D1A22206F378"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtActiveX
    {
        bool CloseActiveXControlRequest(string invokeId);
        bool OpenActiveXControlRequest(string systemTag, string functionCall);
    }

    [ComImport, Guid("28B8DAD7-B67A-4E8A-82FD-EECBA780C4E8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtActiveX2
    {
        bool CloseChannelActiveXControlRequest(string invokeId);
        bool OpenChannelActiveXControlRequest(string channelPath, string functionCall);
        bool OpenDialogActiveXControlRequest(string systemTag, string functionCall);
        bool OpenDialogChannelActiveXControlRequest(string channelPath, string functionCall);
    }

    [ComImport, Guid("5C3616B0-90A5-4534-A0BB-3F33617DF603"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtmAuditTrailEvents
    {
        void OnAuditTrailEvent(string systemTag, string logEntry);
        bool OnEndTransaction(string systemTag);
        bool OnStartTransaction(string systemTag);
    }

    [ComImport, Guid("DE3B77EB-08DA-436F-BDC6-49A4AC1E0319"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFdtTopology
    {
        string CreateChild(string deviceType, string channelPath);
        bool DeleteChild(string systemTag, string channelPath);
        string GetChildNodes(string systemTag, string channelPath);
        IDtm GetDtmForSystemTag(string systemTag);
        string GetDtmInfoList();
        string GetParentNodes(string systemTag);
        bool MoveChild(string systemTag, string destinationChannelPath);
        bool ReleaseDtmForSystemTag(string systemTag);
        void OnScanHardwareResponse(string invokeId, string response);
    }

    [ComImport, Guid("BC732920-9634-4BC0-A241-1BD1AF483A4D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDtmScanEvents
    {
        void OnScanResponse(string invokeId, string response);
    }

    #endregion
}
