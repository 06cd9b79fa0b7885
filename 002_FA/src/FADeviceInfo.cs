using System;
using Fdt.Dtm.Network;

namespace FA
{
    public enum FAFdtVersion { }

    public enum FADataAcquisitionType { }

    /// <summary>
    /// A device found by a network scan or a status update.
    /// </summary>
    public class FADeviceScanInfoItem
    {
        public Guid BusProtocol { get; set; }
        public string ManufacturerId { get; set; }
        public string ManufacturerName { get; set; }
        public string Model { get; set; }
        public string HardwareRevision { get; set; }
        public string DeviceTag { get; set; }
        public string DeviceStatus { get; set; }
        public string AddressDescription { get; set; }
        public AddressInfo AddressInfo { get; set; }
    }

    public class FADeviceScanInfo { }

    /// <summary>
    /// A device address of a protocol the frame does not know.
    /// </summary>
    public class FAUnknownDeviceAddress
    {
        public FAUnknownDeviceAddress(string channelId, int nodeAddress)
        {
            ChannelId = channelId;
            NodeAddress = nodeAddress;
        }

        public string ChannelId { get; set; }
        public int NodeAddress { get; set; }

        /// <summary>
        /// The node address, as a device address is shown.
        /// </summary>
        public override string ToString()
        {
            return NodeAddress.ToString();
        }
    }

    /// <summary>
    /// A communication protocol (bus category).
    /// </summary>
    public class ProtocolInfo
    {
        public string ProtocolId { get; set; }
        public string ProtocolName { get; set; }
    }

    public class FABusCategory { }

    public class FADeviceTypeInfo { }

    public class FADevicePathInfo { }

    public class FADtmInfo { }

    public class FAInstanceConfig { }

    public class FAInstanceDataInfo { }

    public class FADtmMessageTypes { }

    public class DtmContextInfo { }

    public class DtmCatalogItem { }
}
