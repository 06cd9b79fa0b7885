/*
 * Answers the topology questions of FDT 1.2 DTMs by passing them on to the frame side, which works
 * in BLKeys. Each call turns the DTM system tags it gets into BLKeys through the service
 * provider's DtmSystemTagMap, and turns BLKeys in the answers back into system tags. Add, move,
 * remove, type and DTM lookups go to the frame's asynchronous topology listener. Child, parent and
 * sibling queries are answered at once from the environment's BLInstanceInfoHelper. Initialize has
 * to run first, because every member uses the two fields it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fdt;
using Fdt.Communication;
using Fdt.Dtm;
using Fdt.Frame;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Environment.FrameObjectManagement;

namespace FA.Fdt1Impl.Environment
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Environment.FrameObjectManagement.IFdtFrameTopologyEvents"/>: the DTM's questions
    /// about the topology, answered from the frame's topology by BLKey and given back by DTM system tag.
    /// </summary>
    public class FdtFrameTopologyEventsListener : IFdtFrameTopologyEvents
    {
        /// <summary>
        /// Has to be the Fdt1ServiceProvider, because GetBLKey and GetDtmSystemTag cast it to reach
        /// its DtmSystemTagMap. Its BLInstanceInfoHelper answers the child, parent and sibling
        /// queries.
        /// </summary>
        private IFdtEnvironment mEnv;
        /// <summary>
        /// The frame side that handles the asynchronous topology requests. It speaks BLKeys, so
        /// each call here converts the system tags before passing them on.
        /// </summary>
        private FA.FdtImpl.Events.IFdtSPTopologyEvents mTopologyEventsListener;

        /// <summary>
        /// Has to be called before any other member, because both fields stay null until then.
        /// </summary>
        public void Initialize(IFdtEnvironment env, FA.FdtImpl.Events.IFdtSPTopologyEvents topologyEventsListener)
        {
            mEnv = env;
            mTopologyEventsListener = topologyEventsListener;
        }

        #region IFdtFrameTopologyEvents Members
        public IAsyncResult BeginAddChild(Guid dtmSystemTag, TypeInfo dtmTypeInfo, ChannelReference destinationChannel, Guid dtmSystemTagOfNewPredecessor, AsyncCallback callback, object asyncState)
        {
            // Only the parent's tag is converted here. The child's type and the target channel
            // pass through as they are, and EndAddChild converts the frame's answer back into a
            // system tag.
            return mTopologyEventsListener.BeginAddChild(GetBLKey(dtmSystemTag), dtmTypeInfo, destinationChannel, callback, asyncState);
        }

        public IAsyncResult BeginGetDtm(Guid dtmSystemTag, Guid targetDtmSystemTag, AsyncCallback callback, object asyncState)
        {
            return mTopologyEventsListener.BeginGetDtm(GetBLKey(dtmSystemTag), GetBLKey(targetDtmSystemTag), callback, asyncState);
        }

        public IAsyncResult BeginGetSupportedTypes(DtmInfo dtmInfo, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            return mTopologyEventsListener.BeginGetSupportedTypes(dtmInfo, progress, callback, asyncState);
        }

        public IAsyncResult BeginMoveChild(Guid dtmSystemTag, ChannelReference sourceChannel, ChannelReference destinationChannel, Guid dtmSystemTagOfNewPredecessor, AsyncCallback callback, object asyncState)
        {
            return mTopologyEventsListener.BeginMoveChild(GetBLKey(dtmSystemTag), sourceChannel, destinationChannel, callback, asyncState);
        }

        public IAsyncResult BeginRemoveChild(Guid dtmSystemTag, ChannelReference sourceChannel, AsyncCallback callback, object asyncState)
        {
            return mTopologyEventsListener.BeginRemoveChild(GetBLKey(dtmSystemTag), sourceChannel, callback, asyncState);
        }

        public IAsyncResult BeginRepositionChild(Guid dtmSystemTagOfChildtoReposition, Guid dtmSystemTagOfNewPredecessor, AsyncCallback callback, object asyncState)
        {
            // Both halves of reposition throw NotSupportedException, so a caller fails at Begin
            // and never gets an IAsyncResult to end.
            throw new NotSupportedException("The frame's topology has no reposition of a child.");
        }

        /// <summary>
        /// Gets the system tag of the child the frame added (it answers with the child's BLKey).
        /// </summary>
        public Guid EndAddChild(IAsyncResult asyncResult)
        {
            return GetDtmSystemTag(mTopologyEventsListener.EndAddChild(asyncResult) as string);
        }

        public object EndGetDtm(IAsyncResult asyncResult)
        {
            return mTopologyEventsListener.EndGetDtm(asyncResult);
        }

        public FdtList<TypeInfo> EndGetSupportedTypes(IAsyncResult asyncResult)
        {
            // The as cast gives null when the frame's result is not an FdtList<TypeInfo>.
            return mTopologyEventsListener.EndGetSupportedTypes(asyncResult) as FdtList<TypeInfo>;
        }

        public void EndMoveChild(IAsyncResult asyncResult)
        {
            mTopologyEventsListener.EndMoveChild(asyncResult);
        }

        public void EndRemoveChild(IAsyncResult asyncResult)
        {
            mTopologyEventsListener.EndRemoveChild(asyncResult);
        }

        public void EndRepositionChild(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("The frame's topology has no reposition of a child.");
        }

        public ChildTopologyNodes GetChildNodes(ChannelReference channelReference)
        {
            // The channel reference carries the parent DTM's system tag and the channel id. The
            // helper lists the BLKeys of the children on that channel.
            List<string> children = mEnv.BLInstanceInfoHelper.GetChildrenInfo(GetBLKey(channelReference.DtmSystemTag), channelReference.ChannelId);
            return new ChildTopologyNodes { TopologyNodes = GetTopologyNodes(children) };
        }

        public object GetDeviceIdentInfo(Guid dtmSystemTag, Guid typeId, BusCategory busCategory)
        {
            return mTopologyEventsListener.GetDeviceIdentInfo(GetBLKey(dtmSystemTag), typeId, busCategory);
        }

        public object GetDtmInfoList(Guid dtmSystemTag)
        {
            return mTopologyEventsListener.GetDtmInfoList(GetBLKey(dtmSystemTag));
        }

        public ParentTopologyNodes GetParentNodes(Guid dtmSystemTag)
        {
            List<FA.FdtFacilitation.CommTopologyInfo> parents = mEnv.BLInstanceInfoHelper.GetParentInfo(GetBLKey(dtmSystemTag));
            // Each parent info is reduced to its BLKey. A null list from the helper stays null; it
            // does not become an empty node list.
            return new ParentTopologyNodes { TopologyNodes = GetTopologyNodes(parents == null ? null : parents.Select(parent => parent.BLKey).ToList()) };
        }

        public SiblingTopologyNodes GetSiblingNodes(Guid dtmSystemTag, SiblingFilter siblingFilter)
        {
            return new SiblingTopologyNodes { TopologyNodes = GetTopologyNodes(mEnv.BLInstanceInfoHelper.GetSiblingsInfo(GetBLKey(dtmSystemTag))) };
        }
        #endregion

        #region Private Methods
        private FdtList<TopologyNode> GetTopologyNodes(List<string> BLKeys)
        {
            // Keeps the order of the keys. For example, BLKeys [k1, k2] give two nodes whose
            // DtmSystemTag values are the tags mapped from k1 and then k2. A null list gives null.
            return BLKeys == null ? null : new FdtList<TopologyNode>(BLKeys.Select(BLKey => new TopologyNode { DtmSystemTag = GetDtmSystemTag(BLKey) }).ToArray());
        }

        private string GetBLKey(Guid dtmSystemTag)
        {
            return (mEnv as Fdt1ServiceProvider).DtmSystemTagMap.GetBLKeyFromDtmSystemTag(dtmSystemTag);
        }

        private Guid GetDtmSystemTag(string BLKey)
        {
            return (mEnv as Fdt1ServiceProvider).DtmSystemTagMap.GetDtmSystemTagFromBLKey(BLKey);
        }
        #endregion
    }
}
