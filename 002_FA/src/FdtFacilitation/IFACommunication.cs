/*
 * Declares asynchronous communication in the Begin/End IAsyncResult pattern. Each Begin call
 * returns an IAsyncResult that must be passed to the matching End call to get the response; for
 * requests and connects it can instead be passed to a Cancel call. Disconnect has no cancel
 * method, and BeginConnect also takes an FAAbortCallback. IFACommunicationChannelProxy pairs one
 * IFACommunication with its list of supported bus protocols.
 */
using System;
using System.Collections.Generic;
using Fdt;
using System.ServiceModel;

namespace FA.FdtFacilitation
{
    public interface IFACommunication
    {
        IAsyncResult BeginCommunicationRequest(List<FATransactionRequest> request, Guid communicationReference, ProgressCallback<List<FATransactionResponse>> progress, AsyncCallback callback, object asyncState);
        List<FATransactionResponse> EndCommunicationRequest(IAsyncResult asyncResult);
        void CancelCommunicationRequest(IAsyncResult asyncResult);
        IAsyncResult BeginConnect(FAConnectRequest request, ProgressCallback progress, FAAbortCallback abortCallback, AsyncCallback callback, object asyncState);
        FAConnectResponse EndConnect(IAsyncResult asyncResult);
        void CancelConnect(IAsyncResult asyncResult);
        IAsyncResult BeginDisconnect(FADisconnectRequest request, ProgressCallback progress, AsyncCallback callback, object asyncState);
        FADisconnectResponse EndDisconnect(IAsyncResult asyncResult);

        bool IsAgentConnected { get; }
    }

    public interface IFACommunicationChannelProxy
    {
        IFACommunication Communication { get; }
        List<FABusCategory> SupportedProtocols { get; }
    }
}
