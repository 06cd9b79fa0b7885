using System;
using System.Threading;

namespace FA.FrameCommon.SequenceManagement
{
    /// <summary>
    /// Result of a begun cancellable sequence; its work checks and waits on the cancellation.
    /// </summary>
    public class CancellableAsyncResult : AsyncResult
    {
        #region Delegates ...
        /// <summary>
        /// Cancels the operation with the given (string) id.
        /// </summary>
        public delegate bool CancelAsyncOpWithIdAsStringDelegate(string id);

        /// <summary>
        /// Cancels the operation with the given id.
        /// </summary>
        public delegate void CancelAsyncOpWithIdDelegate(Guid id);
        #endregion

        #region Private Data Members ...
        private readonly ManualResetEvent mCancelledEvent = new ManualResetEvent(false);
        #endregion

        #region Constructors & Destructor ...
        internal CancellableAsyncResult(Guid id, AsyncCallback callback, object asyncState)
            : base(id, callback, asyncState)
        {
        }
        #endregion

        #region Public Methods ...
        /// <summary>
        /// Throws <see cref="AsyncOperationCancelledException"/> if the operation was cancelled.
        /// </summary>
        public void CheckCancellation()
        {
            if (mCancelledEvent.WaitOne(0))
            {
                throw new AsyncOperationCancelledException("Operation cancelled");
            }
        }

        /// <summary>
        /// Waits for the handle. If the operation is cancelled or the timeout passes first,
        /// calls the cancel delegate with the id and returns true; returns false when the handle was set.
        /// </summary>
        /// <param name="waitHandle">Handle set when the awaited step is done.</param>
        /// <param name="id">Id passed to the cancel delegate.</param>
        /// <param name="cancel">Cancels the awaited step.</param>
        /// <param name="timeout">Timeout in milliseconds (-1: none).</param>
        public bool WaitCancelTerminate(WaitHandle waitHandle, string id, CancelAsyncOpWithIdAsStringDelegate cancel, int timeout)
        {
            if (IsSetBeforeCancel(waitHandle, timeout))
            {
                return false;
            }

            cancel(id);
            return true;
        }

        /// <summary>
        /// Waits for another operation as <see cref="WaitCancelTerminate(WaitHandle, string, CancelAsyncOpWithIdAsStringDelegate, int)"/> does.
        /// </summary>
        public bool WaitCancelTerminate(IAsyncResult asyncResult, Guid id, CancelAsyncOpWithIdDelegate cancel, int timeout)
        {
            if (IsSetBeforeCancel(asyncResult.AsyncWaitHandle, timeout))
            {
                return false;
            }

            cancel(id);
            return true;
        }
        #endregion

        #region Internal Methods ...
        /// <summary>
        /// Marks the operation cancelled.
        /// </summary>
        internal void Cancel()
        {
            mCancelledEvent.Set();
        }
        #endregion

        #region Private Methods ...
        private bool IsSetBeforeCancel(WaitHandle waitHandle, int timeout)
        {
            return WaitHandle.WaitAny(new WaitHandle[] { waitHandle, mCancelledEvent }, timeout) == 0;
        }
        #endregion
    }

    /// <summary>
    /// Cancellable result completed by the sequence's work with a result of type <typeparamref name="T"/>.
    /// </summary>
    public class CancellableAsyncResult<T> : CancellableAsyncResult
    {
        #region Constructors & Destructor ...
        internal CancellableAsyncResult(Guid id, AsyncCallback callback, object asyncState)
            : base(id, callback, asyncState)
        {
        }
        #endregion

        #region Public Methods ...
        /// <summary>
        /// Completes the operation with its result.
        /// </summary>
        public void Complete(T result)
        {
            SetComplete(result, null, false);
        }
        #endregion
    }
}
