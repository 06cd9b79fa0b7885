/*
 * Runs a device scan on one communication channel through an FDT 1.x DTM and completes the
 * sequence's async result with a list of FADeviceScanInfoItem. DoWork resolves the channel and
 * picks the FDT 1.2 subtopology scan or the FDT 1.2.1 channel scan, depending on whether the
 * channel implements IFdtChannelScan. It retries the request up to three times, then blocks until
 * a response handler signals completion or a cancel is reported. The response handlers run on the
 * thread raising the scan event and hand results back through shared fields (mScanResponseXml,
 * mAddressInfo, mScanItems, mIsFdt12) and two wait handles. Afterwards, responses handled as FDT
 * 1.2 are expanded with one identification sub-sequence per device, while FDT 1.2.1 items get one
 * device status query each, all reported through Progress on a 0 to 100 scale.
 */
namespace FA.Fdt1Impl.SequenceManagement
{
    #region namespace
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Windows.Automation.Peers;
    using System.Xml.Xsl;
    using System.IO;
    using Welbetor.Fa.Config.Utility;
    using FA.FdtImpl;
    using FA.FdtImpl.Environment;
    using FA.Fdt1Impl.Environment;
    using FA.FdtFacilitation;
    using FA.FrameCommon;
    using FA.FrameCommon.SequenceManagement;
    using Fdt.Dtm.Network;
    using Fdt.Dtm;
    using FDT;
    using Jigfdt.Fdt100;
    using Logging;
using FA.CommonUtil.Utility;
using Welbetor.ResourceLibrary.DTMWorks.Properties;
    #endregion

    /// <summary>
    /// Represents a sequence for performing scan.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Need this for Export Import Project")]
    internal class ScanFdtSequence : CancellableFdtSequence
    {
        /// <summary>
        /// Tag of the DTM resolved from BLKey; used to find the channel provider and the
        /// communication channel.
        /// </summary>
        private Guid mDtmSystemTag;
        /// <summary>
        /// True once a ScanRequest call returns true; checked after the wait to choose between
        /// completing and failing.
        /// </summary>
        private bool mIsScanAccepted;
        /// <summary>
        /// Written by the wait helpers and by the cancel callbacks; once true, later steps skip
        /// identification work and DoWork ends with AsyncOperationCancelledException.
        /// </summary>
        private bool mIsCancelled;
        /// <summary>
        /// Set when the channel lacks IFdtChannelScan, and also by OnScanResponseFdt12 on either
        /// path; it selects GetAdditionalIdentifications instead of GetDeviceStatus after the wait.
        /// </summary>
        private bool mIsFdt12;
        /// <summary>
        /// Channel object from the channel provider, cast to IFdtChannelScan,
        /// IFdtChannelSubTopology or IFdtCommunication as each step needs.
        /// </summary>
        private object mCommChannel;
        /// <summary>
        /// Last reported progress: 0 to 70 while the DTM scans (scaled in
        /// FdtEventsListener_ProgressEvent), then 80 to 100 while additional identifications are
        /// read.
        /// </summary>
        private int mTotalProgressPercent;
        /// <summary>
        /// Addresses read from the scan response, matched to scan items by index; each response
        /// handler makes it non-null before any code on its path reads Count.
        /// </summary>
        private List<AddressInfo> mAddressInfo;
        /// <summary>
        /// Result list handed to mAsyncResult.Complete; filled by OnScanResponseFdt121 or by
        /// GetAdditionalIdentifications.
        /// </summary>
        private List<FADeviceScanInfoItem> mScanItems;
        /// <summary>
        /// Manual-reset event set by every progress report and by the response handlers; the waiter
        /// resets it, so a wait times out only after mScanTimeOut with no signal.
        /// </summary>
        private ManualResetEvent ScanProgressEvent;
        /// <summary>
        /// Auto-reset event set only by the response handlers; a WaitOne(0) that finds it signaled
        /// also clears it, so each signal is consumed once.
        /// </summary>
        private AutoResetEvent ScanCompleteEvent;
        /// <summary>
        /// Raw response text kept for GetAdditionalIdentifications on the FDT 1.2 route.
        /// </summary>
        private string mScanResponseXml;
        private Guid mGetIdentificationSequenceId;
        /// <summary>
        /// A fresh GUID for each per-device identification wait; CancelOperation(Guid) raises the
        /// cancel flag only for the current ID.
        /// </summary>
        private Guid mGetIdentificationTransId;
        /// <summary>
        /// Milliseconds, read from the ScanTimeOut config key; bounds each wait for progress, for a
        /// response or for one device's identification.
        /// </summary>
        private int mScanTimeOut;
        private static readonly string STR_CANCELLING = Resources.IDS_SCAN_PROGRESS_CANCEL;
        private static readonly string STR_UPDATE_ADDRESS = Resources.IDS_SCAN_PROGRESS_UPDATE_ADDR_INFO;
        private static readonly string STR_GET_ADD_INFO = Resources.IDS_SCAN_PROGRESS_GET_ADD_INFO;

        /// <summary>
        /// Gets or sets the key for getting a DTM for a scan session..
        /// </summary>
        /// <value>The key for getting a DTM for a scan session.</value>
        public string BLKey { get; internal set; }

        /// <summary>
        /// Gets or sets the channel ID of the channel used for scanning.
        /// </summary>
        /// <value>The channel ID of the channel used for scanning.</value>
        public string ChannelId { get; internal set; }

        /// <summary>
        /// Gets or sets the callback that receives the scan progress.
        /// </summary>
        /// <value>The callback that receives the scan progress.</value>
        public FAProgressCallback Progress { get; internal set; }

        /// <summary>
        /// Gets or sets the protocol ID of the channel used for scanning.
        /// </summary>
        /// <value>The protocol ID of the channel used for scanning.</value>
        public string ProtocolId { get; internal set; }

        /// <summary>
        /// Gets or sets the DtmScanRequestTimeout
        /// </summary>
        /// <value>The DtmScanRequestTimeout</value>
        public int DtmScanRequestTimeout { get; internal set; }

        /// <summary>
        /// Gets or sets the flag that specifies whether get identification is required for all devices during scan.
        /// </summary>
        /// <value>The get identification enabled state.</value>
        public bool IsGetDetails { get; internal set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanFdtSequence" /> class.
        /// </summary>
        /// <param name="env">The environment the sequence will perform within.</param>
        /// <param name="sequenceManager">The sequence manager.</param>
        public ScanFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
            mIsScanAccepted = false;
            mIsCancelled = false;
            mIsFdt12 = false;
            ScanProgressEvent = new ManualResetEvent(false);
            ScanCompleteEvent = new AutoResetEvent(false);
            mTotalProgressPercent = 0;
            // ScanTimeOut must be present in config as an integer; Int32.Parse throws on an empty
            // or non-numeric value, so construction fails.
            mScanTimeOut = Int32.Parse(ConfigUtility.GetInstance().CommonConfigUtility.GetValueFromKey("ScanTimeOut", ""));
            // Identification details are requested by default; the internal setter can clear this
            // before the sequence starts.
            IsGetDetails = true;
        }

        /// <summary>
        /// Performs the work for performing scan.
        /// </summary>
        protected override void DoWork()
        {
            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Executing Scan Request. ChannelID {0} BLKey: {1}", ChannelId, BLKey), "FdtImpl.SequenceManagement.ScanFdtSequence", "DoWork()");
            IFdtChannelScan fdtChannelScan = null;
            int retryCount = 0;
            var scanRequestXml = string.Empty;

            try
            {
                // From here to the end, any failure is caught below, logged and passed to
                // mAsyncResult.HandleException.
                mDtmSystemTag = GetDtmSystemTag(BLKey);
                Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("mDtmSystemTag:{0}", mDtmSystemTag), "FdtImpl.SequenceManagement.ScanFdtSequence", "DoWork()");
                
                mCommChannel = Environment.BLManager.GetChannelProvider(mDtmSystemTag).GetCommunicationChannel(mDtmSystemTag, ChannelId);
                // The sequence ID serves as the invoke ID passed to ScanRequest and to the cancel
                // callback.
                var invokeId = SequenceId.ToString();
                // Subscribing before the request means DTM progress raised during the request
                // already sets ScanProgressEvent for the wait below.
                RegisterProgressEvent();
                
                // A channel without IFdtChannelScan is treated as FDT 1.2 and scanned through
                // IFdtChannelSubTopology.
                fdtChannelScan = mCommChannel as IFdtChannelScan;

                // Delay call to DTM.ScanRequest Method by an additional DtmScanRequestTimeout 
                // if CommProtocol BusOpsInLOADInterval is not idle. 
                var busOpIntervalTimeout = 2000;
                // The delay is at least 2000 ms: a DtmScanRequestTimeout of 5000 gives 5000, while
                // one of 1000 leaves 2000.
                if (busOpIntervalTimeout < DtmScanRequestTimeout)
                {
                    busOpIntervalTimeout = DtmScanRequestTimeout;
                }

                if (fdtChannelScan == null)
                {
                    mIsFdt12 = true;
                    ((Fdt1ServiceProvider)Environment).FdtEventsListener.ScanResponseReceivedFromIDtmEvent += new ScanResponseReceivedEventHandler(OnScanResponseFdt12);
                    
                    Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Will use IFdtChannelSubtopology (1.2)"), "SequenceManagement.ScanFdtSequence", "DoWork()");
                    // Up to three attempts, each preceded by the delay, so even a first-try
                    // success waits once; three refusals at the 2000 ms floor cost 6000 ms.
                    while (!mIsScanAccepted && retryCount < 3)
                    {
                        Thread.Sleep(busOpIntervalTimeout);
                        // A channel that implements neither interface yields null here, and the
                        // resulting NullReferenceException ends the sequence through the catch
                        // below.
                        mIsScanAccepted = (mCommChannel as IFdtChannelSubTopology).ScanRequest(invokeId);
                        if (mIsScanAccepted)
                        {
                            break;
                        }
                        retryCount++;
                        Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("ScanRequest failed. Retrying - {0}", retryCount), "SequenceManagement.ScanFdtSequence", "DoWork()");
                    }
                    // Unlike the FDT 1.2.1 branch, a refused request is not thrown here; the check
                    // after the wait reports it.
                    if (mIsScanAccepted)
                    {
                        // CancelOperation(string) is the cancel callback; it only raises
                        // mIsCancelled and sends nothing to the DTM.
                        WaitForCancelCompletion(invokeId, CancelOperation);
                    }

                }                
                else
                {
                    ((Fdt1ServiceProvider)Environment).FdtEventsListener.ScanResponseReceivedFromIDtmScanEvent += new ScanResponseReceivedEventHandler(OnScanResponseFdt121);
                    ((Fdt1ServiceProvider)Environment).FdtEventsListener.ScanResponseReceivedFromIDtmEvent += new ScanResponseReceivedEventHandler(OnScanResponseFdt12);
                    // Make the schema field as an optional parameter for scan request in DTM:CR_DTM-0600
                    Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Will use IFdtChannelScan (1.2.1)"), "SequenceManagement.ScanFdtSequence", "DoWork()");
                    // Both response handlers were subscribed because a DTM on this path may answer
                    // through either event; UnregisterEvents removes both in finally. The request
                    // asks for an address scan of the bus category named by ProtocolId.
                    var driverScanRequest = new FDTTopologyScanRequestSchema.FDT { ScanMode = new FDTTopologyScanRequestSchema.ScanMode { scanMode = FDTTopologyScanRequestSchema.ScanModeScanMode.address, busCategory = ProtocolId } };

                    scanRequestXml = Fdt1DataTypeUtility.SerializeToXml(driverScanRequest);
                    Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Serialized Request XML: {0}", scanRequestXml), "SequenceManagement.ScanFdtSequence", "DoWork()");
                    // Here the delay follows each refusal, so a first-try success does not wait;
                    // three refusals wait three times.
                    while (!mIsScanAccepted && retryCount < 3)
                    {
                        mIsScanAccepted = fdtChannelScan.ScanRequest(invokeId, scanRequestXml);
                        if (mIsScanAccepted == true)
                        {
                            break;
                        }
                        retryCount++;
                        Thread.Sleep(busOpIntervalTimeout);
                        Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("ScanRequest failed. Retrying - {0}", retryCount), "SequenceManagement.ScanFdtSequence", "DoWork()");
                    }

                    if (mIsScanAccepted)
                    {
                        // The channel's CancelAction is passed as the callback used to cancel this
                        // scan by its invoke ID.
                        WaitForCancelCompletion(invokeId, fdtChannelScan.CancelAction);
                    }
                    else
                    {
                        Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Scan Request not accepted: {0}", mIsScanAccepted), "SequenceManagement.ScanFdtSequence", "DoWork()");
                        // A refused FDT 1.2.1 request fails at once; the catch logs it and passes
                        // it to mAsyncResult.
                        throw new Exception("Operation failed in DTM");
                    }
                }

                //LOGMM-0030.  This maybe hit if result is returned right away without traveling
                //to DTM's thread.  The wait is only done for FDT 1.2 scans.
                if (mIsCancelled && mIsScanAccepted && fdtChannelScan == null)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Action, "wait only if its fdt 1.2", "SequenceManagement.ScanFdtSequence", "DoWork()");
                    // WaitForCancelCompletion returns on cancel without consuming
                    // ScanCompleteEvent, so this loop waits for the response to arrive; it stops
                    // once no progress or response signal comes within mScanTimeOut.
                    while (!ScanCompleteEvent.WaitOne(0))
                    {
                        if (!ScanProgressEvent.WaitOne(mScanTimeOut))
                        {
                            break;
                        }
                    }
                }
                
                //AutoDetection
                if (mIsFdt12 && mIsScanAccepted && !mIsCancelled)
                {
                    // Responses handled as FDT 1.2 carry only the device list, so each device is
                    // identified through its own sub-sequence.
                    mScanItems = GetAdditionalIdentifications(mScanResponseXml);
                }
                mAsyncResult.CheckCancellation();                

                if (!mIsFdt12 && mIsScanAccepted && !mIsCancelled)
                {
                    // FDT 1.2.1 items already hold identification read from the response; only
                    // their device status is queried.
                    GetDeviceStatus(mScanItems);
                }

                // Checked after the identification steps, which were skipped because
                // mIsScanAccepted was false.
                if (!mIsScanAccepted)
                {
                    throw new Exception("Operation failed in DTM");
                }

                if (mIsCancelled)
                {
                    throw new AsyncOperationCancelledException("Operation cancelled");
                }

                mAsyncResult.Complete(mScanItems);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(
                        InternalLogCategory.Error,
                        String.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source, ex.TargetSite, ex.Message),
                        "FdtImpl.SequenceManagement.ScanFdtSequence", "DoWork()");
                // Cancellation also ends here, as AsyncOperationCancelledException, alongside DTM
                // and parsing failures.
                mAsyncResult.HandleException(ex);
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.Action, "Scan Request Completed", "FdtImpl.SequenceManagement.ScanFdtSequence", "DoWork()");
                // Handlers are removed on every exit, so later responses or progress events no
                // longer reach this sequence.
                UnregisterEvents();
                UnregisterProgressEvent();
            }            
        }

        /// <summary>
        /// Cancel callback for the per-device identification waits; a cancel that carries an
        /// earlier transaction ID is ignored.
        /// </summary>
        private void CancelOperation(Guid id)
        {
            if (id == mGetIdentificationTransId)
            {
                mIsCancelled = true;
            }
        }

        /// <summary>
        /// Cancel callback for the FDT 1.2 scan wait; it raises the flag and returns true.
        /// </summary>
        private bool CancelOperation(string invokeId)
        {
            mIsCancelled = true;
            return mIsCancelled;
        }

        /// <summary>
        /// Blocks until a response handler signals ScanCompleteEvent or a cancel is reported. Each
        /// pass waits on ScanProgressEvent for up to mScanTimeOut, so any progress report starts a
        /// new pass instead of ending the wait; the WaitOne(0) check consumes the completion
        /// signal.
        /// </summary>
        private void WaitForCancelCompletion(string invokeId, CancellableAsyncResult.CancelAsyncOpWithIdAsStringDelegate callback)
        {
            //LOGMM-0009  Wait for a scan response, cancel, or time-out in progress dialog. 
            do
            {
                Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Waiting for scan response, cancel or timeout"), "SequenceManagement.ScanFdtSequence", "WaitForCancelCompletion()");
                // The value returned by WaitCancelTerminate becomes the cancel flag; callback is
                // what it is given to cancel the operation identified by invokeId.
                mIsCancelled = mAsyncResult.WaitCancelTerminate(ScanProgressEvent, invokeId, callback, mScanTimeOut);
                Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("mIsCancelled: {0}", mIsCancelled), "SequenceManagement.ScanFdtSequence", "WaitForCancelCompletion()");
                // Reset so that the next pass waits for a fresh progress or response signal
                // instead of returning at once.
                ScanProgressEvent.Reset();
                if (mIsCancelled)
                {
                    // Returning here leaves ScanCompleteEvent unconsumed for the wait loop in
                    // DoWork.
                    return;
                }
            } while (!ScanCompleteEvent.WaitOne(0));
        }

        /// <summary>
        /// Handles a response as FDT 1.2: keeps the raw XML for GetAdditionalIdentifications, reads
        /// the device addresses and wakes the waiters. It is called by the scan event, and also
        /// directly from OnScanResponseFdt121 when building FDT 1.2.1 items fails.
        /// </summary>
        private void OnScanResponseFdt12(string invokeId, string response)
        {
            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Scan Response Received: {0}, Invoke ID: {1}", response, invokeId), "SequenceManagement.ScanFdtSequence", "OnScanResponse()");
            mScanResponseXml = response;
            // Cleared so that addresses from an earlier attempt, such as a failed FDT 1.2.1 parse,
            // are not mixed in.
            mAddressInfo = null;
            mIsFdt12 = true;

            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Scan Response is FDT 1.2"), "SequenceManagement.ScanFdtSequence", "OnScanResponse()");
            try
            {
                // Each bus category the channel supports is tried in turn; the first one that
                // yields at least one address stays in ProtocolId, and if none does, ProtocolId
                // ends as the last one tried.
                string busCategoryXml = (mCommChannel as IFdtCommunication).GetSupportedProtocols();
                List<string> busCategoryIds = GetSupportedProtocols(busCategoryXml);
                foreach(string busCategoryId in busCategoryIds)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Using ProtocolID: {0} to get AddressInfo", ProtocolId), "SequenceManagement.ScanFdtSequence", "OnScanResponse()");
                    // ProtocolId is overwritten here and later reused by the identification and
                    // status requests.
                    ProtocolId = busCategoryId;
                    // A category that is not a GUID makes new Guid throw; the catch below then
                    // ends the search with whatever addresses were read.
                    FA.FrameCommon.Utility.TransformerUtility.GetScanSchemaTransformer(new Guid(ProtocolId)).ReadAddressFromFdt12ScanResponse(response, out mAddressInfo);
                    if (mAddressInfo != null && mAddressInfo.Count > 0)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the waiters are still signaled below.
                Logger.LogInternalMessage(InternalLogCategory.Action, ex.Message, "SequenceManagement.ScanFdtSequence", "OnScanResponse()");
            }

            // An empty list lets later code use Count without null checks and records that no
            // addresses were read.
            if (mAddressInfo == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Action, "No Address Info Received", "SequenceManagement.ScanFdtSequence", "OnScanResponse()");
                mAddressInfo = new List<AddressInfo>();
            }

            if (mAddressInfo.Count > 0)
            {
                Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Address Info Received: {0}", mAddressInfo.FirstOrDefault().DeviceAddresses), "SequenceManagement.ScanFdtSequence", "OnScanResponse()");
                mAddressInfo.ForEach((address) => Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Address Info from scan schema transformer {0}", address.DeviceAddresses.FirstOrDefault().Address), "SequenceManagement.ScanFdtSequence", "OnScanResponse()"));
            }

            // Completion is set before progress, so a waiter woken by progress finds completion on
            // its WaitOne(0) check instead of waiting another pass.
            if (ScanCompleteEvent != null)
            {
                ScanCompleteEvent.Set();
            }
            if (ScanProgressEvent != null)
            {
                ScanProgressEvent.Set();
            }
        }

        /// <summary>
        /// Handles a response as FDT 1.2.1. It reads addresses as the FDT 1.2 handler does, builds
        /// the item list from the XSL-transformed response and pairs items with addresses by index.
        /// If building fails, it hands the same response to OnScanResponseFdt12, which then does
        /// the signaling.
        /// </summary>
        private void OnScanResponseFdt121(string invokeId, string response)
        {
            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Scan Response is FDT 1.2.1 Invoke ID:{0}, ScanResponse:{1}", invokeId, response), "SequenceManagement.ScanFdtSequence", "OnScanResponseFdt121()");
            mScanResponseXml = response;

            try
            {
                // Same bus-category search as OnScanResponseFdt12, but using the FDT 1.2.1 address
                // reader.
                string busCategoryXml = (mCommChannel as IFdtCommunication).GetSupportedProtocols();
                List<string> busCategoryIds = GetSupportedProtocols(busCategoryXml);
                foreach (string busCategoryId in busCategoryIds)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Using ProtocolID: {0} to get AddressInfo", ProtocolId), "SequenceManagement.ScanFdtSequence", "OnScanResponse()");
                    ProtocolId = busCategoryId;
                    FA.FrameCommon.Utility.TransformerUtility.GetScanSchemaTransformer(new Guid(ProtocolId)).ReadAddressFromFdt121ScanResponse(response, out mAddressInfo);
                    if (mAddressInfo != null && mAddressInfo.Count > 0)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Action, ex.Message, "SequenceManagement.ScanFdtSequence", "OnScanResponse()");
            }

            // Made non-null here because BuildFdt121Identifications appends to it when no
            // addresses were read.
            if (mAddressInfo == null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Action, "No Address Info Received", "SequenceManagement.ScanFdtSequence", "OnScanResponse()");
                mAddressInfo = new List<AddressInfo>();
            }

            if (mAddressInfo.Count > 0)
            {
                Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Address Info Received: {0}", mAddressInfo.FirstOrDefault().DeviceAddresses), "SequenceManagement.ScanFdtSequence", "OnScanResponseFdt121()");
                mAddressInfo.ForEach((address) => Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Address Info from scan schema transformer {0}", address.DeviceAddresses.FirstOrDefault().Address), "SequenceManagement.ScanFdtSequence", "OnScanResponse()"));
            }


            //Continue even if ProtocolId could not be determined.  Try anyways.  ProtocolId may be needed to determine if self transformation needed...
            var identificationHandler = CommonUtility.Fdt1IdentificationFactory.CreateFdt1IdentHandler(ProtocolId);
            mAsyncResult.CheckCancellation();

            // A scan response received on this path may still be an FDT 1.2 response.
            // If it cannot be processed as FDT 1.2.1, it is processed as FDT 1.2 instead.
            try
            {
                // Any exception, including an empty XSL result, routes the response to the FDT 1.2
                // handler. That handler resets mAddressInfo, sets mIsFdt12 so that DoWork takes
                // the additional-identification route, and signals the waiters.
                mScanItems = BuildFdt121Identifications(response, ProtocolId);
            }
            catch
            {
                Logger.LogInternalMessage(InternalLogCategory.Warning, "Error in processing scan response Xml {0} as FDT1.2.1. Will now try to process as FDT1.2", "SequenceManagement.ScanFdtSequence", "OnScanResponse()");
                OnScanResponseFdt12(invokeId, response);
                return;
            }

            Logger.LogInternalMessage(InternalLogCategory.Action, "Filling out address information", "FdtImpl.SequenceManagement.ScanFdtSequence", "OnScanResponseFdt121()");
            // Items are paired by index only when both lists have the same length: 3 items and 3
            // addresses pair 0-0, 1-1, 2-2, while 3 items and 2 addresses leave every item without
            // an address.
            for (int i = 0; i < mScanItems.Count; i++)
            {
                if (mAddressInfo != null && mAddressInfo.Count == mScanItems.Count)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Address Info: {0}", mAddressInfo[i].DeviceAddresses.FirstOrDefault().Address), "FdtImpl.SequenceManagement.ScanFdtSequence", "OnScanResponseFdt121()");
                    mScanItems[i].AddressDescription = mAddressInfo[i].DeviceAddresses.FirstOrDefault().Address;
                    mScanItems[i].AddressInfo = mAddressInfo[i];
                }
            }
            // As in the FDT 1.2 handler, completion is signaled before progress.
            if (ScanCompleteEvent != null)
            {
                ScanCompleteEvent.Set();
            }
            if (ScanProgressEvent != null)
            {
                ScanProgressEvent.Set();
            }

        }

        /// <summary>
        /// Builds scan items from an FDT 1.2 response by running one GetFdt1IdentificationSequence
        /// per child element of the root and attaching the address at the same position. Progress
        /// moves from 80 to 100 across the devices.
        /// </summary>
        private List<FADeviceScanInfoItem> GetAdditionalIdentifications(string scanResponseXml)
        {
            
            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Getting Additional Identifications: {0}", scanResponseXml), "FdtImpl.SequenceManagement.ScanFdtSequence", "GetAdditionalIdentifications()");
            // The assignment inside the call sets the running percentage to 80 before it is
            // reported.
            OnProgressEvent(STR_GET_ADD_INFO, mTotalProgressPercent = 80);
            if (string.IsNullOrEmpty(scanResponseXml))
            {
                Logger.LogInternalMessage(InternalLogCategory.Warning, "ScanResponse is empty", "FdtImpl.SequenceManagement.ScanFdtSequence", "GetAdditionalIdentifications()");
                // An empty or null response yields an empty list, so the scan completes with no
                // devices.
                return new List<FADeviceScanInfoItem>();
            }
            
            var counter = 0;
            string previousRootElement = string.Empty;
            string rootElement = string.Empty;
            // mAddressInfo must be non-null here, which OnScanResponseFdt12 ensures. Each device
            // adds an equal share of 20 points: 4 addresses give 5 each (85, 90, 95, 100), and
            // with no addresses the first device adds the full 20.
            decimal totalPercent = mAddressInfo.Count > 0 ? 20m / mAddressInfo.Count : 20m;
            decimal accumulatedPercent = 0m;
            FA.FdtImpl.IFdt1Identification identificationsHandler = null;
            List<FADeviceScanInfoItem> identificationsItems = new List<FADeviceScanInfoItem>();

            XElement sourceXDocument = CreateXElementWithCheck(scanResponseXml);
            // Descendants lists the whole tree in document order; the skip at the end of the loop
            // keeps only the root's direct children.
            List<XElement> elements = sourceXDocument.Descendants().ToList();
            for (int elementIndex = 0; elementIndex < elements.Count; elementIndex++)
            {
                mAsyncResult.CheckCancellation();
    
                // Comment nodes do not need to be processed.
                XElement identifications = elements[elementIndex];
                if (identifications.NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
    
                rootElement = identifications.Name.LocalName;
    
                // Convert to string once for each device
                var response = identifications.ToString();
                // A new handler is created only when the element name differs from the previous
                // one, ignoring case, so runs of same-named devices share one handler.
                if (!rootElement.Equals(previousRootElement, StringComparison.OrdinalIgnoreCase))
                {
                    identificationsHandler = CommonUtility.Fdt1IdentificationFactory.CreateFdt1IdentHandler(rootElement);
                }
    
                // Elements with no handler are skipped but still advance counter, which keeps
                // counter aligned with address positions.
                if (identificationsHandler != null)
                {
                    OnProgressEvent(string.Format(Resources.IDS_SCAN_PROGRESS_GET_ADD_INFO_DEVICE_WAIT, counter + 1), mTotalProgressPercent);
                    Logger.LogInternalMessage(InternalLogCategory.Info, string.Format("IsGetDetails: {0}", IsGetDetails), "FdtImpl.SequenceManagement.ScanFdtSequence", "GetIdentifications()");
                    // Create and invoke get identification sequence = the heart of getting detailed information
                    GetFdt1IdentificationSequence getIdentificationSequence = SequenceManager.CreateSequence(typeof(GetFdt1IdentificationSequence)) as GetFdt1IdentificationSequence;
    
                    getIdentificationSequence.BLKey = BLKey;
                    getIdentificationSequence.ChannelId = ChannelId;
                    getIdentificationSequence.ProtocolId = ProtocolId;
                    getIdentificationSequence.DeviceInfoXml = response;
                    getIdentificationSequence.IdentificationsHandler = identificationsHandler;
                    getIdentificationSequence.IsGetDetails = IsGetDetails;
                    mGetIdentificationSequenceId = getIdentificationSequence.SequenceId;
                    // A new transaction ID for each device means a cancel aimed at an earlier
                    // device's wait is ignored by CancelOperation(Guid).
                    mGetIdentificationTransId = Guid.NewGuid();
                    IAsyncResult asyncResult = SequenceManager.BeginSequence(getIdentificationSequence.SequenceId, null, null);
                    // Waits up to mScanTimeOut for this device; the return value is not used, only
                    // the flag set through the callback.
                    mAsyncResult.WaitCancelTerminate(asyncResult, mGetIdentificationTransId, CancelOperation, mScanTimeOut);
                    if (mIsCancelled)
                    {
                        throw new AsyncOperationCancelledException("Operation cancelled");
                    }

                    Logger.LogInternalMessage(InternalLogCategory.Action, "Filling out address information", "FdtImpl.SequenceManagement.ScanFdtSequence", "GetIdentifications()");
                    FADeviceScanInfoItem item = SequenceManager.EndSequenceWithResult(getIdentificationSequence.SequenceId) as FADeviceScanInfoItem;
    
                    // Once the accumulated share reaches 19, the next device sets it to 19: with 3
                    // addresses the steps are 6.67, 13.33 and 20, giving 86, 93 and 100, and a
                    // fourth device drops back to 99.
                    accumulatedPercent = (accumulatedPercent < 19) ? accumulatedPercent + totalPercent : 19;
                    mTotalProgressPercent = 80 + (int)accumulatedPercent;
                    OnProgressEvent(string.Format(Resources.IDS_SCAN_PROGRESS_GET_ADD_INFO_DEVICE, counter + 1), mTotalProgressPercent);
                    
                    // Addresses are matched by counter, the device's position among the root's
                    // children; devices past the end of mAddressInfo keep no address.
                    if (mAddressInfo != null && counter < mAddressInfo.Count)
                    {
                        Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Address Info: {0}", mAddressInfo[counter].DeviceAddresses.FirstOrDefault().Address), "FdtImpl.SequenceManagement.ScanFdtSequence", "GetIdentifications()");
                        item.AddressDescription = mAddressInfo[counter].DeviceAddresses.FirstOrDefault().Address;
                        item.AddressInfo = mAddressInfo[counter];
                    }
                    identificationsItems.Add(item);
                }
    
                // Skips the current element's subtree. For children A (with descendants a1 and a2)
                // and B, the list is A, a1, a2, B: index 0 becomes 2 here and 3 after the loop
                // increment, landing on B.
                elementIndex += identifications.Descendants().Count();
                counter++;
                previousRootElement = rootElement;
            }
            // The final report sets 100 however far the per-device steps reached.
            OnProgressEvent(string.Format(Resources.IDS_SCAN_PROGRESS_GET_ADD_INFO_COMPLETE), mTotalProgressPercent = 100);
            return identificationsItems;
        }
        
        #region FDT 1.2.1
        /// <summary>
        /// Turns an FDT 1.2.1 response into scan items via the protocol's XSL, reading
        /// manufacturer, tag, revision and type from each ScanIdentification, plus the address when
        /// the address search found nothing. It throws when the transform yields nothing or an
        /// expected element is missing, which the caller treats as an FDT 1.2 response.
        /// </summary>
        private List<FADeviceScanInfoItem> BuildFdt121Identifications(string scanResponseXml, string protocolId)
        {
            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("ProtocolId: {0} Transforming 1.2.1 Scan Response: {1}", protocolId, scanResponseXml), "ScanFdtSequence", " BuildFdt121Identifications");
            List<FADeviceScanInfoItem> identificationItems = new List<FADeviceScanInfoItem>();
            string transformedScanXml = GetTransformedScanXml(scanResponseXml, protocolId);
            if (string.IsNullOrEmpty(transformedScanXml))
            {
                throw new Exception("ScanResponseXml is not FDT 1.2.1:" + scanResponseXml);
            }

            // When addresses were already read they are kept; otherwise each item's IdAddress is
            // appended to mAddressInfo, so both lists keep the same length for the pairing in
            // OnScanResponseFdt121.
            bool isNodeDetectionNeeded = (mAddressInfo != null && mAddressInfo.Count > 0);

            try
            {
                XmlDocument xmlScanResponse = new XmlDocument();
                xmlScanResponse.LoadXml(transformedScanXml);
                // A missing ScanIdentifications element makes this line throw, and the catch below
                // rethrows.
                XmlAttribute resultStatus = (XmlAttribute)xmlScanResponse.SelectSingleNode("//*[local-name()='ScanIdentifications']").Attributes.GetNamedItem("resultState");
                // A response reporting ERROR yields no items and does not fall back to FDT 1.2.
                if(resultStatus != null && resultStatus.Value != null && resultStatus.Value.Equals("ERROR", StringComparison.OrdinalIgnoreCase))
                {
                    Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Result State of Scan response is Error: {0}", resultStatus.Value), "ScanFdtSequence", " BuildFdt121Identifications");
                    return identificationItems;
                }
                XmlNodeList scanItems = xmlScanResponse.SelectNodes("//*[local-name()='ScanIdentification']");
                XmlNamespaceManager namespaceManager = new XmlNamespaceManager(xmlScanResponse.NameTable);
                namespaceManager.AddNamespace("def", "x-schema:DTMScanIdentSchema.xml");
                namespaceManager.AddNamespace("ident", "x-schema:DTMIdentSchema.xml");
                namespaceManager.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
                foreach (XmlNode scanItemNode in scanItems)
                {
                    FADeviceScanInfoItem scanInfoItem = new FADeviceScanInfoItem();
                    scanInfoItem.BusProtocol = new Guid(protocolId);

                    XmlNode manufacturerNode = scanItemNode.SelectSingleNode(".//*[local-name()='IdManufacturer']");
                    // GetNamedItem matches the qualified attribute name, so the attribute must
                    // carry the ident prefix; a missing IdManufacturer element throws through the
                    // null node.
                    XmlAttribute manufacturerId = (XmlAttribute)manufacturerNode.Attributes.GetNamedItem("ident:value");
                    if (manufacturerId != null)
                    {
                        Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Manufacturer Id from transformed XML: {0}", manufacturerId.Value), "ScanFdtSequence", " BuildFdt121Identifications");
                        int parsedManufacturerId = 0;
                        // A numeric value becomes ManufacturerId and anything else becomes
                        // ManufacturerName: "26" sets the ID, while "VendorX" sets the name;
                        // FillOutEmptyVMR then looks up the other field.
                        bool result = Int32.TryParse(manufacturerId.Value, out parsedManufacturerId);
                        if (result == false)
                        {
                            scanInfoItem.ManufacturerName = manufacturerId.Value;
                        }
                        else
                        {
                            scanInfoItem.ManufacturerId = parsedManufacturerId.ToString();
                        }
                    }

                    XmlNode idTagNode = scanItemNode.SelectSingleNode(".//*[local-name()='IdDeviceTag']");
                    XmlAttribute deviceTag = (XmlAttribute)idTagNode.Attributes.GetNamedItem("ident:value");
                    if (deviceTag != null)
                    {
                        Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Device Tag from transformed XML: {0}", deviceTag.Value), "ScanFdtSequence", " BuildFdt121Identifications");
                        scanInfoItem.DeviceTag = deviceTag.Value;
                    }

                    XmlNode softwareRevisionNode = scanItemNode.SelectSingleNode(".//*[local-name()='IdSoftwareRevision']");
                    XmlAttribute deviceRevision = (XmlAttribute)softwareRevisionNode.Attributes.GetNamedItem("ident:value");
                    if (deviceRevision != null)
                    {
                        Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Device Revision from transformed XML: {0}", deviceRevision.Value), "ScanFdtSequence", " BuildFdt121Identifications");
                        scanInfoItem.HardwareRevision = deviceRevision.Value;
                    }

                    XmlNode idDeviceTypeNode = scanItemNode.SelectSingleNode(".//*[local-name()='IdTypeID']");
                    XmlAttribute deviceType = (XmlAttribute)idDeviceTypeNode.Attributes.GetNamedItem("ident:value");
                    if (deviceType != null)
                    {
                        Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Device ID from transformed XML: {0}", deviceType.Value), "ScanFdtSequence", " BuildFdt121Identifications");
                        scanInfoItem.Model = deviceType.Value;
                    }

                    if (!isNodeDetectionNeeded)
                    {
                        XmlNode deviceAddressNode = scanItemNode.SelectSingleNode(".//*[local-name()='IdAddress']");
                        XmlAttribute deviceAddress = (XmlAttribute)deviceAddressNode.Attributes.GetNamedItem("ident:value");
                        if (deviceAddress != null)
                        {
                            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Device Address from transformed XML: {0}", deviceAddress.Value), "ScanFdtSequence", " BuildFdt121Identifications");
                            int intAddress = 0;
                            // A non-numeric address parses to 0 and is still recorded.
                            int.TryParse(deviceAddress.Value, out intAddress);
                            // Only last node is returned as the address; channel info will be input by the user if local architecture.
                            // The remainder of scanned addresses will be ignored.
                            DeviceAddress<FAUnknownDeviceAddress> nodeAddress = new DeviceAddress<FAUnknownDeviceAddress>(0, new FAUnknownDeviceAddress(string.Empty, intAddress));
                            // Builds a single-entry address that holds only the parsed node
                            // number.
                            AddressInfo addressInfo = new AddressInfo()
                            {
                                DeviceAddresses = new Fdt.FdtList<DeviceAddress>(nodeAddress)
                            };
                            // mAddressInfo is non-null here because OnScanResponseFdt121 makes it
                            // so before calling this method.
                            mAddressInfo.Add(addressInfo);
                        }
                    }

                    FillOutEmptyVMR(scanInfoItem, protocolId);
                    identificationItems.Add(scanInfoItem);
                }
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Unable to Parse Scan Response: {0}", ex), "ScanFdtSequence", " BuildFdt121Identifications");
                // Rethrown after logging so that OnScanResponseFdt121 falls back to FDT 1.2
                // handling.
                throw;
            }

            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Transformed Scan Item Count: {0}", identificationItems.Count), "ScanFdtSequence", " BuildFdt121Identifications");
            return identificationItems;
        }

        /// <summary>
        /// Queries the status of each FDT 1.2.1 scan item through its own
        /// GetFdt1IdentificationSequence, addressed by the item's tag and first device address, and
        /// copies only DeviceStatus back. Progress moves up from 90 by an integer share of 10 per
        /// item.
        /// </summary>
        private void GetDeviceStatus(List<FADeviceScanInfoItem> scanItems)
        {
            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Protocol ID: {0}", ProtocolId), "ScanFdtSequence", "GetDeviceStatus()");
            // With no handler for the current ProtocolId, no statuses are queried and the items
            // keep whatever DeviceStatus they had.
            var identificationHandler = CommonUtility.Fdt1IdentificationFactory.CreateFdt1IdentHandler(ProtocolId);

            if(identificationHandler != null)
            {
                // Uses integer division: 3 items give 3 each (93, 96, 99), 4 items give 2 each (92
                // to 98), and more than 10 give 0, so progress stays at 90. The 10 for an empty
                // list is never reported because the loop does not run.
                int progressPercent = scanItems.Count == 0 ? 10 : 10 / scanItems.Count;
                for (int itemIndex = 0; itemIndex < scanItems.Count; itemIndex++)
                {
                    OnProgressEvent(Resources.IDS_SCAN_PROGRESS_GET_STATUS, 90 + progressPercent * (itemIndex + 1));
                    try
                    {

                        GetFdt1IdentificationSequence getIdentificationSequence = SequenceManager.CreateSequence(typeof(GetFdt1IdentificationSequence)) as GetFdt1IdentificationSequence;
                        getIdentificationSequence.BLKey = BLKey;
                        getIdentificationSequence.ChannelId = ChannelId;
                        getIdentificationSequence.ProtocolId = ProtocolId;
                        // The device info passed is only an attribute-style string holding the
                        // tag.
                        getIdentificationSequence.DeviceInfoXml = string.Format("FDT121Tag=\"{0}\"", scanItems[itemIndex].DeviceTag);
                        getIdentificationSequence.IdentificationsHandler = identificationHandler;
                        // An item without AddressInfo throws here; the general catch below logs
                        // it, and the loop moves on to the next item.
                        getIdentificationSequence.Address = scanItems[itemIndex].AddressInfo.DeviceAddresses.FirstOrDefault().Address;
                        IAsyncResult asyncResult = SequenceManager.BeginSequence(getIdentificationSequence.SequenceId, null, null);
                        mGetIdentificationTransId = Guid.NewGuid();
                        mAsyncResult.WaitCancelTerminate(asyncResult, mGetIdentificationTransId, CancelOperation, mScanTimeOut);
                        if (mIsCancelled)
                        {
                            throw new AsyncOperationCancelledException("Operation cancelled");
                        }
                        FADeviceScanInfoItem response = SequenceManager.EndSequenceWithResult(getIdentificationSequence.SequenceId) as FADeviceScanInfoItem;
                        Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Device Status: {0} for Device Tag {1}", response.DeviceStatus, scanItems[itemIndex].DeviceTag), "ScanFdtSequence", "GetDeviceStatus()");
                        scanItems[itemIndex].DeviceStatus = response.DeviceStatus;

                    }
                    catch (AsyncOperationCancelledException)
                    {
                        // Cancellation aborts the whole loop, whereas any other failure only skips
                        // this item's status.
                        throw;
                    }
                    catch (Exception)
                    {
                        Logger.LogInternalMessage(InternalLogCategory.Warning, string.Format("Failed to get Device Status. Protocol ID: {0}", ProtocolId), "ScanFdtSequence", "GetDeviceStatus()");
                    }
                    Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Getting Device Status for FDT 1.2.1 scan items complete"), "ScanFdtSequence", "GetDeviceStatus()");
                }
            }
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// Forwards the frame's DTM progress to FdtEventsListener_ProgressEvent. If the listener is
        /// missing or is not IFdt1ProgressEvents, the error is logged and the scan runs without DTM
        /// progress.
        /// </summary>
        private void RegisterProgressEvent()
        {
            try
            {
                (((Fdt1ServiceProvider)Environment).FdtEventsListener.FrameEvents.FrameUiEventsListener as IFdt1ProgressEvents).ProgressEvent += new ProgressEventHandler(FdtEventsListener_ProgressEvent);
            }
            catch (Exception e)
            {
                Logger.LogInternalMessage(
                        InternalLogCategory.Error,
                         String.Format("{0} on {1}:{2} -- {3}", e.GetType().Name, e.Source, e.TargetSite, e.Message),
                        "FdtImpl.SequenceManagement.ScanFdtSequence", "RegisterProgressEvent()");
            }
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates to the same method on the same
        /// instance compare equal.
        /// </summary>
        private void UnregisterProgressEvent()
        {
            try
            {
                (((Fdt1ServiceProvider)Environment).FdtEventsListener.FrameEvents.FrameUiEventsListener as IFdt1ProgressEvents).ProgressEvent -= new ProgressEventHandler(FdtEventsListener_ProgressEvent);
            }
            catch (Exception e)
            {
                Logger.LogInternalMessage(
                        InternalLogCategory.Error,
                         String.Format("{0} on {1}:{2} -- {3}", e.GetType().Name, e.Source, e.TargetSite, e.Message),
                        "FdtImpl.SequenceManagement.ScanFdtSequence", "RegisterProgressEvent()");

            }
        }

        /// <summary>
        /// Removes both scan-response handlers; separate try blocks keep a failure on one from
        /// skipping the other.
        /// </summary>
        private void UnregisterEvents()
        {
            try
            {
                ((Fdt1ServiceProvider)Environment).FdtEventsListener.ScanResponseReceivedFromIDtmEvent -= new ScanResponseReceivedEventHandler(OnScanResponseFdt12);
            }
            catch { }
            try
            {
                ((Fdt1ServiceProvider)Environment).FdtEventsListener.ScanResponseReceivedFromIDtmScanEvent -= new ScanResponseReceivedEventHandler(OnScanResponseFdt121);
            }
            catch { }
        }

        /// <summary>
        /// While scanning, DTM percentages are scaled to 70 percent: 50 reports 35 and 100 reports
        /// 70. After a cancel, the DTM's own percentage is passed through unchanged.
        /// </summary>
        private void FdtEventsListener_ProgressEvent(String systemTag, String title, Int16 percent, Boolean show)
        {
            // IUDTM-0138: Proper procession of messages when cancelling scan is done 
            if (mIsCancelled)
            {
                mTotalProgressPercent = percent;
            }
            else
            {
                mTotalProgressPercent = percent * 7 / 10;
            }
            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("OnProgressEvent Received from systemTag: {0}, Percent: {1}", systemTag, mTotalProgressPercent), "ScanFdtSequence", " FdtEventsListener_ProgressEvent");
            OnProgressEvent(title, mTotalProgressPercent);
        }

        /// <summary>
        /// Every progress report, including this class's own, sets ScanProgressEvent, so it also
        /// starts a fresh timeout in the wait loops.
        /// </summary>
        private void OnProgressEvent(string message, int percent)
        {
            ScanProgressEvent.Set();
            FAProgressInfo progressInfo = new FAProgressInfo(percent, SequenceId);
            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Progress. ChannelID {0}", ChannelId), "ScanFdtSequence", " OnProgressEvent");
            if(mIsCancelled)
            {
                // While cancelling, the message is prefixed with the cancelling text, ahead of the
                // channel ID and title.
                progressInfo.Message = $"{STR_CANCELLING} {ChannelId} : {message}...";
            }
            else
            {
                progressInfo.Message = $"{ChannelId} : {message}...";
            }
            
            if(Progress != null)
            {
                // BeginInvoke runs the callback asynchronously with mScanItems as the state
                // object, so this thread does not wait for the callback.
                Progress.BeginInvoke(progressInfo, null, mScanItems);
            }
        }

        /// <summary>
        /// Returns the root of the parsed document; empty input and parse failures both throw, the
        /// latter with the parser's exception as the inner exception.
        /// </summary>
        private XElement CreateXElementWithCheck(string xmlDocument)
        {
            if (string.IsNullOrEmpty(xmlDocument))
            {
                throw new Exception("XmlDocument is invalid.");
            }

            try
            {
                return XDocument.Parse(xmlDocument).Root;
            }
            catch (Exception e)
            {
                throw new Exception("The provided xml document could not be parsed.", e);
            }
        }

        /// <summary>
        /// Collects the busCategory attribute of every BusCategory element in the channel's
        /// protocol list. Any failure, such as invalid XML or an element without the attribute, is
        /// logged and returns the IDs gathered before it, possibly none.
        /// </summary>
        private List<string> GetSupportedProtocols( string busCategoryXml )
        {
            Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Getting supported protocols from the given busCategoryXml: {0}", busCategoryXml), "FdtImpl.SequenceManagement.ScanFdtSequence", "GetSupportedProtocols()");
            List<string> busCategoryIds = new List<string>();
            try
            {
                XmlDocument busCategoryDoc = new XmlDocument();
                busCategoryDoc.LoadXml(busCategoryXml);
                XmlNodeList busCategoryList = busCategoryDoc.SelectNodes("//*[local-name()='BusCategory']");

                foreach(XmlNode busCategory in busCategoryList)
                {
                    XmlAttribute busCategoryId = ( XmlAttribute )busCategory.Attributes.GetNamedItem("busCategory");
                    busCategoryIds.Add(busCategoryId.Value);
                }
            }
            catch
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("Unable to get supported protocols from the busCatgoryXml: {0}", busCategoryXml), "FdtImpl.SequenceManagement.ScanFdtSequence", "GetSupportedProtocols()");
            }

            return busCategoryIds;
        }

        /// <summary>
        /// Applies the protocol's XSL to the raw response. Any failure, such as a missing XSL file,
        /// a bad stylesheet or invalid response XML, is logged and returns an empty string, which
        /// BuildFdt121Identifications treats as not FDT 1.2.1.
        /// </summary>
        private string GetTransformedScanXml( string scanResponseXml, string protocolId )
        {
            string transformedXml = string.Empty;
            try
            {
                var transformer = new XslCompiledTransform();
                string xslPath = GetXslPath( protocolId );
                Logger.LogInternalMessage( InternalLogCategory.Action, string.Format( "XSL Path: {0}", xslPath ), "FdtImpl.SequenceManagement.ScanFdtSequence", " GetTransformedScanXml" );
                transformer.Load( xslPath );
                StringWriter transformedScanXml = new StringWriter();
                XmlDocument scanIdentToTransform = new XmlDocument();
                scanIdentToTransform.LoadXml( scanResponseXml );
                transformer.Transform( scanIdentToTransform, null, transformedScanXml );
                transformedXml = transformedScanXml.ToString();
            }
            catch( Exception ex )
            {
                Logger.LogInternalMessage( InternalLogCategory.Error, string.Format( "Unable to transform Scan Ident: {0}", ex ), "FdtImpl.SequenceManagement.ScanFdtSequence", " GetTransformedScanXml" );
            }
            Logger.LogInternalMessage( InternalLogCategory.Action, string.Format( "Transformed Scan Xml: {0}", transformedXml ), "FdtImpl.SequenceManagement.ScanFdtSequence", " GetTransformedScanXml" );
            return transformedXml;
        }

        /// <summary>
        /// Looks up the XSL file name under the config key XSL_ plus the upper-cased protocol ID.
        /// Without one, it searches the protocol's folder under XMLSchemas\FDT and keeps the last
        /// .xsl file listed. A missing folder throws, and finding no match leaves an empty path
        /// that fails to load in the caller.
        /// </summary>
        private string GetXslPath( string protocolId )
        {
            string xslPath = string.Empty;
            string xslFileName = ConfigUtility.GetInstance().CommonConfigUtility.GetValueFromKey( "XSL_" + protocolId.ToUpper(), "" );
            if( string.IsNullOrEmpty( xslFileName ) )
            {
                string xslDirectory = PathUtility.GetDtmWorksAppDataPath() + "\\XMLSchemas\\FDT\\" + protocolId;
                string[] xslFiles = Directory.GetFiles( xslDirectory );
                foreach( string xslFile in xslFiles )
                {
                    if( xslFile.ToUpper().EndsWith( ".XSL" ) )
                    {
                        Logger.LogInternalMessage( InternalLogCategory.Action, string.Format( "XSL File found: {0}", xslFile ), "FdtImpl.SequenceManagement.ScanFdtSequence", " GetXslPath" );
                        xslPath = xslFile;
                    }
                }
            }
            else
            {
                xslPath = Path.Combine(PathUtility.GetDtmWorksAppDataPath(), "XMLSchemas", "FDT", xslFileName);
                Logger.LogInternalMessage( InternalLogCategory.Action, string.Format( "XSL File Name found in config: {0}", xslPath ), "FdtImpl.SequenceManagement.ScanFdtSequence", " GetXslPath" );
            }
            return xslPath;
        }

        /// <summary>
        /// Completes the manufacturer fields from the vendor lookup: a name present gives the
        /// vendor ID, which replaces any existing ID, and otherwise a numeric ID gives the name.
        /// Lookup or parse failures are logged and leave the item as it is.
        /// </summary>
        private void FillOutEmptyVMR(FADeviceScanInfoItem identItem, string protocolId)
        {
            int parsedManufacturerId = 0;
            Guid protoId = new Guid(protocolId);
            try
            {
                if (!string.IsNullOrEmpty(identItem.ManufacturerName))
                {
                    identItem.ManufacturerId = VMRUtility.GetVendorID(protoId, identItem.ManufacturerName).ToString();
                }
                else if (!string.IsNullOrEmpty(identItem.ManufacturerId))
                {
                    // A non-numeric ID parses to 0 and is looked up as 0.
                    Int32.TryParse(identItem.ManufacturerId, out parsedManufacturerId);
                    identItem.ManufacturerName = VMRUtility.GetVendorName(protoId, parsedManufacturerId);
                    Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Manufacturer Name from VMR Utility: {0}", identItem.ManufacturerName), "FdtImpl.SequenceManagement.ScanFdtSequence", "FillOutEmptyVMR");
                }
            }
            catch
            {
                Logger.LogInternalMessage(InternalLogCategory.Action, string.Format("Vendor Id: {0}, Vendor Name: {1} were not parsed", parsedManufacturerId, identItem.ManufacturerName), "FdtImpl.SequenceManagement.ScanFdtSequence", "FillOutEmptyVMR");
            }
        }
        #endregion PrivateMethods
    }
}
