// Stand-in for what a HART DTM vendor shares between its DTMs: FDT 1.2 XML forms, HART byte encodings, worker threads.
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace StandIn
{
    /// <summary>
    /// FDT 1.2 XML is written with the x-schema namespaces and read by local names, so the plain namespace form reads too.
    /// </summary>
    internal static class Hart
    {
        /// <summary>FDT bus category (protocol id) of HART.</summary>
        public const string ProtocolId = "036D1498-387B-11D4-86E1-00E0987270B9";

        public static readonly XNamespace Fdt = Ns("FDTDataTypesSchema"), Comm = Ns("FDTHARTCommunicationSchema"), Param = Ns("DTMParameterSchema");

        public static XNamespace Ns(string schema) => "x-schema:" + schema + ".xml";

        /// <summary>An FDT document of the schema ns with the fdt prefix declared.</summary>
        public static string Doc(XNamespace ns, params object[] content) =>
            "<?xml version=\"1.0\"?>" + new XElement(ns + "FDT", new XAttribute(XNamespace.Xmlns + "fdt", Fdt), content).ToString(SaveOptions.DisableFormatting);

        /// <summary>DTMParameterSchema document of a DTM of the HART bus category.</summary>
        public static string Parameters(string storageState, string dataSetState, string tag, params object[] device) =>
            Doc(Param, new XAttribute(Fdt + "storageState", storageState), new XAttribute(Fdt + "dataSetState", dataSetState),
                new XElement(Fdt + "DtmDeviceType", new XElement(Fdt + "BusCategories", new XElement(Fdt + "BusCategory", new XAttribute("busCategory", ProtocolId)))),
                new XElement(Param + "DtmDevice", new XAttribute(Fdt + "tag", tag), device));

        /// <summary>DTMInformationSchema document: the DTM and the HART device types it serves, with how it uses HART.</summary>
        public static string Information(string dtm, string communicationType, params (int Manufacturer, int Type, string Name)[] deviceTypes)
        {
            XNamespace ns = Ns("DTMInformationSchema");
            return Doc(ns, new XElement(ns + "DtmInfo", Version(dtm), new XElement(ns + "DtmDeviceTypes", deviceTypes.Select(d => new XElement(Fdt + "DtmDeviceType",
                new XAttribute("manufacturerId", d.Manufacturer), new XAttribute("deviceTypeId", d.Type), Version(d.Name),
                new XElement(Fdt + "BusCategories", new XElement(Fdt + "BusCategory", new XAttribute("busCategory", ProtocolId), new XAttribute("busCategoryName", "HART"),
                    new XElement(Fdt + "CommunicationTypeEntry", new XAttribute("communicationType", communicationType)))))))));
        }

        private static XElement Version(string name) =>
            new XElement(Fdt + "VersionInformation", new XAttribute("name", name), new XAttribute("vendor", "StandIn"), new XAttribute("version", "1.0"));

        /// <summary>An FDT 1.2 communication error document.</summary>
        public static string Error(string error, string description) =>
            Doc(Comm, new XElement(Fdt + "CommunicationError", new XAttribute("communicationError", error), new XAttribute("description", description)));

        public static string Bool(bool b) => b ? "1" : "0";

        public static XElement One(XContainer x, string name) => x?.Descendants().FirstOrDefault(e => e.Name.LocalName == name);

        public static string Attr(XElement e, string name) => e?.Attributes().FirstOrDefault(a => a.Name.LocalName == name && !a.IsNamespaceDeclaration)?.Value;

        public static int Int(XElement e, string name) => int.Parse(Attr(e, name), CultureInfo.InvariantCulture);

        public static bool IsHart(string protocolId) => Guid.TryParse(protocolId, out Guid g) && g == new Guid(ProtocolId);

        /// <summary>byteArray form: two-digit hex bytes separated by spaces (read with or without the spaces).</summary>
        public static string Hex(byte[] b) => string.Join(" ", b.Select(x => x.ToString("X2")));

        public static byte[] Bytes(string hex)
        {
            string s = new string((hex ?? "").Where(c => !char.IsWhiteSpace(c)).ToArray());
            return Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(2 * i, 2), 16)).ToArray();
        }

        /// <summary>HART packed ASCII: chars (a multiple of 4) six-bit characters, padded with spaces.</summary>
        public static byte[] Pack(string s, int chars)
        {
            s = (s ?? "").ToUpperInvariant().PadRight(chars).Substring(0, chars);
            var b = new byte[chars * 3 / 4];
            for (int bit = 0; bit < chars * 6; bit++)
                if ((s[bit / 6] >> (5 - bit % 6) & 1) != 0)
                    b[bit / 8] |= (byte)(0x80 >> bit % 8);
            return b;
        }

        public static string Unpack(byte[] b, int offset, int chars)
        {
            var c = new char[chars];
            for (int i = 0; i < chars; i++)
            {
                int v = 0;
                for (int bit = i * 6; bit < i * 6 + 6; bit++)
                    v = v << 1 | b[offset + bit / 8] >> (7 - bit % 8) & 1;
                c[i] = (char)(v < 0x20 ? v + 0x40 : v);
            }
            return new string(c).TrimEnd();
        }

        /// <summary>IEEE 754 single, most significant byte first.</summary>
        public static byte[] Float(float f)
        {
            byte[] b = BitConverter.GetBytes(f);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(b);
            return b;
        }

        public static float ToFloat(byte[] b, int offset)
        {
            byte[] f = b.Skip(offset).Take(4).ToArray();
            if (BitConverter.IsLittleEndian)
                Array.Reverse(f);
            return BitConverter.ToSingle(f, 0);
        }

        public static string Text(object v) => Convert.ToString(v, CultureInfo.InvariantCulture);

        /// <summary>Runs an answer to the frame on a worker thread, as DTMs answer after the request returned.</summary>
        public static void Async(Action action) => ThreadPool.QueueUserWorkItem(_ => Try(() => { action(); return true; }));

        /// <summary>Runs a request; a failure is reported on stderr and answered with false.</summary>
        public static bool Try(Func<bool> request)
        {
            try
            {
                return request();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("StandIn: " + e.Message);
                return false;
            }
        }
    }
}
