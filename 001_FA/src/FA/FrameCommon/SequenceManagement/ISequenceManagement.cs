using System;

namespace FA.FrameCommon.SequenceManagement
{
    /// <summary>
    /// Creates, begins, ends and cancels sequences by their id.
    /// </summary>
    public interface ISequenceManagement
    {
        /// <summary>
        /// Creates a sequence of the given type, known by its <see cref="Sequence.SequenceId"/> until it is ended.
        /// </summary>
        Sequence CreateSequence(Type requestType);

        /// <summary>
        /// Begins the sequence: a cancellable one works on a worker thread (a pool thread, or an STA thread when
        /// <paramref name="isWorkerThread"/> is false), any other one works synchronously.
        /// </summary>
        IAsyncResult BeginSequence(Guid sequenceId, AsyncCallback callback, object asyncState, bool isWorkerThread = true);

        /// <summary>
        /// Waits for the sequence, releases it and returns its result or rethrows its exception.
        /// </summary>
        object EndSequenceWithResult(Guid sequenceId);

        /// <summary>
        /// Cancels a cancellable sequence.
        /// </summary>
        void CancelSequence(Guid sequenceId);
    }
}
