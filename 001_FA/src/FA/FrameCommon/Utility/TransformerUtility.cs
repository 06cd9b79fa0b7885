using System;
using System.Collections.Generic;
using System.Xml;
using Fdt;
using Fdt.Dtm.Network;

namespace FA.FrameCommon.Utility
{
    /// <summary>
    /// Reads device addresses out of FDT 1.2 documents (DTM parameters, scan responses) for a protocol.
    /// </summary>
    public static class TransformerUtility
    {
        /// <summary>
        /// Gets the bus address a DTM's parameters (DTMParameterSchema) give for the protocol.
        /// </summary>
        public static AddressInfo GetAddressInfoFromDtmParameter(string dtmParameterXml, Guid protocolId)
        {
            List<AddressInfo> addressInfos = ReadAddresses(dtmParameterXml, "//*[local-name()='BusInformation'][contains(translate(@*[local-name()='busCategory'],'abcdef','ABCDEF'),'" + protocolId.ToString().ToUpper() + "')]//@*[local-name()='slaveAddress' or local-name()='busAddress']");
            return addressInfos.Count > 0 ? addressInfos[0] : null;
        }

        /// <summary>
        /// Gets the reader of the scan responses of the protocol.
        /// </summary>
        public static ScanSchemaTransformer GetScanSchemaTransformer(Guid protocolId)
        {
            return new ScanSchemaTransformer();
        }

        /// <summary>
        /// One address info a node the XPath selects (address attributes).
        /// </summary>
        internal static List<AddressInfo> ReadAddresses(string xml, string addressXPath)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            List<AddressInfo> addressInfos = new List<AddressInfo>();
            foreach (XmlNode address in document.SelectNodes(addressXPath))
            {
                DeviceAddress deviceAddress = new DeviceAddress<FAUnknownDeviceAddress>(0, new FAUnknownDeviceAddress(string.Empty, int.Parse(address.Value)));
                addressInfos.Add(new AddressInfo { DeviceAddresses = new FdtList<DeviceAddress>(deviceAddress) });
            }
            return addressInfos;
        }
    }

    /// <summary>
    /// Reads the device addresses of a channel's scan response (FDT 1.2 and FDT 1.2.1).
    /// </summary>
    public class ScanSchemaTransformer
    {
        /// <summary>
        /// One address per device element: its ShortAddress child's shortAddress.
        /// </summary>
        public void ReadAddressFromFdt12ScanResponse(string scanResponse, out List<AddressInfo> addressInfos)
        {
            addressInfos = TransformerUtility.ReadAddresses(scanResponse, "//*[local-name()='ShortAddress']/@shortAddress");
        }

        /// <summary>
        /// One address per ScanIdentification: its shortAddress.
        /// </summary>
        public void ReadAddressFromFdt121ScanResponse(string scanResponse, out List<AddressInfo> addressInfos)
        {
            addressInfos = TransformerUtility.ReadAddresses(scanResponse, "//*[local-name()='ScanIdentification']/@shortAddress");
        }
    }
}
