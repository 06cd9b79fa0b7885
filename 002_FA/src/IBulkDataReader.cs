/*
 * Fetches one bulk PersistentDataItem by dataset, record and subset key, for a session.
 */
using System;
using System.ServiceModel;


namespace FA
{
    public interface IBulkDataReader
    {
        PersistentDataItem GetBulkData(string datasetKey, string dataRecordId, string bulkDatasubsetkey, string piServerName, Guid sessionId);
    }
}
