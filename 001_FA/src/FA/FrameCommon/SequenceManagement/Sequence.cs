using System;

namespace FA.FrameCommon.SequenceManagement
{
    /// <summary>
    /// A request run by a <see cref="SequenceManager"/>; this base runs its work synchronously when begun.
    /// </summary>
    public abstract class Sequence : IDisposable
    {
        #region Private Data Members ...
        private readonly object mLock = new object();
        private AsyncResult mBegunResult;
        private bool mIsRunning;
        private bool mIsEnded;
        private bool mIsDisposed;
        #endregion

        #region Constructors & Destructor ...
        protected Sequence(ISequenceManagement sequenceManager)
        {
            SequenceManager = sequenceManager;
            SequenceId = Guid.NewGuid();
        }
        #endregion

        #region Properties ...
        /// <summary>
        /// Gets the id of the sequence.
        /// </summary>
        public Guid SequenceId { get; }

        /// <summary>
        /// Gets the sequence manager that runs this sequence.
        /// </summary>
        protected ISequenceManagement SequenceManager { get; }
        #endregion

        #region Public Methods ...
        /// <summary>
        /// The work of a sequence without result.
        /// </summary>
        public virtual void PerformSyncRequest()
        {
        }

        /// <summary>
        /// The work of a sequence; by default <see cref="PerformSyncRequest"/>, with no result.
        /// </summary>
        public virtual object PerformSyncRequestWithResult()
        {
            PerformSyncRequest();
            return null;
        }

        public void Dispose()
        {
            Dispose(mIsDisposed);
            mIsDisposed = true;
        }
        #endregion

        #region Protected Methods ...
        /// <summary>
        /// Releases what the sequence holds.
        /// </summary>
        /// <param name="isDisposed">Whether the sequence was disposed before.</param>
        protected virtual void Dispose(bool isDisposed)
        {
        }
        #endregion

        #region Internal Methods ...
        /// <summary>
        /// Begins the work and returns its result.
        /// </summary>
        internal IAsyncResult BeginWork(AsyncCallback callback, object asyncState, bool isWorkerThread)
        {
            mIsRunning = true;
            mBegunResult = CreateAsyncResult(callback, asyncState);
            RunWork(isWorkerThread);
            return mBegunResult;
        }

        /// <summary>
        /// Waits for the work and returns its result or rethrows its exception; the sequence is then disposed
        /// (once its work has returned).
        /// </summary>
        internal object EndWork()
        {
            try
            {
                return mBegunResult.WaitForResult();
            }
            finally
            {
                Release(true);
            }
        }

        internal virtual AsyncResult CreateAsyncResult(AsyncCallback callback, object asyncState)
        {
            return new AsyncResult(SequenceId, callback, asyncState);
        }

        /// <summary>
        /// Runs the work on the calling thread.
        /// </summary>
        internal virtual void RunWork(bool isWorkerThread)
        {
            try
            {
                object result = null;
                Exception error = null;
                try
                {
                    result = PerformSyncRequestWithResult();
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                mBegunResult.SetComplete(result, error, true);
            }
            finally
            {
                Release(false);
            }
        }

        /// <summary>
        /// Notes that the work has returned or the sequence was ended; disposes it when both happened.
        /// </summary>
        internal void Release(bool isEnded)
        {
            lock (mLock)
            {
                if (isEnded)
                {
                    mIsEnded = true;
                }
                else
                {
                    mIsRunning = false;
                }

                if (mIsRunning || !mIsEnded)
                {
                    return;
                }
            }

            Dispose();
        }
        #endregion
    }
}
