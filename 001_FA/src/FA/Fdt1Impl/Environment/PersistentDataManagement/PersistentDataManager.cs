/*
 * Keeps datasets in memory and hands out a Guid handle for each one. CreateDataset either reuses
 * an existing dataset or builds a new stream or property-bag dataset and registers it. Two
 * dictionaries share the state: one maps a dataset key to the ids created under it, the other maps
 * each id to its object. Every other method looks a dataset up by id. RemoveDataset clears an id
 * from both dictionaries.
 */
using FA.FdtImpl.Environment.DatasetManagement;
using System.Collections.Generic;
using System.Linq;
using System;

namespace FA.Fdt1Impl.Environment.PersistentDataManagement
{
    class PersistentDataManager : IDatasetManagement
    {
        /// <summary>
        /// Maps each dataset key to the ids created under it; a key can collect several ids, for
        /// example one online and several offline ones with different record ids.
        /// </summary>
        Dictionary<string, List<Guid>> mPersistentDataKeyDictionary;
        /// <summary>
        /// Maps each id to its dataset object; an entry can hold null when CreateNewPersistentData
        /// gets a type it does not handle.
        /// </summary>
        Dictionary<Guid, PersistentData> mPersistentDataDictionary;

        public PersistentDataManager()
        {
            mPersistentDataKeyDictionary = new Dictionary<string, List<Guid>>();
            mPersistentDataDictionary = new Dictionary<Guid, PersistentData>();
        }

        #region IDatasetManagement Members

        /// <summary>
        /// Decides between reuse and creation by scanning the ids under datasetKey. When an online
        /// dataset already exists, an online request never creates a new one. It gets that
        /// dataset's id only if the record id matches, and Guid.Empty otherwise. An offline request
        /// reuses the first offline dataset with the same record id. Otherwise it creates a new
        /// one. Example: the key holds one online entry with record "A", and an online request
        /// comes for "B". The result is Guid.Empty and nothing is created.
        /// </summary>
        public Guid CreateDataset(IBulkDataReader bulkDataReader, string datasetKey, List<PersistentDataItem> dataContent, string dataRecordId, bool isOnline, bool isEditable, Guid datasetFormatId, PersistentDataType type, string progID)
        {
            bool isNewDataset = true;
            Guid persistentDataId = Guid.Empty;
            string persistentDataKey = datasetKey;

            try
            {
                List<Guid> persistentDataIdList = GetListofPersistentDataId(persistentDataKey);

                if (persistentDataIdList.Count == 0)
                    isNewDataset = true;
                else
                {
                    // With no break on the online branch, the last online entry in the list
                    // decides the result.
                    foreach (Guid dataId in persistentDataIdList)
                    {
                        PersistentData persistentData = GetPersistentDataFromDictionary(dataId);
                        if (persistentData != null)
                        {
                            if (isOnline == true)
                            {
                                if (persistentData.IsOnline == true)
                                {
                                    isNewDataset = false;
                                    if (persistentData.DataRecordId == dataRecordId)
                                        persistentDataId = persistentData.PersistentDataId;
                                    else
                                        persistentDataId = Guid.Empty;
                                }
                            }
                            else
                                if (persistentData.IsOnline == false)
                                {
                                    // An offline entry whose record id differs sets isNewDataset
                                    // back to true. Offline entries with other record ids
                                    // therefore lead to creation.
                                    if (persistentData.DataRecordId == dataRecordId)
                                    {
                                        persistentDataId = persistentData.PersistentDataId;
                                        isNewDataset = false;
                                        break;
                                    }
                                    else
                                        isNewDataset = true;
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only lookup failures are wrapped here. Creation below runs outside this try
                // block, so its exceptions pass through unchanged.
                throw new FAException("DatasetManager CreateDataset Exception" + ex.Message);
            }

            if (isNewDataset == true)
                return CreateNewPersistentData(persistentDataKey, dataRecordId, isOnline, isEditable, dataContent, type, progID);
            else
            {
                if (persistentDataId != Guid.Empty)
                    return persistentDataId;
            }
            return Guid.Empty;
        }

        public object GetDataset(Guid datasetId)
        {
            return GetPersistentDataFromDictionary(datasetId);
        }

        public void RemoveDataset(Guid datasetId)
        {

            PersistentData persistentData = GetPersistentDataFromDictionary(datasetId);
            if (persistentData != null)
            {
                persistentData = null;
                mPersistentDataDictionary.Remove(datasetId);
            }

            if ((mPersistentDataKeyDictionary != null) && (mPersistentDataKeyDictionary.Count > 0))
            {
                // When no list holds the id, FirstOrDefault returns a default KeyValuePair whose
                // Key is null. That triggers the early return.
                string key = mPersistentDataKeyDictionary.Where(c => c.Value.Contains(datasetId)).FirstOrDefault().Key;
                if (key == null)
                    return;
                // The returned list is the one stored in the dictionary, so removing from it
                // updates the key mapping directly. An emptied list stays registered under its
                // key.
                List<Guid> persistentDataIdList = GetListofPersistentDataId(key);

                if (persistentDataIdList != null)
                    persistentDataIdList.Remove(datasetId);
            }
        }

        public List<PersistentDataItem> GetSerializedData(Guid persistentDataId)
        {
            PersistentData persistentData = GetDataset(persistentDataId) as PersistentData;
            return persistentData?.Serialize();
        }

        /// <summary>
        /// Without a state argument, the dataset is marked Modified. Unknown ids are ignored.
        /// </summary>
        public void OnDatasetModified(Guid datasetId, PersistentDataState persistentDataState = PersistentDataState.Modified)
        {
            PersistentData persistentData = GetDataset(datasetId) as PersistentData;
            if (persistentData!= null)
                persistentData.SetDataState(persistentDataState);
        }

        public void MonitorDataState(Guid datasetId, bool isMonitorDataState)
        {
            PersistentData persistentData = GetDataset(datasetId) as PersistentData;
            if (persistentData != null)
                persistentData.MonitorDataState(isMonitorDataState);
        }

        /// <summary>
        /// An unknown id makes the cast yield null. The dereference then throws, and the catch
        /// turns that into Invalid.
        /// </summary>
        public PersistentDataState GetDatasetState(Guid datasetId)
        {
            try
            {
                PersistentData persistentData = GetDataset(datasetId) as PersistentData;
                return persistentData.DataState;
            }
            catch
            {
                return PersistentDataState.Invalid;
            }
        }

        #endregion

        /// <summary>
        /// Always registers a fresh Guid, even for a key that already has entries. Types other than
        /// Stream and PropertyBag register a null object under a valid id.
        /// </summary>
        private Guid CreateNewPersistentData(string persistentDataKey, string dataRecordId, bool isOnline, bool isEditable, List<PersistentDataItem> dataContent, PersistentDataType type, string progID)
        {
            Guid persistentDataId = Guid.NewGuid();
            PersistentData data = null;

            switch (type)
            {
                case PersistentDataType.Stream:
                    data = new PersistentDataStream(persistentDataId, dataContent, dataRecordId, isOnline, isEditable, type, progID);
                    break;
                case PersistentDataType.PropertyBag:
                    data = new PersistentDataPropertyBag(persistentDataId, dataContent, dataRecordId, isOnline, isEditable, type, progID);
                    break;
            }

            lock (mPersistentDataKeyDictionary)
            {
                if (!mPersistentDataKeyDictionary.ContainsKey(persistentDataKey))
                    mPersistentDataKeyDictionary[persistentDataKey] = new List<Guid>();
                mPersistentDataKeyDictionary[persistentDataKey].Add(persistentDataId);
            }

            lock (mPersistentDataDictionary)
            {
                mPersistentDataDictionary.Add(persistentDataId, data);
            }

            return persistentDataId;
        }

        /// <summary>
        /// Returns the stored list itself when the key exists, not a copy, so callers see and
        /// change the live mapping. For an unknown key it returns a new empty list that is never
        /// stored.
        /// </summary>
        private List<Guid> GetListofPersistentDataId(string persistentDataKey)
        {
            List<Guid> persistentDataIdList = new List<Guid>();

            lock (mPersistentDataKeyDictionary)
            {
                if (mPersistentDataKeyDictionary.ContainsKey(persistentDataKey))
                    persistentDataIdList = mPersistentDataKeyDictionary[persistentDataKey];
            }

            return persistentDataIdList;
        }

        private PersistentData GetPersistentDataFromDictionary(Guid persistentDataId)
        {
            if (mPersistentDataDictionary.ContainsKey(persistentDataId))
                return mPersistentDataDictionary[persistentDataId];
            else
                return null;
        }
    }
}
