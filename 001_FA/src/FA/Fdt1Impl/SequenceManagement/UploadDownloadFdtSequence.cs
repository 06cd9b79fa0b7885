/*
 * Runs one upload or download of a DTM's parameters and turns its asynchronous finish into a
 * normal return or an exception. DoWork subscribes to the shared events listener and asks the DTM
 * found by BLKey to start the transfer, using the sequence id as the invoke id. It then blocks
 * until the matching finished event or a cancellation arrives. The finished handler stores the
 * success flag before it signals mFinishedEvent, and DoWork reads that flag only after the wait.
 * When Progress is set, progress events from the same DTM are forwarded to it, and every handler
 * is detached in the finally block.
 */
using System;
using System.Threading;
using FA.Fdt1Impl.Environment;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;
using Jigfdt.Fdt100;
using Logging;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Uploads the DTM's parameters from its device or downloads them to it, and waits for the DTM to finish.
    /// </summary>
    internal class UploadDownloadFdtSequence : CancellableFdtSequence
    {
        #region Local variables
        /// <summary>
        /// Created anew at the start of each DoWork run, set by the finished handler and closed
        /// when DoWork ends.
        /// </summary>
        private ManualResetEvent mFinishedEvent;
        private bool mIsSuccessful;
        private Guid mDtmSystemTag;
        #endregion

        #region Properties
        public string BLKey { get; internal set; }

        public UploadDownloadType Type { get; internal set; }

        public FAProgressCallback Progress { get; internal set; }
        #endregion

        #region C'tor
        public UploadDownloadFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager) : base(env, sequenceManager)
        {
        }
        #endregion

        #region Protected Methods
        protected override void DoWork()
        {
            string invokeId = SequenceId.ToString();
            FdtEventsListener eventsListener = (Environment as Fdt1ServiceProvider).FdtEventsListener;
            mFinishedEvent = new ManualResetEvent(false);
            // Because the handlers are attached before the request, a finish reported while
            // UploadRequest or DownloadRequest is still running is not lost.
            eventsListener.UploadFinishedEvent += FdtEventsListener_TransferFinishedEvent;
            eventsListener.DownloadFinishedEvent += FdtEventsListener_TransferFinishedEvent;
            if (Progress != null)
                (eventsListener.FrameEvents.FrameUiEventsListener as IFdt1ProgressEvents).ProgressEvent += FdtEventsListener_ProgressEvent; // else the DTM's progress goes to the frame's UI
            try
            {
                mDtmSystemTag = GetDtmSystemTag(BLKey);
                IDtmOnlineParameter onlineParameter = Environment.BLManager.GetDtm(mDtmSystemTag) as IDtmOnlineParameter;
                if (onlineParameter == null)
                {
                    throw new FAException(string.Format("No DTM with online parameters is loaded for BLKey {0}", BLKey));
                }
                bool isAccepted = Type == UploadDownloadType.Upload ? onlineParameter.UploadRequest(invokeId) : onlineParameter.DownloadRequest(invokeId);
                if (!isAccepted)
                {
                    throw new FAException(string.Format("The DTM of BLKey {0} did not start the {1}", BLKey, Type));
                }
                // With an infinite timeout, only the finish or a cancellation ends the wait; on
                // cancellation the DTM's CancelAction receives the invoke id before this throws.
                if (mAsyncResult.WaitCancelTerminate(mFinishedEvent, invokeId, onlineParameter.CancelAction, Timeout.Infinite))
                {
                    throw new AsyncOperationCancelledException("Operation cancelled");
                }
                if (!mIsSuccessful)
                {
                    throw new FAException(string.Format("The {0} of BLKey {1} failed", Type, BLKey));
                }
            }
            finally
            {
                eventsListener.UploadFinishedEvent -= FdtEventsListener_TransferFinishedEvent;
                eventsListener.DownloadFinishedEvent -= FdtEventsListener_TransferFinishedEvent;
                (eventsListener.FrameEvents.FrameUiEventsListener as IFdt1ProgressEvents).ProgressEvent -= FdtEventsListener_ProgressEvent;
                mFinishedEvent.Close();
            }
        }
        #endregion

        #region Private methods
        private void FdtEventsListener_TransferFinishedEvent(string invokeId, bool success)
        {
            // The listener is shared, so a finish from another sequence's transfer is ignored by
            // comparing invoke ids.
            if (invokeId == SequenceId.ToString())
            {
                Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("{0} finished: {1}", Type, success), "SequenceManagement.UploadDownloadFdtSequence", "TransferFinished()");
                // The flag is written before Set, so DoWork, which reads it after the wait, sees
                // this run's value.
                mIsSuccessful = success;
                mFinishedEvent.Set();
            }
        }

        private void FdtEventsListener_ProgressEvent(string systemTag, string title, short percent, bool show)
        {
            // The system tag is compared with the tag's string form ignoring case, so a tag that
            // differs only in letter case still matches.
            if (String.Compare(systemTag, mDtmSystemTag.ToString(), true) == 0 && Progress != null)
            {
                FAProgressInfo progressInfo = new FAProgressInfo(percent, SequenceId);
                progressInfo.Message = title;
                Progress(progressInfo);
            }
        }
        #endregion
    }
}
