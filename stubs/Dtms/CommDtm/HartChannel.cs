// Stand-in for the HART channel of a communication DTM: connections and transactions to the bus devices, scans, sub-topology.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Jigfdt.Fdt100;

namespace StandIn
{
    /// <summary>
    /// The channel without the FDT 1.2.1 scan (the DTM's channel when STANDIN_HART_SCAN=1.2); HartChannelScan adds IFdtChannelScan.
    /// </summary>
    public class HartChannel : IFdtChannel, IFdtCommunication, IFdtChannelSubTopology
    {
        public const string Id = "HART1";

        /// <summary>A scan polls the short addresses 0 to 15, this long each.</summary>
        private const int PollTime = 20;

        private readonly HartCommDtm mDtm;

        /// <summary>Open connections by communication reference: the requester's events and the device's address.</summary>
        private readonly ConcurrentDictionary<string, (IFdtCommunicationEvents Sink, int Address)> mConnections = new ConcurrentDictionary<string, (IFdtCommunicationEvents, int)>();

        /// <summary>Running scans by invoke id.</summary>
        private readonly ConcurrentDictionary<string, bool> mScans = new ConcurrentDictionary<string, bool>();

        internal HartChannel(HartCommDtm dtm)
        {
            mDtm = dtm;
        }

        /// <summary>Child system tag to short address (0: none given yet).</summary>
        internal Dictionary<string, int> Children { get; } = new Dictionary<string, int>();

        #region IFdtChannel

        public string GetChannelPath() => mDtm.SystemTag + "/" + Id;

        #endregion

        #region IFdtCommunication

        public bool ConnectRequest(IFdtCommunicationEvents callback, string invokeId, string protocolId, string request) => Hart.Try(() =>
        {
            if (!string.IsNullOrEmpty(protocolId) && !Hart.IsHart(protocolId))
                return false;
            XElement shortAddress = Hart.One(Hart.One(XDocument.Parse(request), "ConnectRequest"), "ShortAddress");
            BusDevice device = Bus.Read().FirstOrDefault(d => d.Address == Hart.Int(shortAddress, "shortAddress"));
            string reference = Guid.NewGuid().ToString(), response = Hart.Error("noConnection", "No device answers the connect request");
            if (device != null)
            {
                mConnections[reference] = (callback, device.Address);
                response = Hart.Doc(Hart.Comm, new XElement(Hart.Comm + "ConnectResponse", new XAttribute(Hart.Fdt + "tag", device.Tag), new XAttribute("preambleCount", 5),
                    new XAttribute("primaryMaster", "1"), new XAttribute("communicationReference", reference),
                    new XElement(Hart.Comm + "ShortAddress", new XAttribute("shortAddress", device.Address)), device.LongAddress(Hart.Comm)));
            }
            Hart.Async(() => callback.OnConnectResponse(invokeId, response));
            return true;
        });

        public bool TransactionRequest(string invokeId, string request) => Hart.Try(() =>
        {
            XElement exchange = Hart.One(XDocument.Parse(request), "DataExchangeRequest");
            string reference = Hart.Attr(exchange, "communicationReference");
            if (!mConnections.TryGetValue(reference, out var connection))
                return false;
            int command = Hart.Int(exchange, "commandNumber");
            byte[] data = Bus.Transact(connection.Address, command, Hart.Bytes(Hart.Attr(Hart.One(exchange, "CommunicationData"), "byteArray")), out int responseCode);
            // The Status element always carries deviceStatus 0 in this stub, whereas a HART
            // slave's reply holds the field device status byte sent by the device; only the
            // response code comes from the bus exchange.
            string response = data == null ? Hart.Error("timeout", "No answer from device " + connection.Address)
                : Hart.Doc(Hart.Comm, new XElement(Hart.Comm + "DataExchangeResponse", new XAttribute("commandNumber", command), new XAttribute("communicationReference", reference),
                    new XElement(Hart.Fdt + "CommunicationData", new XAttribute("byteArray", Hart.Hex(data))),
                    new XElement(Hart.Comm + "Status", new XAttribute("deviceStatus", 0), new XElement(Hart.Comm + "CommandResponse", new XAttribute("value", responseCode)))));
            Hart.Async(() => connection.Sink.OnTransactionResponse(invokeId, response));
            return true;
        });

        public bool DisconnectRequest(string invokeId, string request) => Hart.Try(() =>
        {
            string reference = Hart.Attr(Hart.One(XDocument.Parse(request), "DisconnectRequest"), "communicationReference");
            if (!mConnections.TryRemove(reference, out var connection))
                return false;
            Hart.Async(() => connection.Sink.OnDisconnectResponse(invokeId, Hart.Doc(Hart.Comm, new XElement(Hart.Comm + "DisconnectResponse", new XAttribute("communicationReference", reference)))));
            return true;
        });

        public bool Abort(string request) => Hart.Try(() => mConnections.TryRemove(Hart.Attr(Hart.One(XDocument.Parse(request), "Abort"), "communicationReference"), out _));

        public string GetSupportedProtocols() =>
            Hart.Doc(Hart.Ns("DTMProtocolsSchema"), new XElement(Hart.Fdt + "BusCategories", new XElement(Hart.Fdt + "BusCategory", new XAttribute("busCategory", Hart.ProtocolId))));

        #endregion

        #region IFdtChannelSubTopology, IFdtChannelScan

        /// <summary>FDT 1.2 scan: one element per device found, named after the protocol.</summary>
        public bool ScanRequest(string invokeId) => Hart.Try(() => Scan(invokeId,
            found => Hart.Doc(Hart.Comm, found.Select(d => new XElement(Hart.Comm + "HART", new XAttribute(Hart.Fdt + "tag", d.Tag), new XAttribute("manufacturerId", d.ManufacturerId),
                new XAttribute("deviceTypeId", d.DeviceType), new XAttribute("deviceRevision", d.DeviceRevision), new XAttribute("deviceId", d.DeviceId),
                new XElement(Hart.Comm + "ShortAddress", new XAttribute("shortAddress", d.Address)), d.LongAddress(Hart.Comm)))),
            response => ((IDtmEvents)mDtm.Container).OnScanResponse(invokeId, response)));

        /// <summary>FDT 1.2.1 scan: the HART scan identifications, for the frame's transformation into DTMScanIdentSchema.</summary>
        public bool ScanRequest(string invokeId, string request) => Hart.Try(() =>
        {
            string busCategory = string.IsNullOrEmpty(request) ? null : Hart.Attr(Hart.One(XDocument.Parse(request), "ScanMode"), "busCategory");
            XNamespace ns = Hart.Ns("FDTHARTScanIdentSchema");
            return (busCategory == null || Hart.IsHart(busCategory)) && Scan(invokeId,
                found => Hart.Doc(ns, new XElement(ns + "ScanIdentifications", found.Select(d => new XElement(ns + "ScanIdentification", new XAttribute(Hart.Fdt + "tag", d.Tag),
                    new XAttribute("shortAddress", d.Address), new XAttribute("manufacturerId", d.ManufacturerId), new XAttribute("deviceTypeId", d.DeviceType),
                    new XAttribute("deviceRevision", d.DeviceRevision), new XAttribute("deviceId", d.DeviceId), new XAttribute("descriptor", d.Descriptor))))),
                response => ((IDtmScanEvents)mDtm.Container).OnScanResponse(invokeId, response));
        });

        public bool CancelAction(string invokeId) => mScans.TryRemove(invokeId, out _);

        public bool ValidateAddChild(string childParameter) =>
            Hart.Try(() => XDocument.Parse(childParameter).Descendants().Attributes().Any(a => a.Name.LocalName == "busCategory" && Hart.IsHart(a.Value)));

        public bool OnAddChild(string childSystemTag)
        {
            if (!Children.ContainsKey(childSystemTag))
                Children[childSystemTag] = 0;
            return true;
        }

        public bool OnRemoveChild(string childSystemTag)
        {
            Children.Remove(childSystemTag);
            return true;
        }

        /// <summary>Gives each listed child its address (kept if it has one, else the lowest free of 1 to 15) through the child's parameters.</summary>
        public bool SetChildrenAddresses(string systemTagList) => Hart.Try(() =>
        {
            bool done = true;
            foreach (string tag in XDocument.Parse(systemTagList).Descendants().Where(e => e.Name.LocalName == "DtmSystemTag").Select(e => Hart.Attr(e, "systemTag")))
            {
                Children.TryGetValue(tag, out int address);
                Children[tag] = address = address > 0 ? address : Enumerable.Range(1, 15).First(a => !Children.ContainsValue(a));
                var child = ((IFdtTopology)mDtm.Container).GetDtmForSystemTag(tag) as IDtmParameter;
                done &= child != null && child.SetParameters("", Hart.Doc(Hart.Param, new XElement(Hart.Param + "DtmDevice", new XElement(Hart.Param + "BusInformation",
                    new XAttribute(Hart.Fdt + "busCategory", Hart.ProtocolId), new XElement(Hart.Param + "SlaveAddress", new XAttribute("slaveAddress", address))))));
            }
            mDtm.Modified();
            return done;
        });

        #endregion

        /// <summary>
        /// Polls the addresses on a worker thread (progress to the frame) and answers with the devices found unless cancelled meanwhile.
        /// </summary>
        private bool Scan(string invokeId, Func<List<BusDevice>, string> response, Action<string> answer)
        {
            List<BusDevice> devices = Bus.Read(), found = new List<BusDevice>();
            mScans[invokeId] = true;
            Hart.Async(() =>
            {
                for (int address = 0; address < 16 && mScans.ContainsKey(invokeId); address++)
                {
                    mDtm.Progress("Scan", address * 100 / 16, true);
                    Thread.Sleep(PollTime);
                    found.AddRange(devices.Where(d => d.Address == address));
                }
                mDtm.Progress("Scan", 100, false);
                if (mScans.TryRemove(invokeId, out _))
                    answer(response(found));
            });
            return true;
        }
    }

    public class HartChannelScan : HartChannel, IFdtChannelScan
    {
        internal HartChannelScan(HartCommDtm dtm) : base(dtm)
        {
        }
    }
}
