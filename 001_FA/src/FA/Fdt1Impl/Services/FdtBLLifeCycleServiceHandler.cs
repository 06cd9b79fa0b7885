/*
 * Handles the life cycle of FDT 1.2 DTM instances for a BLKey. Queries for the DTM object, its
 * type info, its state and its channel provider go straight to the environment's BL manager, keyed
 * by the DTM system tag that the base class finds for the BLKey. Loading, unloading, addressing
 * and setting or unsetting the communication link each fill a sequence from the sequence manager
 * and run it with RunSequence, so each call returns once RunSequence returns. Setting the active
 * protocol only writes a log message.
 */
using System;
using FA.Fdt1Impl.Environment;
using FA.Fdt1Impl.SequenceManagement;
using FA.FdtImpl;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Environment.BLManagement;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;
using Fdt.Dtm;
using Fdt.Dtm.Network;
using Logging;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtBLLifeCycleService"/> for an FDT environment v1.2
    /// </summary>
    internal class FdtBLLifeCycleServiceHandler : FdtServiceHandler, IFdtBLLifeCycleService
    {
        #region Ctor
        public FdtBLLifeCycleServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region IFdtBLLifeCycleService members
        public AddressInfo GetAddressInfo(string BLKey, ProtocolInfo protocol)
        {
            Jigfdt.Fdt100.IDtmParameter dtmParameter = GetDtm(BLKey) as Jigfdt.Fdt100.IDtmParameter;
            // The address transformer is reached through the environment's FDT events listener,
            // with the environment taken here as an Fdt1ServiceProvider.
            BLEventsListener blEventsListener = (Environment as Fdt1ServiceProvider).FdtEventsListener.BLEvents as BLEventsListener;
            // The DTM's parameters, read with the "FDT" argument, go to the transformer together
            // with the protocol's id, and the transformer builds the address info for that
            // protocol.
            return blEventsListener.GetAddressInfoFromTransformer(dtmParameter.GetParameters("FDT"), protocol.ProtocolId);
        }

        public BLLifeCycleState GetBLContextLifeCycleState(string BLKey)
        {
            return Environment.BLManager.GetBLContextLifeCycleState(GetDtmSystemTag(BLKey));
        }

        public object GetCommunicationChannel(string parentBLKey, string BLKey, string channelId)
        {
            Guid parentSystemTag = GetDtmSystemTag(parentBLKey);
            // The channel is looked up on the parent's channel provider, by the parent's system
            // tag and the channel id.
            return GetChannelProvider(parentBLKey).GetCommunicationChannel(parentSystemTag, channelId);
        }

        public IChannelProvider GetChannelProvider(string BLKey)
        {
            IChannelProvider channelProvider = Environment.BLManager.GetChannelProvider(GetDtmSystemTag(BLKey));
            // A DTM with no channel provider has no channels, so the call fails here instead of
            // returning null to the caller.
            if (channelProvider == null)
            {
                throw new FAException(string.Format("The DTM of BLKey {0} has no channels", BLKey));
            }
            return channelProvider;
        }

        public object GetDtm(string BLKey)
        {
            return Environment.BLManager.GetDtm(GetDtmSystemTag(BLKey));
        }

        public TypeInfo GetTypeInfo(string BLKey)
        {
            return Environment.BLManager.GetTypeInfo(GetDtmSystemTag(BLKey));
        }

        public void LoadInstance(string BLKey, IBulkDataReader bulkDataReader, PersistentDatasetInfo persistentDataInstanceInfo, bool isHistory, InstanceInitInfo instanceInitInfo, FAUserInfo userInfo, string dtmDisplayLabel)
        {
            LoadInstanceFdtSequence sequence = SequenceManager.CreateSequence(typeof(LoadInstanceFdtSequence)) as LoadInstanceFdtSequence;
            sequence.BLKey = BLKey;
            sequence.BulkDataReader = bulkDataReader;
            sequence.PersistentDataInstanceInfo = persistentDataInstanceInfo;
            sequence.IsHistory = isHistory;
            sequence.InitInstanceInfo = instanceInitInfo;
            sequence.UserInfo = userInfo;
            sequence.DtmDisplayLabel = dtmDisplayLabel;
            RunSequence(sequence);
        }

        public void SetActiveProtocol(string BLKey, ProtocolInfo ProtocolInfo)
        {
            // The call changes nothing and only logs at Information level.
            Logger.LogInternalMessage(InternalLogCategory.Information, string.Format("FDT 1.2 DTMs keep their protocol, BLKey: {0}", BLKey), "FdtImpl.Services.FdtBLLifeCycleServiceHandler", "SetActiveProtocol()");
        }

        public void SetCommunicationLink(string BLKey, CommunicationLinkInfo communicationLinkInfo)
        {
            SetCommunicationLinkFdtSequence sequence = SequenceManager.CreateSequence(typeof(SetCommunicationLinkFdtSequence)) as SetCommunicationLinkFdtSequence;
            sequence.BLKey = BLKey;
            sequence.CommunicationLinkInfo = communicationLinkInfo;
            RunSequence(sequence);
        }

        public void SetDeviceAddress(string BLKey, AddressInfo addressInfo)
        {
            SetAddressFdtSequence sequence = SequenceManager.CreateSequence(typeof(SetAddressFdtSequence)) as SetAddressFdtSequence;
            // A single key is wrapped in the list that the address sequence takes. Unlike the
            // engineering service's SetAddress, this call sets no parent key or channel.
            sequence.ChildBLKeys = new System.Collections.Generic.List<string> { BLKey };
            sequence.AddressInfo = addressInfo;
            RunSequence(sequence);
        }

        public void UnloadInstance(string BLKey)
        {
            UnloadInstanceFdtSequence sequence = SequenceManager.CreateSequence(typeof(UnloadInstanceFdtSequence)) as UnloadInstanceFdtSequence;
            sequence.BLKey = BLKey;
            RunSequence(sequence);
        }

        public void UnsetCommunicationLink(string BLKey)
        {
            // The sequence checks that a DTM is loaded for the key and fails with FAException if
            // none is.
            UnsetCommunicationLinkFdtSequence sequence = SequenceManager.CreateSequence(typeof(UnsetCommunicationLinkFdtSequence)) as UnsetCommunicationLinkFdtSequence;
            sequence.BLKey = BLKey;
            RunSequence(sequence);
        }
        #endregion
    }
}
