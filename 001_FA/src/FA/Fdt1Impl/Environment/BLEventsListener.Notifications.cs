/*
 * Relays a DTM's IBLEvents notifications to the frame's device instance events: each forwarded
 * method turns the DTM system tag into the frame's BLKey and passes the remaining arguments on
 * unchanged. Notifications the frame has no member for are only logged, and their payload is
 * dropped. The forwarding relies on mFdtSPDeviceInstanceEvents being set before the first
 * notification arrives.
 */
using System;
using System.IO;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Channels;
using Fdt.Frame.Storage;
using Logging;

namespace FA.Fdt1Impl.Environment
{
    /// <summary>
    /// The IBLEvents notifications that go to the frame's device instance events as they are, by BLKey.
    /// </summary>
    public partial class BLEventsListener
    {
        #region IBLEvents Members
        /// <summary>
        /// The new active type is not passed on; only the system tag is logged.
        /// </summary>
        public void OnActiveTypeChanged(Guid dtmSystemTag, TypeInfo activeType)
        {
            LogNotForwarded(dtmSystemTag, "OnActiveTypeChanged()");
        }

        /// <summary>
        /// Channel changes are only logged, so the frame learns of none through this listener.
        /// </summary>
        public void OnChannelsChanged(Guid dtmSystemTag, CommunicationChannelInfo communicationChannelInfo)
        {
            LogNotForwarded(dtmSystemTag, "OnChannelsChanged()");
        }

        public void OnCommunicationInProgressChanged(Guid dtmSystemTag, bool isCommunicating)
        {
            mFdtSPDeviceInstanceEvents.OnCommunicationInProgressChanged(GetBLKeyFromDtmSystemTag(dtmSystemTag), isCommunicating);
        }

        public void OnDeviceDataInfoChanged(Guid dtmSystemTag, FdtList<IdReference> changedAccessibleData)
        {
            mFdtSPDeviceInstanceEvents.OnDeviceDataInfoChanged(GetBLKeyFromDtmSystemTag(dtmSystemTag), changedAccessibleData);
        }

        /// <summary>
        /// The type check result is discarded after logging.
        /// </summary>
        public void OnDeviceTypeCheckFinished(Guid dtmSystemTag, DeviceTypeCheckResult checkResult)
        {
            LogNotForwarded(dtmSystemTag, "OnDeviceTypeCheckFinished()");
        }

        public void OnInstanceDataInfoChanged(Guid dtmSystemTag, FdtList<IdReference> changedAccessibleData)
        {
            mFdtSPDeviceInstanceEvents.OnInstanceDataInfoChanged(GetBLKeyFromDtmSystemTag(dtmSystemTag), changedAccessibleData);
        }

        /// <summary>
        /// Keyed by the child's system tag, so the frame sees the change on the child's BLKey.
        /// </summary>
        public void OnInstanceDataValueChanged(Guid childDtmSystemTag, FdtList<IdReference> changedAccessibleData)
        {
            mFdtSPDeviceInstanceEvents.OnInstanceDataValueChanged(GetBLKeyFromDtmSystemTag(childDtmSystemTag), changedAccessibleData);
        }

        public void OnModifiedInDeviceChanged(Guid dtmSystemTag, bool modifiedOnline)
        {
            mFdtSPDeviceInstanceEvents.OnModifiedInDeviceChanged(GetBLKeyFromDtmSystemTag(dtmSystemTag), modifiedOnline);
        }

        /// <summary>
        /// protocolId goes through untouched alongside the child's BLKey.
        /// </summary>
        public void OnNetworkDataInfoChanged(Guid childDtmSystemTag, Guid protocolId, FdtList<IdReference> changedNetworkDataItems)
        {
            mFdtSPDeviceInstanceEvents.OnNetworkDataInfoChanged(GetBLKeyFromDtmSystemTag(childDtmSystemTag), protocolId, changedNetworkDataItems);
        }

        public void OnProcessDataChanged(Guid childDtmSystemTag, Guid protocolId, FdtList<IdReference> changedIOSignalInfos)
        {
            mFdtSPDeviceInstanceEvents.OnProcessDataChanged(GetBLKeyFromDtmSystemTag(childDtmSystemTag), protocolId, changedIOSignalInfos);
        }

        /// <summary>
        /// masterId and the changed items are dropped; only the tag is logged.
        /// </summary>
        public void OnProcessImageChanged(Guid dtmSystemTag, string masterId, FdtList<IdReference> changedProcessImageItems)
        {
            LogNotForwarded(dtmSystemTag, "OnProcessImageChanged()");
        }

        /// <summary>
        /// Transaction started, committed and closed are relayed one by one as the DTM calls them;
        /// this listener keeps no transaction state and adds no ordering of its own.
        /// </summary>
        public void OnTransactionClosed(Guid dtmSystemTag)
        {
            mFdtSPDeviceInstanceEvents.OnTransactionClosed(GetBLKeyFromDtmSystemTag(dtmSystemTag));
        }

        public void OnTransactionCommitted(Guid dtmSystemTag, FdtList<DataSubsetInfo> changedDataSubsets)
        {
            mFdtSPDeviceInstanceEvents.OnTransactionCommitted(GetBLKeyFromDtmSystemTag(dtmSystemTag), changedDataSubsets);
        }

        public void OnTransactionStarted(Guid dtmSystemTag)
        {
            mFdtSPDeviceInstanceEvents.OnTransactionStarted(GetBLKeyFromDtmSystemTag(dtmSystemTag));
        }

        /// <summary>
        /// The stream is handed on without being read or rewound here.
        /// </summary>
        public void OnDtmSpecificEventOccured(Guid dtmSystemTag, MemoryStream eventMessageStream)
        {
            mFdtSPDeviceInstanceEvents.OnDtmSpecificEventOccured(GetBLKeyFromDtmSystemTag(dtmSystemTag), eventMessageStream);
        }

        public void OnDeviceStatusChanged(Guid dtmSystemTag, DeviceStatus newDeviceStatus)
        {
            mFdtSPDeviceInstanceEvents.OnDeviceStatusChanged(GetBLKeyFromDtmSystemTag(dtmSystemTag), newDeviceStatus);
        }

        public void OnInstanceDataStateChanged(Guid dtmSystemTag, InstanceDataState instanceDataState)
        {
            mFdtSPDeviceInstanceEvents.OnInstanceDataStateChanged(GetBLKeyFromDtmSystemTag(dtmSystemTag), instanceDataState);
        }
        #endregion

        /// <summary>
        /// Logs a notification the frame's device instance events have no member for.
        /// </summary>
        private void LogNotForwarded(Guid dtmSystemTag, string method)
        {
            // Logged at Notification level under the listener's class name, with the caller's
            // method name given as text.
            Logger.LogInternalMessage(InternalLogCategory.Notification, string.Format("Not forwarded to the frame, system tag: {0}", dtmSystemTag), "Environment.BLEventsListener", method);
        }
    }
}
