/*
 * Groups four persistency services, for historical data, project data, audit trail and last-known
 * data, as read-only properties.
 */
using System;


namespace FA.BLFrame.Environment.ProductIntegration
{
    public interface IProductIntegration
    {
        IHistoricalDataPersistency HistoricalDataPersistency { get; }
        IProjectDataPersistency ProjectDataPersistency { get; }
        IAuditTrailPersistency AuditTrailPersistency { get; }
        ILastKnownDataPersistency LastKnownDataPersistency { get; }
    }
}
