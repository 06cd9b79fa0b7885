using System;

namespace FA.FrameCommon.SequenceManagement
{
    /// <summary>
    /// Thrown when a cancellable operation was cancelled.
    /// </summary>
    public class AsyncOperationCancelledException : Exception
    {
        public AsyncOperationCancelledException(string message)
            : base(message)
        {
        }
    }
}
