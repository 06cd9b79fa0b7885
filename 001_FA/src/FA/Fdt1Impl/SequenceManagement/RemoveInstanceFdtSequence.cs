/*
 * Removes a DTM instance from the project. The parent's channel, if it supports sub-topology, is
 * told the child is leaving, and the frame's topology drops it. The base unload sequence then
 * deletes and releases the DTM.
 */
using System;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;
using Jigfdt.Fdt100;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Removes a DTM instance from the project: it leaves its parent's channel and the topology, then it is deleted
    /// and unloaded.
    /// </summary>
    internal class RemoveInstanceFdtSequence : UnloadInstanceFdtSequence
    {
        #region Constructors
        public RemoveInstanceFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
            // Makes the base unload delete the DTM instance, not only release it.
            IsDeleteRequired = true;
        }
        #endregion

        #region Properties
        public string ParentBLKey { get; internal set; }

        public string ParentChannelId { get; internal set; }
        #endregion

        #region Methods
        public override void PerformSyncRequest()
        {
            Guid dtmSystemTag = GetDtmSystemTag(BLKey);
            if (dtmSystemTag == Guid.Empty)
            {
                throw new FAException(string.Format("No DTM is loaded for BLKey {0}", BLKey));
            }
            // With no parent key, the channel notification is skipped, but topology removal and
            // the unload still run.
            if (!string.IsNullOrEmpty(ParentBLKey))
            {
                Guid parentSystemTag = GetDtmSystemTag(ParentBLKey);
                IFdtChannelSubTopology subTopology = this.Environment.BLManager.GetChannelProvider(parentSystemTag).GetCommunicationChannel(parentSystemTag, ParentChannelId) as IFdtChannelSubTopology;
                if (subTopology != null)
                {
                    subTopology.OnRemoveChild(dtmSystemTag.ToString());
                }
            }
            this.Environment.BLInstanceInfoHelper.RemoveFromTopology(BLKey);
            // Runs last, because the base removes the BLKey from the system tag map and the steps
            // above still need that mapping.
            base.PerformSyncRequest();
        }
        #endregion
    }
}
