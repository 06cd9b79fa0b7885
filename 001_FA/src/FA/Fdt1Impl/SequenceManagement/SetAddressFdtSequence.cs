/*
 * Sets bus addresses of child DTMs in one of two ways. When AddressInfo is given, the first
 * child's FDT parameters are edited directly: its slave or bus address attribute is overwritten
 * and written back. Otherwise, the children's system tags are sent as an XML list to the parent's
 * sub-topology channel, which assigns their addresses. Both ways check first that every child
 * BLKey has a loaded DTM, and a refusal at any step throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;
using Fdt.Dtm.Network;
using Jigfdt.Fdt100;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Sets the bus addresses of DTM instances: the parent's channel assigns its children's addresses, or one child is
    /// given the address the frame names; the children report the new address through their parameters.
    /// </summary>
    internal class SetAddressFdtSequence : FdtSequence
    {
        #region Constructors
        public SetAddressFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region Properties
        public string ParentBLKey { get; internal set; }

        public string ParentChannelId { get; internal set; }

        public List<string> ChildBLKeys { get; internal set; }

        /// <summary>
        /// The address the frame gives the one child, instead of its parent's channel assigning it.
        /// </summary>
        public AddressInfo AddressInfo { get; internal set; }
        #endregion

        #region Methods
        public override void PerformSyncRequest()
        {
            // Keeps the order of ChildBLKeys. Any key without a loaded DTM maps to Guid.Empty and
            // stops the sequence before anything changes.
            List<Guid> childSystemTags = ChildBLKeys.Select(GetDtmSystemTag).ToList();
            if (childSystemTags.Contains(Guid.Empty))
            {
                throw new FAException(string.Format("No DTM is loaded for one of the BLKeys {0}", string.Join(", ", ChildBLKeys)));
            }
            // With AddressInfo set, only the first child and the first device address are used,
            // and the parent and channel are not consulted.
            if (AddressInfo != null)
            {
                SetDeviceAddress(childSystemTags[0], AddressInfo.DeviceAddresses[0].Address);
                return;
            }

            Guid parentSystemTag = GetDtmSystemTag(ParentBLKey);
            IFdtChannelSubTopology subTopology = this.Environment.BLManager.GetChannelProvider(parentSystemTag).GetCommunicationChannel(parentSystemTag, ParentChannelId) as IFdtChannelSubTopology;
            DTMSystemTagListSchema.FDT systemTagList = new DTMSystemTagListSchema.FDT();
            systemTagList.DtmChildList = new DTMSystemTagListSchema.DtmChildList();
            systemTagList.DtmChildList.DtmSystemTagList = new DTMSystemTagListSchema.DtmSystemTagList();
            // For example, children with BLKeys A and B give two DtmSystemTag entries, A's tag
            // then B's, which are serialized to XML for the channel.
            systemTagList.DtmChildList.DtmSystemTagList.DtmSystemTag = childSystemTags.Select(systemTag => new DTMSystemTagListSchema.DtmSystemTag { systemTag = systemTag.ToString() }).ToArray();
            // A channel that is not an IFdtChannelSubTopology throws, and so does a channel that
            // returns false.
            if (subTopology == null || !subTopology.SetChildrenAddresses(FDT.Fdt1DataTypeUtility.SerializeToXml(systemTagList)))
            {
                throw new FAException(string.Format("Channel {0} of {1} did not set the addresses", ParentChannelId, ParentBLKey));
            }
        }

        /// <summary>
        /// Gives the DTM's parameters the bus address.
        /// </summary>
        private void SetDeviceAddress(Guid dtmSystemTag, string address)
        {
            IDtmParameter dtmParameter = this.Environment.BLManager.GetDtm(dtmSystemTag) as IDtmParameter;
            XmlDocument parameters = new XmlDocument();
            parameters.LoadXml(dtmParameter.GetParameters("FDT"));
            // Takes the first attribute named slaveAddress or busAddress in any namespace,
            // anywhere in the DTM's FDT parameters, and replaces its value in place.
            XmlNode addressNode = parameters.SelectSingleNode("//@*[local-name()='slaveAddress' or local-name()='busAddress']");
            if (addressNode == null)
            {
                throw new FAException(string.Format("The DTM {0} has no bus address", dtmSystemTag));
            }
            addressNode.Value = address;
            // The whole edited document goes back to the DTM, and a false return throws.
            if (!dtmParameter.SetParameters("FDT", parameters.OuterXml))
            {
                throw new FAException(string.Format("The DTM {0} did not take the address {1}", dtmSystemTag, address));
            }
        }
        #endregion
    }
}
