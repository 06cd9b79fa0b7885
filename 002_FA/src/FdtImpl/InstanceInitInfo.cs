using System;

namespace FA.FdtImpl
{
    /// <summary>
    /// The stored data a DTM instance is loaded from.
    /// </summary>
    public class PersistentDatasetInfo
    {
        public string DatasetKey { get; set; }
        public string DataRecordId { get; set; }
        public bool IsEditable { get; set; }
        public FAPersistentData PersistentData { get; set; }
    }

    /// <summary>
    /// What a DTM instance is created and initialized with.
    /// </summary>
    public class InstanceInitInfo
    {
        public string DtmId { get; set; }
        public Guid TypeId { get; set; }
        public string InitXML { get; set; }
        public string Language { get; set; }
        public bool IsEnablePrivateDialog { get; set; }
        public Guid DataSetFormatId { get; set; }
        public PersistentDataType PersistentType { get; set; }
        public DeviceInfo DeviceInfo { get; set; }
    }

    /// <summary>
    /// The device a DTM instance stands for.
    /// </summary>
    public class DeviceInfo
    {
        public string DeviceId { get; set; }
        public string DeviceTag { get; set; }
        public int ManufacturerId { get; set; }
        public int DeviceTypeId { get; set; }
        public int DeviceRevision { get; set; }
    }
}
