// Stand-in for the FDT 2 .NET DTM datatypes (Fdt.Dtm and below): only the members this repo uses.
namespace Fdt.Dtm
{
    /// <summary>
    /// TypeInfo, DtmInfo, DeviceStatus, DeviceTypeCheckResult, DataInfo, WriteRequest and
    /// ProcessImageInfo have empty bodies and InstanceDataType has no values in this stub, so none
    /// of them carries data, unlike the FDT 2 datatypes of these names, which hold DTM and device
    /// information.
    /// </summary>
    public class TypeInfo { }
    public class DtmInfo { }
    public class DeviceStatus { }
    public class DeviceTypeCheckResult { }
    public enum DtmCategory { Generic, CommParameterRequired, CommParameterSpecified }
    public enum OnlineState { Offline, Online }
    public enum SupportedTransfer { FdtSupportedTransferNONE, FdtSupportedTransferOPT }
    public enum InstanceDataType { }

    public class Document
    {
        public enum DocumentClassification { Documentation }

        public string Label { get; set; }
        public System.Uri PathOrUrl { get; set; }
        public DocumentClassification Classification { get; set; }
    }
}

namespace Fdt.Dtm.Functions
{
    public class FunctionInfo
    {
        public FdtList<FunctionItem> FunctionItems { get; set; }
    }

    public class FunctionItem
    {
        public string Label { get; set; }
        public string Descriptor { get; set; }
        public bool Hidden { get; set; }
        public bool Enabled { get; set; }
    }

    public class ExecutableFunction : FunctionItem
    {
        public int FunctionId { get; set; }
        public ApplicationId? ApplicationId { get; set; }
    }

    public class UiFunction : ExecutableFunction { }
    public class CommandFunction : ExecutableFunction { }
    public class FunctionSeparator : FunctionItem { }

    public class FunctionGroup : FunctionItem
    {
        public FdtList<FunctionItem> FunctionItems { get; set; }
    }

    public class ModuleFunctionGroup : FunctionGroup
    {
        public string ModuleId { get; set; }
    }

    public class DocumentFunction : FunctionItem
    {
        public Document Document { get; set; }
    }
    public class FunctionResult
    {
        public bool Succeeded { get; set; }
    }
}

namespace Fdt.Dtm.Channels
{
    public class CommunicationChannelInfo
    {
        public FdtList<Fdt.Communication.ChannelReference> Channels { get; set; }
    }
}

namespace Fdt.Dtm.Network
{
    public class AddressInfo
    {
        public FdtList<DeviceAddress> DeviceAddresses { get; set; }
    }

    public class DeviceAddress
    {
        public string Address { get; protected set; }
    }

    public class DeviceAddress<T> : DeviceAddress
    {
        public DeviceAddress(int index, T address)
        {
            Index = index;
            Value = address;
            Address = address.ToString();
        }

        public int Index { get; set; }
        public T Value { get; set; }
    }
}

namespace Fdt.Dtm.Comparison
{
    public class ComparisonResult
    {
        public bool IsDifferent { get; set; }
        public FdtList<ComparisonDetails> Details { get; set; }
    }

    public class ComparisonDetails
    {
        public string Descriptor { get; set; }
        public string Label { get; set; }
        public string ValueInInstanceDataSet { get; set; }
        public string ValueInReference { get; set; }
    }
}

namespace Fdt.Dtm.Reporting
{
    public class ReportInfo
    {
        public FdtList<ReportItem> AvailableReports { get; set; }
    }

    public class ReportItem
    {
        public string Label { get; set; }
        public string Description { get; set; }
        public int ReportId { get; set; }
    }

    public class ExecutableReport : ReportItem
    {
        public int LinkedFunctionId { get; set; }
    }
}

namespace Fdt.Dtm.DataAccess
{
    public class DataInfo { }

    public class ReadRequest
    {
        public string Id { get; set; }
    }

    public class WriteRequest { }

    public class ResponseInfo
    {
        public string Id { get; set; }
        public string Value { get; set; }
    }
}

namespace Fdt.Dtm.ProcessImage
{
    public class ProcessImageInfo { }
}
