/*
 * Initialize takes device info XML and four bool-returning request callbacks, for connect,
 * transaction, disconnect and abort. The replies come back through the three OnFdt response
 * methods, which are matched by invoke id.
 */
namespace FA.FdtImpl
{
    public delegate bool SendRequestCallback(string requestXml);
    public interface IFdt1Identification
    {
        bool Initialize(string deviceInfoXml, SendRequestCallback connectCallback, SendRequestCallback transactionCallback, SendRequestCallback disconnectCallback, SendRequestCallback abortCallback);
        FADeviceScanInfoItem BuildFdt12Identification(bool isGetDetails);
        FADeviceScanInfoItem GetStatusUpdate(string address);
        void OnFdtConnectResponse(string invokeId, string response);
        void OnFdtTransactionResponse(string invokeId, string response);
        void OnFdtDisconnectResponse(string invokeId, string response);
    }
}
