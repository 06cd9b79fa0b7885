using System;
using System.Collections.Generic;
using Logging;

namespace FA.FrameCommon.SequenceManagement
{
    /// <summary>
    /// Keeps the created sequences by id and begins, ends and cancels them; derived classes create them.
    /// </summary>
    public abstract class SequenceManager : ISequenceManagement
    {
        #region Private Data Members ...
        private readonly Dictionary<Guid, Sequence> mSequences = new Dictionary<Guid, Sequence>();
        #endregion

        #region ISequenceManagement Implementation ...
        public abstract Sequence CreateSequence(Type requestType);

        public IAsyncResult BeginSequence(Guid sequenceId, AsyncCallback callback, object asyncState, bool isWorkerThread = true)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Begin sequence {0}", sequenceId), "FrameCommon.SequenceManagement.SequenceManager", "BeginSequence()");
            return GetSequence(sequenceId).BeginWork(callback, asyncState, isWorkerThread);
        }

        public object EndSequenceWithResult(Guid sequenceId)
        {
            try
            {
                return GetSequence(sequenceId).EndWork();
            }
            finally
            {
                lock (mSequences)
                {
                    mSequences.Remove(sequenceId);
                }
            }
        }

        public void CancelSequence(Guid sequenceId)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Cancel sequence {0}", sequenceId), "FrameCommon.SequenceManagement.SequenceManager", "CancelSequence()");
            (GetSequence(sequenceId) as CancellableSequence)?.Cancel();
        }
        #endregion

        #region Protected Methods ...
        /// <summary>
        /// Gets an ended sequence of the given type for reuse. Ended sequences are disposed instead, since their
        /// fields keep the state of their last run, so there is none.
        /// </summary>
        protected bool GetSequenceFromPool(Type requestType, out Sequence sequence)
        {
            sequence = null;
            return false;
        }

        /// <summary>
        /// Keeps a created sequence under its id until it is ended.
        /// </summary>
        protected void SaveSequence(Guid sequenceId, Sequence sequence)
        {
            lock (mSequences)
            {
                mSequences[sequenceId] = sequence;
            }
        }
        #endregion

        #region Private Methods ...
        private Sequence GetSequence(Guid sequenceId)
        {
            lock (mSequences)
            {
                return mSequences[sequenceId];
            }
        }
        #endregion
    }
}
