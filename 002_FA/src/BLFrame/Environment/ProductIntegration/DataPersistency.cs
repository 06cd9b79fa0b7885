/*
 * Declares four empty interfaces for historical, project, audit-trail and last-known data
 * persistence.
 */
namespace FA.BLFrame.Environment.ProductIntegration
{
    public interface IHistoricalDataPersistency { }

    public interface IProjectDataPersistency { }

    public interface IAuditTrailPersistency { }

    public interface ILastKnownDataPersistency { }
}
