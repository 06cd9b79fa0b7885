/*
 * Receives a batch of audit trail notifications for one DTM, with a description and an online
 * flag.
 */
using System;

using Fdt;
using Fdt.Frame.AuditTrail;

namespace FA.FdtImpl.Environment.FrameObjectManagement
{
	public interface IFdtFrameAuditTrailEvents
	{
		void Notify(Guid dtmSystemTag,
			        FdtList<AuditTrailNotification> auditTrailNotifications,
			        String description, 
			        bool isOnlineNotification);
	}
}
