/*
 * Adds a loaded DTM as a child on a channel of a loaded parent DTM. Both BLKeys are converted to
 * system tags, and the parent's channel is looked up through its channel provider. If the channel
 * supports sub-topology, it can validate the child's FDT parameters and is told of the new child.
 * The frame's topology is updated last.
 */
using System;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;
using Jigfdt.Fdt100;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Adds a DTM instance under a channel of its parent: the channel validates the child where asked and learns it,
    /// and the frame's topology gets it.
    /// </summary>
    internal class AddInstanceFdtSequence : FdtSequence
    {
        #region Constructors
        public AddInstanceFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region Properties
        public string ParentBLKey { get; internal set; }

        public string ParentChannelId { get; internal set; }

        public string BLKey { get; internal set; }

        public bool IsValidationRequired { get; internal set; }
        #endregion

        #region Methods
        public override void PerformSyncRequest()
        {
            Guid parentSystemTag = GetDtmSystemTag(ParentBLKey);
            Guid dtmSystemTag = GetDtmSystemTag(BLKey);
            // Guid.Empty from the map means that no DTM is loaded for that key. Both the parent
            // and the child have to be loaded.
            if (parentSystemTag == Guid.Empty || dtmSystemTag == Guid.Empty)
            {
                throw new FAException(string.Format("No DTM is loaded for BLKey {0} or {1}", ParentBLKey, BLKey));
            }
            IChannelProvider channelProvider = this.Environment.BLManager.GetChannelProvider(parentSystemTag);
            if (channelProvider == null)
            {
                throw new FAException(string.Format("The DTM of BLKey {0} has no channels", ParentBLKey));
            }
            IFdtChannelSubTopology subTopology = channelProvider.GetCommunicationChannel(parentSystemTag, ParentChannelId) as IFdtChannelSubTopology;
            // A channel that is not an IFdtChannelSubTopology skips validation and notification,
            // but the child is still added to the frame's topology.
            if (subTopology != null)
            {
                IDtmParameter dtmParameter = this.Environment.BLManager.GetDtm(dtmSystemTag) as IDtmParameter;
                // Validation gives the channel the child's FDT parameter XML. A refusal throws
                // before OnAddChild runs and before the topology changes.
                if (IsValidationRequired && !subTopology.ValidateAddChild(dtmParameter.GetParameters("FDT")))
                {
                    throw new FAException(string.Format("Channel {0} of {1} does not take {2}", ParentChannelId, ParentBLKey, BLKey));
                }
                subTopology.OnAddChild(dtmSystemTag.ToString());
            }
            // Runs last, so any earlier throw leaves the frame's topology unchanged.
            this.Environment.BLInstanceInfoHelper.AddToTopology(ParentBLKey, ParentChannelId, BLKey);
        }
        #endregion
    }
}
