// Stand-in for the FDT 2 .NET frame datatypes (Fdt.Frame and below): only the members this repo uses.
using System;

namespace Fdt.Frame
{
    public enum TraceEventType { Error }
    public enum SiblingFilter { }

    public class TopologyNode
    {
        public Guid DtmSystemTag { get; set; }
    }

    public class ChildTopologyNodes
    {
        public FdtList<TopologyNode> TopologyNodes { get; set; }
    }

    public class ParentTopologyNodes
    {
        public FdtList<TopologyNode> TopologyNodes { get; set; }
    }

    public class SiblingTopologyNodes { }
}

namespace Fdt.Frame.Storage
{
    public class DataSubsetInfo { }
}

namespace Fdt.Frame.AuditTrail
{
    public class AuditTrailNotification { }
}
