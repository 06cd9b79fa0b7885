/*
 * Offers network scan and device status update as asynchronous Begin, Cancel and End methods built
 * on sequences run by the sequence manager from the base handler. Each Begin method creates a
 * sequence of the needed type, fills in its inputs, and starts it with isWorkerThread false
 * together with the caller's callback and state. The returned IAsyncResult is later cast to
 * AsyncResult, whose Id names the sequence to cancel or finish. End methods cast the sequence
 * result to the expected type, so a result of another type comes back as null. Cancel and End log
 * start, errors and end, and rethrow any exception unchanged.
 */
using FA.Fdt1Impl.SequenceManagement;
using FA.FdtImpl;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;
using Logging;
using System;
using System.Collections.Generic;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Two parallel method sets serve the two scan interfaces. The second set differs only in
    /// passing the get-details flag to the sequence. Status update is a third pair that runs an
    /// identification sequence instead of a scan.
    /// </summary>
    class FdtScanServiceHandler : FdtServiceHandler, IFdtNetworkScanService, IFdtNetworkScanService2
    {
        /// <summary>
        /// Full type name set in the constructor and used only by BeginStatusUpdate's log; the
        /// other methods log under a fixed label string.
        /// </summary>
        private string CLASS_NAME;

        #region Constructors
        public FdtScanServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
            CLASS_NAME = GetType().FullName;
        }
        #endregion

        #region Methods
        #region IFdtNetworkScanService

        /// <summary>
        /// Builds a ScanFdtSequence from the arguments and starts it. The Id on the returned result
        /// is what CancelScan and EndScan need later. IsGetDetails is not set here, and the timeout
        /// is passed through unchanged.
        /// </summary>
        public IAsyncResult BeginScan(string BLKey, string protocolName, string channelId, int dtmScanRequestTimeout,
                                      FAProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // Assumes CreateSequence returns a ScanFdtSequence for this type; the as-cast gives
            // null otherwise, and setting BLKey would then throw.
            ScanFdtSequence sequence = SequenceManager.CreateSequence(typeof(ScanFdtSequence)) as ScanFdtSequence;
            sequence.BLKey = BLKey;
            sequence.Progress = progress;
            sequence.ProtocolId = protocolName;
            sequence.ChannelId = channelId;
            sequence.DtmScanRequestTimeout = dtmScanRequestTimeout;
            //Sequence is started under Main message queue thread. Methods may return results async and needs to be run under
            //iscurrent/main worker thread loop to avoid Apartment state errors. Setting the IsDispatcher flag as false ensures
            //that IsWorkerThread is set to false and the following code is executed under Dispatcher thread
            return SequenceManager.BeginSequence(sequence.SequenceId, callback, asyncState, false);
        }

        /// <summary>
        /// Expects the IAsyncResult returned by a Begin method. A result that is not an AsyncResult
        /// turns into null through the as-cast, so reading Id throws; that exception is logged
        /// below and rethrown.
        /// </summary>
        public void CancelScan(IAsyncResult asyncResult)
        {
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function started"),
                                                        "FdtImpl.Services.FdtScanServiceHandler",
                                                        "CancelScan()");
                SequenceManager.CancelSequence((asyncResult as AsyncResult).Id);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source,
                                                                ex.TargetSite, ex.Message),
                                                                "FdtImpl.Services.FdtScanServiceHandler",
                                                                "CancelScan()");
                // A bare throw rethrows the same exception after the error entry is logged, and
                // the finally block still writes the end log.
                throw;
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function ended"),
                                                                     "FdtImpl.Services.FdtScanServiceHandler",
                                                                     "CancelScan()");
            }
        }

        /// <summary>
        /// Fetches the scan sequence's result by Id and casts it to
        /// List&lt;FADeviceScanInfoItem&gt;. If the result has another type or is absent, the
        /// method returns null rather than throwing. Failures from the sequence manager are logged
        /// and rethrown.
        /// </summary>
        public List<FADeviceScanInfoItem> EndScan(IAsyncResult asyncResult)
        {
            List<FADeviceScanInfoItem> scanInfoList = null;
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function started"),
                                                               "FdtImpl.Services.FdtScanServiceHandler",
                                                               "EndScan()");
                scanInfoList = SequenceManager.EndSequenceWithResult((asyncResult as AsyncResult).Id) as List<FADeviceScanInfoItem>;
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source,
                                                               ex.TargetSite, ex.Message),
                                                               "FdtImpl.Services.FdtScanServiceHandler",
                                                               "EndScan()");
                throw;
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function ended"),
                                                                     "FdtImpl.Services.FdtScanServiceHandler",
                                                                     "EndScan()");
            }
            // Null here means the cast did not match, because a thrown exception would have left
            // the method before this line.
            return scanInfoList;
        }
        #endregion
        #region IFdtNetworkScanService2 methods
        /// <summary>
        /// Same as BeginScan, and also copies isGetDetails onto the sequence. The result can be
        /// ended by either EndScan or EndScan2, because only the AsyncResult Id is used.
        /// </summary>
        public IAsyncResult BeginScan2(string BLKey, string protocolName, string channelId, int dtmScanRequestTimeout, bool isGetDetails, FAProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            ScanFdtSequence sequence = SequenceManager.CreateSequence(typeof(ScanFdtSequence)) as ScanFdtSequence;
            sequence.BLKey = BLKey;
            sequence.Progress = progress;
            sequence.ProtocolId = protocolName;
            sequence.ChannelId = channelId;
            sequence.DtmScanRequestTimeout = dtmScanRequestTimeout;
            // The one input BeginScan leaves untouched on the sequence.
            sequence.IsGetDetails = isGetDetails;
            if (asyncState != null)
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("IsGetDetails: {0}", asyncState),
                                                                           "FdtImpl.Services.FdtScanServiceHandler",
                                                                           "BeginScan()");
            }
            else
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("IsGetDetails: AsyncState is NULL"),
                                                                           "FdtImpl.Services.FdtScanServiceHandler",
                                                                           "BeginScan()");
            }
            //Sequence is started under Main message queue thread. Methods may return results async and needs to be run under
            //iscurrent/main worker thread loop to avoid Apartment state errors. Setting the IsDispatcher flag as false ensures
            //that IsWorkerThread is set to false and the following code is executed under Dispatcher thread
            return SequenceManager.BeginSequence(sequence.SequenceId, callback, asyncState, false);
        }

        /// <summary>
        /// Identical to CancelScan apart from its log label; the AsyncResult Id alone picks the
        /// sequence, whichever Begin method started it.
        /// </summary>
        public void CancelScan2(IAsyncResult asyncResult)
        {
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function started"),
                                                        "FdtImpl.Services.FdtScanServiceHandler",
                                                        "CancelScan2()");
                SequenceManager.CancelSequence((asyncResult as AsyncResult).Id);
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source,
                                                                ex.TargetSite, ex.Message),
                                                                "FdtImpl.Services.FdtScanServiceHandler",
                                                                "CancelScan2()");
                throw;
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function ended"),
                                                                     "FdtImpl.Services.FdtScanServiceHandler",
                                                                     "CancelScan2()");
            }
        }

        /// <summary>
        /// Same as EndScan apart from its log label. Results from BeginScan and BeginScan2 both
        /// come from ScanFdtSequence, so either End method accepts either Begin result.
        /// </summary>
        public List<FADeviceScanInfoItem> EndScan2(IAsyncResult asyncResult)
        {
            List<FADeviceScanInfoItem> scanInfoList = null;
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function started"),
                                                               "FdtImpl.Services.FdtScanServiceHandler",
                                                               "EndScan2()");
                scanInfoList = SequenceManager.EndSequenceWithResult((asyncResult as AsyncResult).Id) as List<FADeviceScanInfoItem>;
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source,
                                                               ex.TargetSite, ex.Message),
                                                               "FdtImpl.Services.FdtScanServiceHandler",
                                                               "EndScan2()");
                throw;
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function ended"),
                                                                     "FdtImpl.Services.FdtScanServiceHandler",
                                                                     "EndScan2()");
            }
            return scanInfoList;
        }
        #endregion

        #region Device Status Update

        /// <summary>
        /// Reads the status of one device address. A protocol-specific identification handler comes
        /// from the factory keyed by protocolId. A GetFdt1IdentificationSequence then runs with
        /// that handler, the channel and the address.
        /// </summary>
        public IAsyncResult BeginStatusUpdate(string BLKey, string protocolId, string channelId, string address, FAProgressCallback progress, 
                                      AsyncCallback callback, object asyncState)
        {
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("BLKey: {0}, Protocol ID: {1}, Channel ID: {2}, Address: {3}",
                                                                          BLKey, protocolId, channelId, address),
                                                        CLASS_NAME, "BeginStatusUpdate()");
            // The handler is chosen before the sequence exists, so protocolId decides the handler
            // type and is also stored on the sequence.
            IFdt1Identification IdentHandler = FA.Fdt1Impl.CommonUtility.Fdt1IdentificationFactory.CreateFdt1IdentHandler(protocolId);
            GetFdt1IdentificationSequence sequence = SequenceManager.CreateSequence(typeof(GetFdt1IdentificationSequence)) as GetFdt1IdentificationSequence;
            sequence.BLKey = BLKey;
            sequence.ChannelId = channelId;
            sequence.ProtocolId = protocolId;
            // Starts the sequence with an empty DeviceInfoXml; the device is identified only by
            // the address given here.
            sequence.DeviceInfoXml = String.Empty;
            sequence.IdentificationsHandler = IdentHandler;
            sequence.Address = address;
            //Sequence is started under Main message queue thread. Methods may return results async and needs to be run under
            //iscurrent/main worker thread loop to avoid Apartment state errors. Setting the IsDispatcher flag as false ensures
            //that IsWorkerThread is set to false and the following code is executed under Dispatcher thread
            return SequenceManager.BeginSequence(sequence.SequenceId, callback:callback, asyncState:asyncState, isWorkerThread:false);
        }

        /// <summary>
        /// Returns the single FADeviceScanInfoItem produced by the identification sequence, or null
        /// when the result has another type. It expects the IAsyncResult from BeginStatusUpdate,
        /// and a failure reading it is logged and rethrown.
        /// </summary>
        public FADeviceScanInfoItem EndStatusUpdate(IAsyncResult asyncResult)
        {
            FADeviceScanInfoItem deviceInfoItem = null;
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function started"),
                                                               "FdtImpl.Services.FdtScanServiceHandler",
                                                               "EndStatusUpdate()");
                deviceInfoItem = SequenceManager.EndSequenceWithResult((asyncResult as AsyncResult).Id) as FADeviceScanInfoItem;
            }
            catch (Exception ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, string.Format("{0} on {1}:{2} -- {3}", ex.GetType().Name, ex.Source,
                                                               ex.TargetSite, ex.Message),
                                                               "FdtImpl.Services.FdtScanServiceHandler",
                                                               "EndStatusUpdate()");
                throw;
            }
            finally
            {
                Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Function ended"),
                                                                     "FdtImpl.Services.FdtScanServiceHandler",
                                                                     "EndStatusUpdate()");
            }
            return deviceInfoItem;
        }
        #endregion
        #endregion
    }
}
