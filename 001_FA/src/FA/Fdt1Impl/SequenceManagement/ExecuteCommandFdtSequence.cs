/*
 * Runs one DTM function as a cancellable sequence. DoWork asks the DTM found for BLKey to invoke
 * FunctionId, tagged with the sequence id, and then blocks until a matching finished event arrives
 * or the wait reports cancellation. Two listener handlers are subscribed in DoWork and removed in
 * its finally block. One matches events by sequence id, records success and signals the wait
 * handle. The other matches events by the DTM's system tag and forwards progress through the
 * optional Progress callback. After the wait, the recorded success is completed on the async
 * result as a FunctionResult.
 */
using System;
using StandardHelpers = Jigfdt.Fdt100;
using FA.FrameCommon.SequenceManagement;
using FA.FdtImpl.Environment;
using FA.Fdt1Impl.Environment;
using System.Runtime.InteropServices;
using System.Windows;
using System.Threading;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Executes a command.
    /// </summary>
    internal class ExecuteCommandFdtSequence : CancellableFdtSequence
    {
        #region Local variables

        /// <summary>
        /// DoWork creates this handle on each run and closes it in its finally block. The
        /// finished-event handler checks it for null before setting it.
        /// </summary>
        private ManualResetEvent InvokedFunctionFinishedEvent;
        /// <summary>
        /// Starts true and is overwritten by the finished event. DoWork reads it after the wait to
        /// build the result.
        /// </summary>
        private bool mIsSuccessful;
        /// <summary>
        /// DoWork sets this before it calls the DTM. Until then, progress events are compared
        /// against the default empty Guid.
        /// </summary>
        private Guid mDtmSystemTag;
        private bool mIsCancelled;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the BL key.
        /// </summary>
        /// <value>The BL key.</value>
        public string BLKey { get; internal set; }

        /// <summary>
        /// Gets or sets the function id.
        /// </summary>
        /// <value>The function id.</value>
        public int FunctionId { get; internal set; }

        /// <summary>
        /// Gets or sets the input parameters.
        /// </summary>
        /// <value>The input parameters.</value>
        public string InputParameters { get; internal set; }

        #endregion

        #region C'tor

        public ExecuteCommandFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager) : base(env, sequenceManager)
        {
            mIsSuccessful = true;
            mIsCancelled = false;
        }

        #endregion

        #region Private methods

        private void FdtEventsListener_ProgressEvent(string systemTag, string title, short percent, bool show)
        {
            // Compares case-insensitively against the Guid's default string form, so progress from
            // other DTMs is dropped.
            if (String.Compare(systemTag, mDtmSystemTag.ToString(), true) == 0)
            {
                FAProgressInfo i = new FAProgressInfo(percent, SequenceId);
                i.Message = title;
                if (Progress != null)
                {
                    // BeginInvoke runs the callback asynchronously on the thread pool, so the
                    // event thread does not wait for the progress consumer.
                    Progress.BeginInvoke(i, null, null);
                }
            }
        }

        private void FdtEventsListener_InvokedFunctionFinishedEvent(string invokeId, bool success)
        {
            // Only the invocation started by this sequence may release the wait, because its
            // invoke id is the sequence id.
            if (invokeId != SequenceId.ToString())
            {
                return;
            }
            mIsSuccessful = success;
            if (InvokedFunctionFinishedEvent != null)
                InvokedFunctionFinishedEvent.Set();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Gets or sets the progress.
        /// </summary>
        /// <value>The progress.</value>
        public FAProgressCallback Progress { get; internal set; }

        /// <summary>
        /// Invokes the function on the DTM and waits for the DTM to finish it (or for the cancellation).
        /// </summary>
        protected override void DoWork()
        {
            string invokeId = SequenceId.ToString();
            // The handler is subscribed before the function is invoked, so a finished event raised
            // straight away still reaches this instance.
            InvokedFunctionFinishedEvent = new ManualResetEvent(false);
            (Environment as Fdt1ServiceProvider).FdtEventsListener.InvokedFunctionFinishedEvent += new InvokedFunctionFinishedEventHandler(FdtEventsListener_InvokedFunctionFinishedEvent);
            if (Progress != null)
                RegisterProgressEvent(); // else the DTM's progress goes to the frame's UI
            try
            {
                mDtmSystemTag = GetDtmSystemTag(BLKey);
                StandardHelpers.IDtm dtm = Environment.BLManager.GetDtm(mDtmSystemTag) as StandardHelpers.IDtm;
                // A missing DTM and a refused request are handled the same way and reported as an
                // FAException. The finally block still unregisters the handlers.
                if (dtm == null || !dtm.InvokeFunctionRequest(invokeId, CommonUtility.FdtXmlUtility.GenerateFDTFunctionCallXml(FunctionId)))
                {
                    throw new FAException(string.Format("The DTM of BLKey {0} did not invoke function {1}", BLKey, FunctionId));
                }
                // Waits with no timeout, and the lambda accepts any id. The returned value is kept
                // as the cancelled flag.
                mIsCancelled = mAsyncResult.WaitCancelTerminate(InvokedFunctionFinishedEvent, invokeId, id => true, Timeout.Infinite);
                if (mIsCancelled)
                {
                    throw new AsyncOperationCancelledException("Operation cancelled");
                }
                // Runs only when the wait was not cancelled, and reports the success value that
                // the finished event set.
                mAsyncResult.Complete(new Fdt.Dtm.Functions.FunctionResult { Succeeded = mIsSuccessful });
            }
            finally
            {
                // Handlers are removed before the handle is closed, so later listener events no
                // longer reach this instance.
                UnregisterEvents();
                InvokedFunctionFinishedEvent.Close();
            }
        }

        /// <summary>
        /// Registers the Progress event.
        /// </summary>
        private void RegisterProgressEvent()
        {
            // A failure to subscribe is only logged, so the function still runs without reporting
            // progress.
            try
            {
                ((Environment as Fdt1ServiceProvider).FdtEventsListener.FrameEvents.FrameUiEventsListener as IFdt1ProgressEvents).ProgressEvent += FdtEventsListener_ProgressEvent;
            }
            catch (Exception e)
            {
                Logging.Logger.LogInternalMessage(Logging.InternalLogCategory.FdtRuntimeError,
                    string.Format("{0} on {1}:{2} -- {3}", e.GetType().Name, e.Source, e.TargetSite, e.Message),
                    "FdtImpl.SequenceManagement.UploadDownloadFdtSequence", "RegisterProgressEvent()");
            }
        }

        /// <summary>
        /// Unregisters the events.
        /// </summary>
        private void UnregisterEvents()
        {
            try
            {
                (Environment as Fdt1ServiceProvider).FdtEventsListener.InvokedFunctionFinishedEvent -= new InvokedFunctionFinishedEventHandler(FdtEventsListener_InvokedFunctionFinishedEvent);
            }
            catch { }

            // Each removal has its own empty catch, so a failure in the first does not skip the
            // second.
            try
            {
                ((Environment as Fdt1ServiceProvider).FdtEventsListener.FrameEvents.FrameUiEventsListener as IFdt1ProgressEvents).ProgressEvent -= FdtEventsListener_ProgressEvent;
            }
            catch { }
        }

        #endregion
    }
}
