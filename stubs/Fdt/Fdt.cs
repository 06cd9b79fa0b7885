// Stand-in for the FDT 2 .NET datatypes (Fdt, Fdt.Communication, Fdt.Deployment): only the members this repo uses.
using System;
using System.Collections.Generic;

namespace Fdt
{
    public class FdtList<T> : List<T>
    {
        public FdtList(params T[] items) : base(items) { }
    }

    public class IdReference { }

    public class ProgressInfo
    {
        public string Message { get; set; }
        public int PercentComplete { get; set; }
    }

    public delegate void ProgressCallback(ProgressInfo progressInfo);
    public delegate void ProgressCallback<T>(ProgressInfo progressInfo, T intermediateResult);

    public enum InstanceDataState { }

    public enum ApplicationId
    {
        fdtAdjustSetValue, fdtAssetManagement, fdtAuditTrail, fdtConfiguration, fdtDiagnosis, fdtForce, fdtObserve, fdtOfflineCompare,
        fdtOfflineParameterize, fdtOnlineCompare, fdtOnlineParameterize, fdtIdentify, fdtCalibration, fdtMainOperation, fdtNetworkManagement
    }

    public class UserInfo
    {
        public enum UserLevel { Observer, Operator, Maintainer, Specialist, PlanningEngineer, Expert, Admin, Guest, User }

        public UserInfo(string name, UserLevel level, string projectName)
        {
            Name = name;
            Level = level;
            ProjectName = projectName;
        }

        public string Name { get; set; }
        public UserLevel Level { get; set; }
        public string ProjectName { get; set; }
    }
}

namespace Fdt.Communication
{
    public class ChannelReference
    {
        public ChannelReference(Guid dtmSystemTag, string channelId)
        {
            DtmSystemTag = dtmSystemTag;
            ChannelId = channelId;
        }

        public Guid DtmSystemTag { get; set; }
        public string ChannelId { get; set; }
    }

    public class BusCategory { }
    public class ConnectRequest { }
    public class ConnectResponse { }
    public class DisconnectRequest { }
    public class DisconnectResponse { }
    public class TransactionRequest { }
    public class TransactionResponse { }
}

namespace Fdt.Deployment
{
    public class SetupManifest { }
    public class DtmManifest { }
    public class DtmUiManifest { }
}
