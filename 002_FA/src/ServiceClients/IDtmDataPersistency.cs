using Fdt.Dtm;
using FA.BLFrame.Environment.PersistentData;

namespace FA.ServiceClients
{
    /// <summary>
    /// Data Persistency Interface.
    /// </summary>
    public interface IDtmDataPersistency
    {
        /// <summary>
        /// Method to save serialized Data to Local Storage.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique Device Tag.</param>
        /// <param name="newRecordLabel">Data Saving name.</param>
        /// <param name="persistentData">Serialized Data.</param>
        /// <param name="persistencyType">instance data type.</param>
        /// <param name="recordIdToOverwrite">if the existing data has to be overwritten by a new data (SaveToSameFrom), the previous recordId can be send by UI</param>
        void SaveData(string uniqueDeviceTag, string newRecordLabel, FAPersistentData persistentData, InstanceDataType persistencyType, string recordIdToOverwrite = "");

        /// <summary>
        /// Method to Get Serialized Data from Local Storage.
        /// </summary>
        /// <param name="uniqueDeviceTag">uniqueDeviceTag.</param>
        /// <returns>Serialized Data.</returns>
        byte[] GetPersistentData(string uniqueDeviceTag);

        /// <summary>
        /// Method To get Data Records for specific Device.
        /// </summary>
        /// <param name="uniqueDeviceTag">unique Device Tag.</param>
        /// <param name="dbKey"></param>
        /// <returns>Guid or operationStatusInfo.</returns>
        System.Guid GetRecordInfosForDevice(string uniqueDeviceTag, string dbKey);

        /// <summary>
        /// GetRecordInfosForDeviceType to get persisted records for given Device Type.
        /// </summary>
        /// <param name="deviceTypeInfo"></param>
        /// <returns></returns>
        System.Guid GetRecordInfosForDeviceType(FADeviceTypeInfo deviceTypeInfo);

        /// <summary>
        /// Method to get the persist data based on records id.
        /// </summary>
        /// <param name="uniqueDeviceTag">Unique Device Tag.</param>
        /// <param name="dbKey"></param>
        /// <param name="recordId">Record Id.</param>
        /// <returns>Serialized data.</returns>
        PersistentDataRecord GetDataRecordByRecordId(string uniqueDeviceTag, string dbKey, string recordId);

        /// <summary>
        /// Method To Read DataFromPersistentStore
        /// </summary>
        /// <param name="uniqueDeviceTag">uniqueDeviceTag.</param>
        /// <param name="dbKey"></param>
        /// <param name="dataRecordId">dataRecordId.</param>
        /// <param name="instanceDataType">instanceDataType.</param>
        /// <param name="fdtVersion">fdtVersion.</param>
        /// <returns>FAPersistentData.</returns>
        FAPersistentData ReadData(string uniqueDeviceTag, string dbKey, string dataRecordId,
            InstanceDataType instanceDataType, FAFdtVersion fdtVersion);

        /// <summary>
        /// Method to get persistent data state.
        /// </summary>
        /// <param name="uniqueDeviceTag"></param>
        /// <returns></returns>
        PersistentDataState GetPersistentDataState(string uniqueDeviceTag);

        
        /// <summary>
        /// RecordInfosRetrievedEvent.
        /// </summary>
        event RecordInfosRetrievedDelegate RecordInfosRetrievedEvent;

        /// <summary>
        /// DataSavedEvent.
        /// </summary>
        event DataSavedDelegate DataSavedEvent;
    }
}
