/*
 * Connects a loaded DTM to a communication channel of its first parent in the frame's topology.
 * The channel id comes from the FDT 1.2 link info. The channel is handed to the BL manager inside
 * an Fdt1ConnectionInfo.
 */
using System;
using System.Collections.Generic;
using FA.Fdt1Impl.DataTypes;
using FA.FdtFacilitation;
using FA.FdtImpl;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;
using Jigfdt.Fdt100;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Links a DTM to the channel of its parent in the topology that the link info names.
    /// </summary>
    internal class SetCommunicationLinkFdtSequence : FdtSequence
    {
        #region Constructors
        public SetCommunicationLinkFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region Properties
        public string BLKey { get; internal set; }

        public CommunicationLinkInfo CommunicationLinkInfo { get; internal set; }
        #endregion

        #region Methods
        public override void PerformSyncRequest()
        {
            Guid dtmSystemTag = GetDtmSystemTag(BLKey);
            List<CommTopologyInfo> parents = this.Environment.BLInstanceInfoHelper.GetParentInfo(BLKey);
            // The DTM has to be loaded and have at least one parent, and only the first parent is
            // used.
            if (dtmSystemTag == Guid.Empty || parents == null || parents.Count == 0)
            {
                throw new FAException(string.Format("No DTM under a parent is loaded for BLKey {0}", BLKey));
            }
            Guid parentSystemTag = GetDtmSystemTag(parents[0].BLKey);
            // The channel id comes from the link info, which is cast to
            // xFdt1CommunicationLinkInfo.
            object channel = this.Environment.BLManager.GetChannelProvider(parentSystemTag).GetCommunicationChannel(parentSystemTag, (CommunicationLinkInfo as xFdt1CommunicationLinkInfo).ChannelId);
            // The as cast gives a null IFdtCommunication when the channel does not implement that
            // interface.
            this.Environment.BLManager.SetCommunicationLink(dtmSystemTag, new Fdt1ConnectionInfo { RefToFdtCommunication = channel as IFdtCommunication });
        }
        #endregion
    }
}
