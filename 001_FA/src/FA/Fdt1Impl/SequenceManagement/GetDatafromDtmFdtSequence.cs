/*
 * Reads data from the device behind a linked DTM. It opens an FDT 1.2 connection through the
 * parent's channel, sends one transaction per request, then disconnects. Each step goes through
 * Request, which blocks on one shared AutoResetEvent until OnResponse stores the answer, so steps
 * run strictly one at a time. The collected answers complete mAsyncResult, and any failure is
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using FA.Fdt1Impl.CommonUtility;
using FA.Fdt1Impl.DataTypes;
using FA.Fdt1Impl.Environment;
using FA.FdtFacilitation;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Environment.BLManagement;
using FA.FrameCommon.SequenceManagement;
using Jigfdt.Fdt100;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Reads data from the device of a linked DTM: each request's command is sent as an FDT 1.2 HART transaction
    /// through the channel the DTM is linked to, and the device's answers are returned.
    /// </summary>
    internal class GetDatafromDtmFdtSequence : CancellableFdtSequence
    {
        #region Local variables
        /// <summary>
        /// Milliseconds each request waits for its answer before Request gives up.
        /// </summary>
        private const int TIME_OUT = 30000;
        private Fdt1CommunicationEvents mCommEvents = new Fdt1CommunicationEvents();
        /// <summary>
        /// Shared by every request and reset before each send, so a signal left from an earlier
        /// answer cannot release the next wait.
        /// </summary>
        private AutoResetEvent mResponseEvent = new AutoResetEvent(false);
        private string mResponse;
        #endregion

        #region Properties
        public string BLKey { get; internal set; }

        /// <summary>
        /// Must hold at least one entry, because the first supplies the connection's address and
        /// tag.
        /// </summary>
        public List<Fdt1GetDataRequest> Requests { get; internal set; }
        #endregion

        #region C'tor
        public GetDatafromDtmFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager) : base(env, sequenceManager)
        {
        }
        #endregion

        #region Protected Methods
        protected override void DoWork()
        {
            Guid dtmSystemTag = GetDtmSystemTag(BLKey);
            // Lifecycle states are ordered, and a DTM below OpenedCommunicationObject has no
            // channel to talk through.
            if (Environment.BLManager.GetBLContextLifeCycleState(dtmSystemTag) < BLLifeCycleState.OpenedCommunicationObject)
            {
                throw new FAException(string.Format("The DTM of BLKey {0} is not linked to a communication channel", BLKey));
            }
            // Only the first parent is used; its channel provider yields the channel by the
            // parent's system tag and channel id.
            CommTopologyInfo parent = Environment.BLInstanceInfoHelper.GetParentInfo(BLKey)[0];
            Guid parentSystemTag = GetDtmSystemTag(parent.BLKey);
            IFdtCommunication communication = Environment.BLManager.GetChannelProvider(parentSystemTag).GetCommunicationChannel(parentSystemTag, parent.ChannelId) as IFdtCommunication;

            string parameters = (Environment.BLManager.GetDtm(dtmSystemTag) as IDtmParameter).GetParameters("FDT");
            // The first bus category of the DTM's device type becomes the protocol of the
            // connection.
            string protocolId = FDT.Fdt1DataTypeUtility.DeserializeFromXml<DTMParameterSchema.FDT>(parameters).DtmDeviceType.BusCategories.BusCategory[0].busCategory;
            // An address in the first request wins; otherwise the first device address derived
            // from the DTM's parameters is used.
            string address = Requests[0].Address ?? ((Environment as Fdt1ServiceProvider).FdtEventsListener.BLEvents as BLEventsListener).GetAddressInfoFromTransformer(parameters, protocolId).DeviceAddresses[0].Address;

            mCommEvents.ConnectResponseReceived += OnResponse;
            mCommEvents.TransactionResponseReceived += OnResponse;
            mCommEvents.DisconnectResponseReceived += OnResponse;
            string communicationReference = null;
            try
            {
                // An answer without a communicationReference attribute means no connection exists
                // to send transactions on.
                communicationReference = GetAttribute(Request(() => communication.ConnectRequest(mCommEvents, Guid.NewGuid().ToString(), protocolId, FdtXmlUtility.GenerateConnectRequestXml(address, Requests[0].DeviceTag))), "communicationReference");
                if (string.IsNullOrEmpty(communicationReference))
                {
                    throw new FAException(string.Format("No device answers at address {0}", address));
                }
                Fdt1GetDataResponse response = new Fdt1GetDataResponse { Commands = new Dictionary<string, string>() };
                foreach (Fdt1GetDataRequest request in Requests)
                {
                    // ResponseXml and ResponseByte are overwritten on each pass, so afterwards
                    // they hold the last answer. Commands keeps one answer per command number, so
                    // two requests for command 13 leave only the later byteArray.
                    response.ResponseXml = Request(() => communication.TransactionRequest(Guid.NewGuid().ToString(), FdtXmlUtility.GenerateTransactionRequestXml(request.CommandNumber, communicationReference, string.Empty)));
                    response.ResponseByte = GetAttribute(response.ResponseXml, "byteArray");
                    response.Commands[request.CommandNumber] = response.ResponseByte;
                }
                Request(() => communication.DisconnectRequest(Guid.NewGuid().ToString(), FdtXmlUtility.GenerateDisconnectRequestXml(communicationReference)));
                mAsyncResult.Complete(response);
            }
            catch
            {
                // The connection a failed request leaves open is closed without waiting for the answer.
                if (!string.IsNullOrEmpty(communicationReference))
                {
                    communication.DisconnectRequest(Guid.NewGuid().ToString(), FdtXmlUtility.GenerateDisconnectRequestXml(communicationReference));
                }
                throw;
            }
            finally
            {
                // Unhooked on every exit, so later channel events no longer touch this sequence's
                // response state.
                mCommEvents.ConnectResponseReceived -= OnResponse;
                mCommEvents.TransactionResponseReceived -= OnResponse;
                mCommEvents.DisconnectResponseReceived -= OnResponse;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Sends a request through the channel and waits for its answer (or the cancellation or the timeout).
        /// </summary>
        private string Request(Func<bool> sendRequest)
        {
            mResponseEvent.Reset();
            if (!sendRequest())
            {
                throw new FAException(string.Format("The channel did not take the request of BLKey {0}", BLKey));
            }
            // A true result means the sequence was cancelled or the wait timed out, and both cases
            // end with the same exception.
            if (mAsyncResult.WaitCancelTerminate(mResponseEvent, SequenceId.ToString(), id => true, TIME_OUT))
            {
                throw new AsyncOperationCancelledException("Operation cancelled or timed out");
            }
            return mResponse;
        }

        private void OnResponse(string invokeId, string response)
        {
            mResponse = response;
            mResponseEvent.Set();
        }

        private static string GetAttribute(string xml, string name)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            // Takes the first attribute of that local name in any element or namespace. A missing
            // attribute yields null, and text that is not XML makes LoadXml throw.
            XmlNode attribute = document.SelectSingleNode(string.Format("//@*[local-name()='{0}']", name));
            return attribute == null ? null : attribute.Value;
        }
        #endregion
    }
}
