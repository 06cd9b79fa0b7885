/*
 * Changes the FDT 1.2 topology. Adding, removing and addressing DTM instances each fill a sequence
 * from the sequence manager with the parent key, the parent channel id and the child key or keys,
 * and run it with RunSequence. Listing a DTM's channels and renaming an instance use no sequences:
 * listing asks the DTM through IDtmChannel, and renaming updates the label held by the
 * environment's BL instance info helper.
 */
using System;
using System.Collections.Generic;
using FA.Fdt1Impl.SequenceManagement;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;
using Fdt;
using Fdt.Communication;
using Fdt.Dtm.Channels;
using Jigfdt.Fdt100;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtEngineeringService"/> for an FDT environment v1.2
    /// </summary>
    internal class FdtEngineeringServiceHandler : FdtServiceHandler, IFdtEngineeringService
    {
        #region Ctor
        public FdtEngineeringServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region IFdtEngineeringService members
        public void AddDtm(string parentBLKey, string parentChannelId, string BLKey, IChannelProvider channelProvider, bool isValidationRequired = false)
        {
            AddInstanceFdtSequence sequence = SequenceManager.CreateSequence(typeof(AddInstanceFdtSequence)) as AddInstanceFdtSequence;
            sequence.ParentBLKey = parentBLKey;
            sequence.ParentChannelId = parentChannelId;
            sequence.BLKey = BLKey;
            // The caller chooses whether the added instance is validated; by default it is not.
            sequence.IsValidationRequired = isValidationRequired;
            RunSequence(sequence);
        }

        public void RemoveDtm(string parentBLKey, string parentChannelId, string BLKey, IChannelProvider channelProvider)
        {
            RemoveInstanceFdtSequence sequence = SequenceManager.CreateSequence(typeof(RemoveInstanceFdtSequence)) as RemoveInstanceFdtSequence;
            sequence.ParentBLKey = parentBLKey;
            sequence.ParentChannelId = parentChannelId;
            sequence.BLKey = BLKey;
            RunSequence(sequence);
        }

        /// <summary>
        /// Gets the channels of the DTM, as references by their channel ids.
        /// </summary>
        public CommunicationChannelInfo GetChannels(string strBLKey)
        {
            // The channels are asked of the DTM object through its IDtmChannel interface.
            IFdtChannelCollection channels = (GetDtm(strBLKey) as IDtmChannel).GetChannels();
            CommunicationChannelInfo channelInfo = new CommunicationChannelInfo { Channels = new FdtList<ChannelReference>() };
            // A null collection ends the loop at once, so a DTM without channels yields an empty
            // channel list rather than null.
            for (int index = 0; channels != null && index < channels.Count; index++)
            {
                // Each channel's path is turned into the channel id by the shared utility.
                string channelId = CommonUtility.Utility.GetChannelRefFromChannelPath(channels.Item(index).GetChannelPath());
                // Every reference pairs the DTM's own system tag with a channel id, so each entry
                // points back to this DTM.
                channelInfo.Channels.Add(new ChannelReference(GetDtmSystemTag(strBLKey), channelId));
            }
            return channelInfo;
        }

        public void SetAddress(string parentBLKey, string parentChannelId, List<string> childBLKeys)
        {
            SetAddressFdtSequence sequence = SequenceManager.CreateSequence(typeof(SetAddressFdtSequence)) as SetAddressFdtSequence;
            sequence.ParentBLKey = parentBLKey;
            sequence.ParentChannelId = parentChannelId;
            // All child keys go to one sequence run.
            sequence.ChildBLKeys = childBLKeys;
            RunSequence(sequence);
        }

        /// <summary>
        /// Renames the instance: the name the frame shows for it.
        /// </summary>
        public void RenameDtm(string BLKey, string newDtmName)
        {
            // The label is changed only for a key that has a loaded DTM, so an unknown key fails
            // with FAException.
            if (GetDtmSystemTag(BLKey) == Guid.Empty)
            {
                throw new FAException(string.Format("No DTM is loaded for BLKey {0}", BLKey));
            }
            Environment.BLInstanceInfoHelper.UpdateSystemGuiLabel(BLKey, newDtmName);
        }
        #endregion
    }
}
