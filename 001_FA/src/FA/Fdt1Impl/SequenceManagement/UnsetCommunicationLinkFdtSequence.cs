/*
 * Releases a loaded DTM's communication link as a sequence. The creator sets BLKey after the
 * sequence manager creates it, and PerformSyncRequest turns that key into the DTM's system tag and
 * hands the tag to the BL manager with a new DisconnectionInfo.
 */
using System;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Environment.BLManagement;
using FA.FrameCommon.SequenceManagement;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Releases the DTM's communication link (prepare to release, the DTM's answer, release).
    /// </summary>
    internal class UnsetCommunicationLinkFdtSequence : FdtSequence
    {
        #region Constructors
        public UnsetCommunicationLinkFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Set by the creator after CreateSequence and read when the sync request runs.
        /// </summary>
        public string BLKey { get; internal set; }
        #endregion

        #region Methods
        public override void PerformSyncRequest()
        {
            Guid dtmSystemTag = GetDtmSystemTag(BLKey);
            // An empty tag means no DTM is loaded for the key, so the sequence fails before it
            // reaches the BL manager.
            if (dtmSystemTag == Guid.Empty)
            {
                throw new FAException(string.Format("No DTM is loaded for BLKey {0}", BLKey));
            }
            this.Environment.BLManager.UnsetCommunicationLink(dtmSystemTag, new DisconnectionInfo());
        }
        #endregion
    }
}
