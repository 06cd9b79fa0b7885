/*
 * Relays audit trail entries from FDT 1.2 DTMs to the frame's audit trail listener, swapping the
 * DTM system tag for the frame's BLKey.
 */
using System;
using Fdt;
using Fdt.Frame.AuditTrail;
using FA.FdtImpl.Environment;
using FA.FdtImpl.Environment.FrameObjectManagement;

namespace FA.Fdt1Impl.Environment
{
    /// <summary>
    /// Implements <see cref="FA.FdtImpl.Environment.FrameObjectManagement.IFdtFrameAuditTrailEvents"/> to hand the DTM's
    /// audit trail entries to the frame's audit trail, by BLKey.
    /// </summary>
    public class FdtFrameAuditTrailEventsListener : IFdtFrameAuditTrailEvents
    {
        private IFdtEnvironment mEnv;
        private FA.FdtImpl.Events.IFdtSPAuditTrailEvents mAuditTrailEventsListener;

        /// <summary>
        /// Must run before Notify, which reads both fields.
        /// </summary>
        public void Initialize(IFdtEnvironment env, FA.FdtImpl.Events.IFdtSPAuditTrailEvents auditTrailEventsListener)
        {
            mEnv = env;
            mAuditTrailEventsListener = auditTrailEventsListener;
        }

        public void Notify(Guid dtmSystemTag, FdtList<AuditTrailNotification> auditTrailNotifications, string description, bool isOnlineNotification)
        {
            // env has to be an Fdt1ServiceProvider: otherwise the as cast yields null and the
            // member access throws NullReferenceException.
            string BLKey = (mEnv as Fdt1ServiceProvider).DtmSystemTagMap.GetBLKeyFromDtmSystemTag(dtmSystemTag);
            // The notifications list, description and online flag go on as received.
            mAuditTrailEventsListener.Notify(BLKey, auditTrailNotifications, description, isOnlineNotification);
        }
    }
}
