/*
 * Declares reading and writing of persistent device data per device tag and database key. ReadData
 * returns FAPersistentData and updates the record id and prog id through ref parameters. WriteData
 * returns a string and takes an optional recordIdToOverwrite.
 */
using System;

namespace FA.BLFrame.Environment.PersistenceHandler
{
    public interface IPersistenceDataAccessor
    {
        FAPersistentData ReadData(string uniqueDeviceTag, string dbKey, ref string dataRecordId, ref String progId, byte[] dataContent, string piServerName, Guid SessionId);
        string WriteData(string uniqueDeviceTag, string dbKey, string dtmVendor, string dtmModel, string dtmRevision,
                         string recordLabel, string machineName, FAUserInfo userInfo, DateTime dateTime, FAPersistentData persistentData, string piServerName, Guid SessionId, string recordIdToOverwrite = "");
    }
}
