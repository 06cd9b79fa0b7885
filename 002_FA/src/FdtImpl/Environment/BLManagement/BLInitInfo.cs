using System;
using Fdt;
using Fdt.Dtm;

namespace FA.FdtImpl.Environment.BLManagement
{
    public enum BLLifeCycleState { NotInstantiated, Initialized, Configured, OpenedCommunicationObject, Released }

    /// <summary>
    /// Whether a DTM starts new (InitNew) or from its stored data (Load).
    /// </summary>
    public enum BLInitMode { DataNotInitialized, DataInitialized }

    /// <summary>
    /// How a DTM BL is initialized.
    /// </summary>
    public class BLInitInfo
    {
        public BLInitMode InitMode { get; set; }
        public UserInfo UserInfo { get; set; }
        public string Language { get; set; }
        public bool IsEnablePrivateDialog { get; set; }
        public Guid TypeId { get; set; }
        public bool CanGoOnline { get; set; }
        public DtmCategory DtmCategory { get; set; }
        public object NewChildTopology { get; set; }
    }

    /// <summary>
    /// Base class for what a DTM is instantiated with.
    /// </summary>
    public class DtmInitInfo
    {
        public bool IsInstanceForCatalogBuilding { get; set; }
    }

    public class DtmReleaseInfo { }

    public class ConnectionInfo { }

    public class DisconnectionInfo { }
}
