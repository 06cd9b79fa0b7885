/*
 * Declares string-based fieldbus communication addressed by BL key. The request methods return a
 * bool, and replies are delivered through the ResponseEvent events, which carry an invoke id and a
 * response string. Connect, transaction and disconnect each have their own response event, and
 * aborts are reported through Aborted with a communication reference.
 */
using FA.FdtImpl;

namespace FA.FdtFacilitation
{
    public delegate void AbortEvent(string communicationReference);
    public delegate void ResponseEvent(string invokeId, string response);

    public interface IFAFdtCommunication
    {
        event AbortEvent Aborted;
        event ResponseEvent ConnectResponseReceived;
        event ResponseEvent DisconnectResponseReceived;
        event ResponseEvent TransactionResponseReceived;

        void Abort(string blKey, string fieldbusFrame);
        bool ConnectRequest(string blKey, string invokeId, string protocolId, string fieldbusFrame);        
        bool DisconnectRequest(string blKey, string invokeId, string fieldbusFrame);        
        string GetSupportedProtocols(string blKey);        
        bool SequenceBegin(string blKey, string fieldbusFrame);        
        bool SequenceEnd(string blKey, string fieldbusFrame);        
        bool SequenceStart(string blKey, string fieldbusFrame);        
        bool TransactionRequest(string blKey, string invokeId, string fieldbusFrame);
        void TriggerConnectionAborted();
    }
}
