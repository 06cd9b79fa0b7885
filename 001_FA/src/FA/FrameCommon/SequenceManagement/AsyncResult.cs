using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace FA.FrameCommon.SequenceManagement
{
    /// <summary>
    /// Result of a begun sequence: completed once, with a result or an exception, and waited for when the sequence ends.
    /// </summary>
    public class AsyncResult : IAsyncResult
    {
        #region Private Data Members ...
        private readonly AsyncCallback mCallback;
        private readonly ManualResetEvent mCompletedEvent = new ManualResetEvent(false);
        private int mIsCompleting;
        private object mResult;
        private Exception mException;
        #endregion

        #region Constructors & Destructor ...
        internal AsyncResult(Guid id, AsyncCallback callback, object asyncState)
        {
            Id = id;
            mCallback = callback;
            AsyncState = asyncState;
        }
        #endregion

        #region Public Properties ...
        /// <summary>
        /// Gets the id of the sequence this result belongs to.
        /// </summary>
        public Guid Id { get; }

        public object AsyncState { get; }

        public WaitHandle AsyncWaitHandle
        {
            get { return mCompletedEvent; }
        }

        public bool CompletedSynchronously { get; private set; }

        public bool IsCompleted
        {
            get { return mCompletedEvent.WaitOne(0); }
        }
        #endregion

        #region Public Methods ...
        /// <summary>
        /// Completes the operation with an exception, which is rethrown when the sequence ends.
        /// </summary>
        /// <param name="exception">The exception the operation failed with.</param>
        public void HandleException(Exception exception)
        {
            SetComplete(null, exception, false);
        }
        #endregion

        #region Internal Methods ...
        /// <summary>
        /// Completes the operation and calls the callback; only the first completion counts.
        /// </summary>
        internal void SetComplete(object result, Exception exception, bool completedSynchronously)
        {
            if (Interlocked.Exchange(ref mIsCompleting, 1) != 0)
            {
                return;
            }

            mResult = result;
            mException = exception;
            CompletedSynchronously = completedSynchronously;
            mCompletedEvent.Set();
            mCallback?.Invoke(this);
        }

        /// <summary>
        /// Waits for completion; returns the result or rethrows the operation's own exception.
        /// </summary>
        internal object WaitForResult()
        {
            mCompletedEvent.WaitOne();
            if (mException != null)
            {
                ExceptionDispatchInfo.Capture(mException).Throw();
            }

            return mResult;
        }
        #endregion
    }
}
