using System;
using FA.FdtImpl.Environment.FrameObjectManagement;
using Logging;

namespace FA.Fdt1Impl.Environment.FrameObjectManagement
{
    /// <summary>
    /// The progress of a DTM shown by the frame, from the DTM's first progress call until it hides it.
    /// </summary>
    internal class ProgressUi : IDisposable
    {
        #region Private Data Members
        private Guid mDtmSystemTag;
        private IFrameObjectEvents mFrameEvents;
        private Guid mProgressId;
        #endregion

        #region Constructor
        public ProgressUi(Guid dtmSystemTag, IFrameObjectEvents frameEvents)
        {
            mDtmSystemTag = dtmSystemTag;
            mFrameEvents = frameEvents;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Asks the frame to show a progress with the given title.
        /// </summary>
        public void ShowProgress(string title)
        {
            mProgressId = mFrameEvents.FrameUiEventsListener.ShowProgress(mDtmSystemTag, title);
        }

        /// <summary>
        /// Hands the DTM's progress on to the frame.
        /// </summary>
        public void UpdateProgress(short percent, string title)
        {
            mFrameEvents.FrameUiEventsListener.UpdateProgress(mDtmSystemTag, mProgressId, new Fdt.ProgressInfo { PercentComplete = percent, Message = title });
        }

        public void Dispose()
        {
            Logger.LogInternalMessage(InternalLogCategory.Debug, string.Format("Progress {0} ended", mProgressId), "ProgressUi", "Dispose()");
            mFrameEvents = null;
        }
        #endregion
    }
}
