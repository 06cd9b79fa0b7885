using System;
using System.Threading;

namespace FA.FrameCommon.SequenceManagement
{
    /// <summary>
    /// A sequence whose work (<see cref="DoWork"/>) runs on a worker thread, can be cancelled and completes
    /// <see cref="mAsyncResult"/> itself.
    /// </summary>
    public abstract class CancellableSequence : Sequence
    {
        #region Protected Data Members ...
        /// <summary>
        /// Result of the running work.
        /// </summary>
        protected CancellableAsyncResult<object> mAsyncResult;
        #endregion

        #region Constructors & Destructor ...
        protected CancellableSequence(ISequenceManagement sequenceManager)
            : base(sequenceManager)
        {
        }
        #endregion

        #region Protected Methods ...
        /// <summary>
        /// The work; completes <see cref="mAsyncResult"/> with its result or exception.
        /// </summary>
        protected virtual void DoWork()
        {
        }
        #endregion

        #region Internal Methods ...
        /// <summary>
        /// Marks the running work cancelled.
        /// </summary>
        internal void Cancel()
        {
            mAsyncResult?.Cancel();
        }

        internal override AsyncResult CreateAsyncResult(AsyncCallback callback, object asyncState)
        {
            mAsyncResult = new CancellableAsyncResult<object>(SequenceId, callback, asyncState);
            return mAsyncResult;
        }

        /// <summary>
        /// Runs the work on a pool thread, or on a new STA thread when <paramref name="isWorkerThread"/> is false.
        /// </summary>
        internal override void RunWork(bool isWorkerThread)
        {
            if (isWorkerThread)
            {
                ThreadPool.QueueUserWorkItem(state => Work());
                return;
            }

            Thread thread = new Thread(Work) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        #endregion

        #region Private Methods ...
        /// <summary>
        /// Runs the work; a work that returns without completing gives no result, one that throws gives its exception.
        /// </summary>
        private void Work()
        {
            try
            {
                DoWork();
                mAsyncResult.Complete(null);
            }
            catch (Exception ex)
            {
                mAsyncResult.HandleException(ex);
            }
            finally
            {
                Release(false);
            }
        }
        #endregion
    }
}
