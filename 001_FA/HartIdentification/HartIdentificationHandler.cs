using System;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using FA.Fdt1Impl.CommonUtility;
using FA.FdtImpl;
using Logging;

namespace FA.Fdt1Impl.HartIdentification
{
    /// <summary>
    /// Identifies a HART device through an FDT 1.2 communication channel: connects to its short address,
    /// reads HART command 0 (read unique identifier) and command 13 (tag) and disconnects.
    /// </summary>
    public class HartIdentificationHandler : IFdt1Identification
    {
        #region Fields
        private const string CLASS_NAME = "FA.Fdt1Impl.HartIdentification.HartIdentificationHandler";
        private const string HART_PROTOCOL_ID = "036D1498-387B-11D4-86E1-00E0987270B9";
        private const int TIME_OUT = 10000;
        private const string ABORT_XML = "<?xml version=\"1.0\"?><FDT xmlns=\"x-schema:FDTHARTCommunicationSchema.xml\"><Abort communicationReference=\"{0}\"/></FDT>";

        private XmlDocument mDeviceInfo;
        private SendRequestCallback mConnect;
        private SendRequestCallback mTransaction;
        private SendRequestCallback mDisconnect;
        private SendRequestCallback mAbort;
        private string mResponse;
        private readonly AutoResetEvent mResponseReceived = new AutoResetEvent(false);
        #endregion

        #region IFdt1Identification Members

        /// <summary>
        /// Keeps the device information (a scanned device's XML, or FDT121Tag="tag") and the request callbacks.
        /// </summary>
        public bool Initialize(string deviceInfoXml, SendRequestCallback connectCallback, SendRequestCallback transactionCallback, SendRequestCallback disconnectCallback, SendRequestCallback abortCallback)
        {
            mConnect = connectCallback;
            mTransaction = transactionCallback;
            mDisconnect = disconnectCallback;
            mAbort = abortCallback;
            mDeviceInfo = new XmlDocument();
            try
            {
                if (!string.IsNullOrEmpty(deviceInfoXml))
                {
                    mDeviceInfo.LoadXml(deviceInfoXml.StartsWith("<") ? deviceInfoXml : "<Device " + deviceInfoXml + "/>");
                }
            }
            catch (XmlException ex)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, ex.Message, CLASS_NAME, "Initialize()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Identifies the scanned device: from the device when details are asked and it answers, else from its scan data.
        /// </summary>
        public FADeviceScanInfoItem BuildFdt12Identification(bool isGetDetails)
        {
            string address = Node(mDeviceInfo, "shortAddress")?.Value;
            FADeviceScanInfoItem item = isGetDetails && address != null ? GetStatusUpdate(address) : null;
            return item ?? new FADeviceScanInfoItem
            {
                BusProtocol = new Guid(HART_PROTOCOL_ID),
                ManufacturerId = Node(mDeviceInfo, "manufacturerId")?.Value,
                Model = Node(mDeviceInfo, "deviceTypeId")?.Value,
                HardwareRevision = Node(mDeviceInfo, "deviceRevision")?.Value,
                DeviceTag = Tag,
                AddressDescription = address
            };
        }

        /// <summary>
        /// Reads the identity and tag of the device at the given short address; null when no device answers there.
        /// </summary>
        public FADeviceScanInfoItem GetStatusUpdate(string address)
        {
            XmlDocument connectResponse = Request(mConnect, FdtXmlUtility.GenerateConnectRequestXml(address, SecurityElement.Escape(Tag)));
            string commRef = Node(connectResponse, "CommunicationError") == null ? Node(connectResponse, "communicationReference")?.Value : null;
            if (string.IsNullOrEmpty(commRef))
            {
                Logger.LogInternalMessage(InternalLogCategory.Warning, string.Format("No HART device connected at address {0}", address), CLASS_NAME, "GetStatusUpdate()");
                return null;
            }

            XmlDocument identity = Request(mTransaction, FdtXmlUtility.GenerateTransactionRequestXml("0", commRef, ""));
            XmlDocument tag = identity == null ? null : Request(mTransaction, FdtXmlUtility.GenerateTransactionRequestXml("13", commRef, ""));
            if (tag == null)
            {
                mAbort(string.Format(ABORT_XML, commRef));
                return null;
            }
            Request(mDisconnect, FdtXmlUtility.GenerateDisconnectRequestXml(commRef));

            byte[] identityData = Data(identity);
            byte[] tagData = Data(tag);
            if (identityData.Length < 12 || tagData.Length < 6)
            {
                Logger.LogInternalMessage(InternalLogCategory.Warning, string.Format("HART device at address {0} did not answer command 0 or 13", address), CLASS_NAME, "GetStatusUpdate()");
                return null;
            }
            return new FADeviceScanInfoItem
            {
                BusProtocol = new Guid(HART_PROTOCOL_ID),
                ManufacturerId = identityData[1].ToString(),
                Model = identityData[2].ToString(),
                HardwareRevision = identityData[5].ToString(),
                DeviceTag = UnpackAscii(tagData, 6),
                DeviceStatus = Node(identity, "deviceStatus")?.Value,
                AddressDescription = address
            };
        }

        public void OnFdtConnectResponse(string invokeId, string response)
        {
            OnResponse(response);
        }

        public void OnFdtTransactionResponse(string invokeId, string response)
        {
            OnResponse(response);
        }

        public void OnFdtDisconnectResponse(string invokeId, string response)
        {
            OnResponse(response);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Tag of the device as given in its device information (fdt:tag or FDT121Tag).
        /// </summary>
        private string Tag
        {
            get { return mDeviceInfo.SelectSingleNode("//@*[local-name()='tag' or local-name()='FDT121Tag']")?.Value; }
        }

        /// <summary>
        /// Sends an FDT 1.2 HART request and waits for its answer; null when it is refused, unanswered or not XML.
        /// </summary>
        private XmlDocument Request(SendRequestCallback send, string requestXml)
        {
            mResponse = null;
            mResponseReceived.Reset();
            if (send(requestXml) && mResponseReceived.WaitOne(TIME_OUT))
            {
                try
                {
                    XmlDocument response = new XmlDocument();
                    response.LoadXml(mResponse);
                    return response;
                }
                catch (XmlException)
                {
                }
            }
            Logger.LogInternalMessage(InternalLogCategory.Warning, string.Format("No answer to {0}", requestXml), CLASS_NAME, "Request()");
            return null;
        }

        private void OnResponse(string response)
        {
            mResponse = response;
            mResponseReceived.Set();
        }

        /// <summary>
        /// First element or attribute of the given local name, in any namespace.
        /// </summary>
        private static XmlNode Node(XmlNode document, string localName)
        {
            return document?.SelectSingleNode(string.Format("(//*|//@*)[local-name()='{0}']", localName));
        }

        /// <summary>
        /// Bytes of a response's fdt:CommunicationData byteArray (two hex digits per byte).
        /// </summary>
        private static byte[] Data(XmlDocument response)
        {
            return Regex.Matches(Node(response, "byteArray")?.Value ?? "", "[0-9A-Fa-f]{2}").Cast<Match>()
                        .Select(match => Convert.ToByte(match.Value, 16)).ToArray();
        }

        /// <summary>
        /// Decodes HART packed ASCII (4 characters of 6 bits in 3 bytes).
        /// </summary>
        private static string UnpackAscii(byte[] data, int count)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i + 2 < count; i += 3)
            {
                int bits = data[i] << 16 | data[i + 1] << 8 | data[i + 2];
                for (int shift = 18; shift >= 0; shift -= 6)
                {
                    int c = bits >> shift & 0x3F;
                    text.Append((char)(c < 0x20 ? c + 0x40 : c));
                }
            }
            return text.ToString().TrimEnd();
        }

        #endregion
    }
}
