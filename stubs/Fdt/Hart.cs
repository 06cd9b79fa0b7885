// Stand-in for the FDT 2 .NET HART datatypes (Fdt.Hart, Fdt.Communication.Hart, Fdt.Dtm.Network.Hart): only the members this repo uses.
using System;
using Fdt.Communication;
using Fdt.Dtm.Network.Hart;

namespace Fdt.Hart
{
    public static class HartBasicInfo
    {
        /// <summary>Bus category of HART.</summary>
        public static readonly Guid ProtocolId = new Guid("036D1498-387B-11D4-86E1-00E0987270B9");
    }
}

namespace Fdt.Dtm.Network.Hart
{
    public class HartLongAddress { }

    public class HartDeviceAddress
    {
        public enum AddressingModeSelection { Auto }

        /// <summary>
        /// The constructor stores only the short address and short tag, and drops longTag,
        /// addressingMode and longAddress, whereas the FDT 2 class keeps all of them.
        /// </summary>
        public HartDeviceAddress(int shortAddress, string shortTag, string longTag, AddressingModeSelection addressingMode, HartLongAddress longAddress)
        {
            ShortAddress = shortAddress;
            ShortTag = shortTag;
        }

        public int ShortAddress { get; set; }
        public string ShortTag { get; set; }
    }
}

namespace Fdt.Communication.Hart
{
    public class HartConnectRequest : ConnectRequest
    {
        public Guid BusProtocolId { get; set; }
        public HartDeviceAddress Address { get; set; }
        public Guid DtmSystemTag { get; set; }
    }

    public class HartConnectResponse : ConnectResponse
    {
        public HartDeviceAddress Address { get; set; }
        public bool PrimaryMaster { get; set; }
        public Guid CommunicationReference { get; set; }
    }

    public class HartTransactionRequest : TransactionRequest
    {
        public byte CommandNumber { get; set; }
        public byte[] CommunicationData { get; set; }
        public string Id { get; set; }
    }

    public class HartTransactionResponse : TransactionResponse
    {
        public byte CommandNumber { get; set; }
        public Guid CommunicationReference { get; set; }
        public byte[] CommunicationData { get; set; }
        public HartTransactionStatus Status { get; set; }
    }

    public class HartTransactionStatus
    {
        public byte? CommunicationStatus { get; set; }
        public byte? CommandStatus { get; set; }
        public byte DeviceStatus { get; set; }
    }

    public class HartDisconnectRequest : DisconnectRequest
    {
        public Guid CommunicationReference { get; set; }
        public bool AbortPendingTransactions { get; set; }
    }

    public class HartDisconnectResponse : DisconnectResponse
    {
        public Guid CommunicationReference { get; set; }
    }
}
