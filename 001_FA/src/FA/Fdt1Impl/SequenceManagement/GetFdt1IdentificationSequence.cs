using System;
using FA.FrameCommon.SequenceManagement;
using Jigfdt.Fdt100;
using FA.FdtImpl.Environment;
using FA.FdtImpl;
using Logging;
using System.Windows;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Gets one device identification result over a communication channel: the handler drives the
    /// exchange through the four send callbacks, and channel responses reach the handler again
    /// through mCommEvents.
    /// </summary>
    internal class GetFdt1IdentificationSequence : CancellableFdtSequence
    {
        /// <summary>
        /// Resolved to a system tag in DoWork, which selects the channel provider.
        /// </summary>
        public string BLKey { get; internal set; }
        public string ChannelId { get; internal set; }
        public string ProtocolId { get; internal set; }
        public string DeviceInfoXml { get; internal set; }
        /// <summary>
        /// Supplied by the caller; DoWork calls Initialize on it, then either the build call or the
        /// status call.
        /// </summary>
        public IFdt1Identification IdentificationsHandler { get; internal set; }
        /// <summary>
        /// Null or empty selects a full identification build; any other value selects a status
        /// update for that address.
        /// </summary>
        public string Address { get; internal set; }
        /// <summary>
        /// Starts true in the constructor and matters only when Address is empty, where it is
        /// passed to BuildFdt12Identification.
        /// </summary>
        public bool IsGetDetails { get; internal set; }

        private bool mIsCancelled;
        int TIME_OUT = 30000;
        /// <summary>
        /// One instance for the sequence's lifetime, passed to the channel on every connect
        /// request; its three response events are attached in DoWork and detached in CleanUp.
        /// </summary>
        Fdt1CommunicationEvents mCommEvents;
        /// <summary>
        /// Resolved in DoWork and read by every send method through an as-cast to
        /// IFdtCommunication; if that cast yields null, the call throws, the catch absorbs it, and
        /// the send reports false.
        /// </summary>
        Object mCommChannel;

        public GetFdt1IdentificationSequence(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
            mCommEvents = new Fdt1CommunicationEvents();
            IsGetDetails = true;
        }

        protected override void DoWork()
        {
            Logger.LogInternalMessage(InternalLogCategory.FdtImplementation, "Starting to get Identifications", "GetFdt1IdentificationsSequence", "DoWork()");

            // The channel is looked up before Initialize receives the callbacks, so any callback
            // it triggers already finds mCommChannel set.
            Guid systemTag = GetDtmSystemTag(BLKey);
            mCommChannel = Environment.BLManager.GetChannelProvider(systemTag)
                                       .GetCommunicationChannel(systemTag, ChannelId);

            bool bRes = IdentificationsHandler.Initialize(DeviceInfoXml,
                     new SendRequestCallback(SendConnectRequest),
                     new SendRequestCallback(SendTransactionRequest),
                     new SendRequestCallback(SendDisconnectRequest),
                     new SendRequestCallback(SendAbortRequest));
            // On failure the method returns before any event is attached, so there is nothing for
            // CleanUp to detach and no result is completed.
            if (!bRes)
            {
                Logger.LogInternalMessage(InternalLogCategory.FdtImplementation,
                    string.Format("Unable to Initialize Additional Identifications DLL with the given Protocol: {0} XML:{1}", ProtocolId, DeviceInfoXml),
                    "FdtImpl.SequenceManagement.GetFdt1IdentificationsSequence", "DoWork()");
                return;
            }

            // Handlers are attached before the build or status call, so responses arriving while
            // that call runs are forwarded to the handler.
            mCommEvents.ConnectResponseReceived += OnFdtConnectResponse;
            mCommEvents.TransactionResponseReceived += OnFdtTransactionResponse;
            mCommEvents.DisconnectResponseReceived += OnFdtDisconnectResponse;

            FADeviceScanInfoItem deviceDetail = null;
            if (String.IsNullOrEmpty(Address))
            {
                deviceDetail = IdentificationsHandler.BuildFdt12Identification(IsGetDetails);
            }
            else
            {
                deviceDetail = IdentificationsHandler.GetStatusUpdate(Address);
            }
            
            // Detaching before completion stops late channel responses on the shared events object
            // from reaching the handler after the result is handed back.
            CleanUp();
            Logger.LogInternalMessage(InternalLogCategory.FdtImplementation, "Getting of identifications completed", "GetFdt1IdentificationsSequence", "DoWork()");
            (mAsyncResult as CancellableAsyncResult<Object>).Complete(deviceDetail);
        }


        /// <summary>
        /// Each send gets a fresh GUID string as caller id; any exception from the channel is
        /// absorbed and reported as false.
        /// </summary>
        private bool SendConnectRequest(string connectRequestXml)
        {
            bool bReturn = false;
            Logger.LogInternalMessage(InternalLogCategory.FdtImplementation, string.Format("Sending ConnectRequestXml {0}", connectRequestXml), "GetFdt1IdentificationsSequence", "SendConnectRequest()");
            string callerId = Guid.NewGuid().ToString();
            try
            {
                // mCommEvents is registered here, so the channel reports connect, transaction and
                // disconnect responses to it.
                bReturn = (mCommChannel as IFdtCommunication).ConnectRequest(mCommEvents, callerId, ProtocolId, connectRequestXml);
            }
            catch
            {
            }
            return bReturn;
        }

        /// <summary>
        /// Same pattern as the connect send, without event registration or protocol id.
        /// </summary>
        private bool SendTransactionRequest(string transactionRequestXml)
        {
            bool bReturn = false;
            Logger.LogInternalMessage(InternalLogCategory.FdtImplementation, string.Format("Sending Transaction {0}", transactionRequestXml), "GetFdt1IdentificationsSequence", "SendTransactionRequest()");
            string callerId = Guid.NewGuid().ToString();
            try
            {
                bReturn = (mCommChannel as IFdtCommunication).TransactionRequest(callerId, transactionRequestXml);
            }
            catch 
            {
            }
            return bReturn;
        }

        /// <summary>
        /// Same pattern as the transaction send; an exception is reported as false.
        /// </summary>
        private bool SendDisconnectRequest(string disconnectRequestXml)
        {
            bool bReturn = false;
            Logger.LogInternalMessage(InternalLogCategory.FdtImplementation, string.Format("Sending DisconnectRequestXml {0}", disconnectRequestXml), "GetFdt1IdentificationsSequence", "SendDisconnectRequest()");
            string callerId = Guid.NewGuid().ToString();
            try
            {
                bReturn = (mCommChannel as IFdtCommunication).DisconnectRequest(callerId, disconnectRequestXml);
            }
            catch 
            {
            }
            return bReturn;
        }

        /// <summary>
        /// Reports true whether or not Abort succeeded or threw, so the handler cannot detect a
        /// failed abort.
        /// </summary>
        private bool SendAbortRequest(string abortRequestXml)
        {
            Logger.LogInternalMessage(InternalLogCategory.FdtImplementation, string.Format("Sending AbortRequestXml {0}", abortRequestXml), "GetFdt1IdentificationsSequence", "SendAbortRequest()");
            try
            {
                (mCommChannel as IFdtCommunication).Abort(abortRequestXml);
            }
            catch 
            {
            }
            return true;
        }

        /// <summary>
        /// Forwarders route channel responses to the handler with invokeId and payload unchanged.
        /// </summary>
        private void OnFdtConnectResponse(string invokeId, string response)
        {
            IdentificationsHandler.OnFdtConnectResponse(invokeId, response);
        }

        private void OnFdtTransactionResponse(string invokeId, string response)
        {
            IdentificationsHandler.OnFdtTransactionResponse(invokeId, response);
        }

        private void OnFdtDisconnectResponse(string invokeId, string response)
        {
            IdentificationsHandler.OnFdtDisconnectResponse(invokeId, response);
        }

        /// <summary>
        /// Must remove exactly the three handlers DoWork attached; subscribing again without this
        /// step would forward each response twice.
        /// </summary>
        private void CleanUp()
        {
            mCommEvents.ConnectResponseReceived -= OnFdtConnectResponse;
            mCommEvents.TransactionResponseReceived -= OnFdtTransactionResponse;
            mCommEvents.DisconnectResponseReceived -= OnFdtDisconnectResponse;
        }
    }

    /// <summary>
    /// The sink the channel calls back into; each On method raises its matching event only when
    /// something is subscribed, so a response with no listener is silently dropped.
    /// </summary>
    public class Fdt1CommunicationEvents : IFdtCommunicationEvents
    {
        #region IFdtCommunicationEvents Members

        /// <summary>
        /// This sequence never subscribes to Aborted, so OnAbort raises nothing here.
        /// </summary>
        public event AbortEvent Aborted;

        public event ResponseEvent ConnectResponseReceived;

        public event ResponseEvent DisconnectResponseReceived;

        public event ResponseEvent TransactionResponseReceived;

        /// <summary>
        /// Checking for null first avoids a NullReferenceException when no handler is attached.
        /// </summary>
        public void OnAbort(string communicationReference)
        {
            if (Aborted != null)
            {
                Aborted(communicationReference);
            }
        }

        public void OnConnectResponse(string invokeId, string response)
        {
            if (ConnectResponseReceived != null)
            {
                ConnectResponseReceived(invokeId, response);
            }
        }

        public void OnDisconnectResponse(string invokeId, string response)
        {
            if (DisconnectResponseReceived != null)
            {
                DisconnectResponseReceived(invokeId, response);
            }
        }

        public void OnTransactionResponse(string invokeId, string response)
        {
            if (TransactionResponseReceived != null)
            {
                TransactionResponseReceived(invokeId, response);
            }
        }

        #endregion
    }
}
