using System.Collections.Generic;

namespace FA
{
    public enum PersistentDataType { Unknown, Text, Stream, PropertyBag, CdData }

    public enum PersistentDataState { None, New, Modified, Unsaved, AllDataLoaded, AllDataModified, Invalid }

    public enum PersistentDataItemType { String, Stream }

    /// <summary>
    /// One serialized part of a DTM dataset.
    /// </summary>
    public class PersistentDataItem
    {
        public PersistentDataItem(string key, byte[] value, PersistentDataItemType itemType, PersistentDataState dataState)
        {
            Key = key;
            Value = value;
            ItemType = itemType;
            DataState = dataState;
        }

        public string Key { get; set; }
        public byte[] Value { get; set; }
        public PersistentDataItemType ItemType { get; set; }
        public PersistentDataState DataState { get; set; }
    }

    /// <summary>
    /// The persisted data of a DTM instance.
    /// </summary>
    public class FAPersistentData
    {
        public List<PersistentDataItem> DataContent { get; set; }
        public string ProgId { get; set; }
        public string DtmParameters { get; set; }
    }

    /// <summary>
    /// The data records kept for a device.
    /// </summary>
    public class PersistentDataRecords { }
}
