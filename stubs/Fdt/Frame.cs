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

    public class SiblingTopologyNodes
    {
        public FdtList<TopologyNode> TopologyNodes { get; set; }
    }
}

namespace Fdt.Frame.Storage
{
    public class DataSubsetInfo { }
}

namespace Fdt.Frame.AuditTrail
{
    public class AuditTrailNotification
    {
        public string Descriptor { get; set; }
    }

    public class FunctionStartNotification : AuditTrailNotification
    {
        public string Name { get; set; }
    }

    public class GeneralNotification : AuditTrailNotification
    {
        public string Message { get; set; }
    }

    public class ParameterChangeNotification : AuditTrailNotification
    {
        public ParameterDescription BeforeChange { get; set; }
        public ParameterDescription AfterChange { get; set; }
    }

    public class ParameterDescription
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Unit { get; set; }
        public string Descriptor { get; set; }
    }
}
