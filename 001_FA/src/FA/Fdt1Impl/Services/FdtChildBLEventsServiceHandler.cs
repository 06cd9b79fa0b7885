/*
 * Passes child DTM notifications to an FDT 1.2 parent DTM. Only a parameter change is forwarded,
 * through the parent's IFdtEvents and with the child's system tag. Every other notification, and a
 * parameter change whose parent lacks IFdtEvents, is only logged through LogNotForwarded, which
 * names the parent key, the child key and the calling member.
 */
using System;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Services;
using FA.FrameCommon.SequenceManagement;
using Fdt;
using Logging;

namespace FA.Fdt1Impl.Services
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Services.IFdtChildBLEventsService"/> for an FDT environment v1.2: tells a parent
    /// DTM about its child, as far as the parent's IFdtEvents take it.
    /// </summary>
    internal class FdtChildBLEventsServiceHandler : FdtServiceHandler, IFdtChildBLEventsService
    {
        #region Ctor
        public FdtChildBLEventsServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(env, sequenceManager)
        {
        }
        #endregion

        #region IFdtChildBLEventsService members
        public void OnAddressInfoChanged(string parentBLKey, string childBLKey, Guid protocolId, FdtList<IdReference> changedDeviceAddress)
        {
            // The parent is not told; the change only leaves a log entry.
            LogNotForwarded(parentBLKey, childBLKey, "OnAddressInfoChanged()");
        }

        public void OnDeviceDataInfoChanged(string parentBLKey, string childBLKey, FdtList<IdReference> changedAccessibleData)
        {
            LogNotForwarded(parentBLKey, childBLKey, "OnDeviceDataInfoChanged()");
        }

        /// <summary>
        /// Tells the parent DTM that the parameters of its child changed.
        /// </summary>
        public void OnDtmParameterChanged(string parentBLKey, string childBLKey)
        {
            // The parent DTM object is checked for IFdtEvents. A parent that lacks the interface
            // cannot be told, so the method logs and returns instead of failing.
            Jigfdt.Fdt100.IFdtEvents parentEvents = GetDtm(parentBLKey) as Jigfdt.Fdt100.IFdtEvents;
            if (parentEvents == null)
            {
                LogNotForwarded(parentBLKey, childBLKey, "OnDtmParameterChanged()");
                return;
            }
            // The child is named by its system tag as a string, in the Guid's default form of 32
            // hex digits in hyphenated groups.
            parentEvents.OnChildParameterChanged(GetDtmSystemTag(childBLKey).ToString());
        }

        public void OnInstanceDataInfoChanged(string parentBLKey, string childBLKey, FdtList<IdReference> changedAccessibleData)
        {
            LogNotForwarded(parentBLKey, childBLKey, "OnInstanceDataInfoChanged()");
        }

        public void OnInstanceDataValueChanged(string parentBLKey, string childBLKey, FdtList<IdReference> changedAccessibleData)
        {
            LogNotForwarded(parentBLKey, childBLKey, "OnInstanceDataValueChanged()");
        }

        public void OnNetworkDataInfoChanged(string parentBLKey, string childBLKey, Guid protocolId, FdtList<IdReference> changedNetworkDataInfo)
        {
            // Network data changes are likewise only logged.
            LogNotForwarded(parentBLKey, childBLKey, "OnNetworkDataInfoChanged()");
        }

        public void OnProcessDataChanged(string parentBLKey, string childBLKey, Guid protocolId, FdtList<IdReference> changedIOSignalInfos)
        {
            LogNotForwarded(parentBLKey, childBLKey, "OnProcessDataChanged()");
        }
        #endregion

        /// <summary>
        /// Logs a notification an FDT 1.2 parent DTM has no interface member for.
        /// </summary>
        private void LogNotForwarded(string parentBLKey, string childBLKey, string method)
        {
            // Logged at Notification level, with the member name as the method, so each skipped
            // notification can be told apart in the log.
            Logger.LogInternalMessage(InternalLogCategory.Notification, string.Format("Not given to the FDT 1.2 parent {0} of {1}", parentBLKey, childBLKey), "FdtImpl.Services.FdtChildBLEventsServiceHandler", method);
        }
    }
}
