// Stand-in for a HART device DTM: its parameters kept in its data set and moved to and from the device through the channel it was given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Linq;
using ComRegistry;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;

namespace StandIn
{
    [ComVisible(true), Guid("CD8E81FF-6D0A-45C9-8551-F047C52805C9"), ProgId("StandIn.HartDeviceDtm"), ClassInterface(ClassInterfaceType.None)]
    [ComCategory("272E1E8B-9F70-4BCA-A44C-8391B9707042", "FDT Device"), ComCategory("A10FC520-61E5-4205-AC55-C2076C34D06C", "FDT DTM"),
     ComCategory("1FE42550-65DE-439C-BC30-0B0ACAA5BDCE", "FDT DTM .NET 2")]
    public class HartDeviceDtm : IDtm, IDtm2, IDtmParameter, IDtmOnlineParameter, IDtmDocumentation, UCOMIPersistPropertyBag, IDtmInformation
    {
        private const int ReportFunction = 1, ReadPvFunction = 2, DefaultsFunction = 3, ConfigurationFunction = 4;
        private static readonly XNamespace mFunctions = Hart.Ns("DTMFunctionsSchema"), mAppId = Hart.Ns("FDTApplicationIdSchema");
        private static readonly byte[] mNoData = new byte[0];

        /// <summary>Parameters: name, descriptor, start value. The short address travels as the SlaveAddress, the others as DtmVariables.</summary>
        private static readonly string[][] mParameters =
        {
            new[] { "ShortAddress", "HART polling address", "0" }, new[] { "ManufacturerId", "Manufacturer identification code", "0" },
            new[] { "DeviceType", "Device type code", "0" }, new[] { "DeviceRevision", "Device revision", "0" }, new[] { "DeviceId", "Device identification number", "0" },
            new[] { "Tag", "Tag", "TAG" }, new[] { "Descriptor", "Descriptor", "" }, new[] { "PVUnit", "Primary variable unit code", "0" }, new[] { "PV", "Primary variable", "0" }
        };

        private readonly Dictionary<string, string> mValues = new Dictionary<string, string>();
        private string mSystemTag, mStorageState, mDataSetState, mActionId;
        private volatile bool mCancelled;
        private IFdtContainer mContainer;
        private IFdtCommunication mCommunication;

        public HartDeviceDtm()
        {
            InitNew();
        }

        private IDtmEvents Events => (IDtmEvents)mContainer;

        #region IDtm, IDtm2

        public bool Environment(string systemTag, IFdtContainer container)
        {
            mSystemTag = systemTag;
            mContainer = container;
            if (container is YUDTMSupport.IYDeviceAccess access && access.GetDeviceInformation(out string tag, out string id) && access.GetDeviceTypeInformation(out int manufacturer, out int type, out int revision))
                Console.Error.WriteLine("StandIn.HartDeviceDtm: frame's device {0} ({1}), type {2}/{3}/{4}", tag, id, manufacturer, type, revision);
            return true;
        }

        /// <summary>
        /// The frameInfo argument is ignored here; this stub sets up exactly as Environment does.
        /// </summary>
        public bool Environment2(string systemTag, IFdtContainer container, string frameInfo) => Environment(systemTag, container);

        public bool InitNew(string initXml)
        {
            InitNew();
            return true;
        }

        /// <summary>
        /// The user information is ignored and the call always succeeds, whereas an FDT DTM takes
        /// the current user's name and access level from it.
        /// </summary>
        public bool Config(string userInfo) => true;

        /// <summary>
        /// The language id is ignored and true is always returned, whereas an FDT DTM switches the
        /// language of its user interface to the one given.
        /// </summary>
        public bool SetLanguage(int languageId) => true;

        /// <summary>
        /// The flag is ignored and true is always returned, whereas an FDT DTM uses it to allow or
        /// suppress its own dialogs.
        /// </summary>
        public bool PrivateDialogEnabled(bool enabled) => true;

        public bool SetCommunication(IFdtCommunication communication)
        {
            mCommunication = communication;
            return communication != null;
        }

        public bool PrepareToReleaseCommunication()
        {
            Hart.Async(() => Events.OnPreparedToReleaseCommunication(mSystemTag));
            return true;
        }

        public bool ReleaseCommunication()
        {
            mCommunication = null;
            return true;
        }

        public bool PrepareToRelease()
        {
            Hart.Async(() => Events.OnPreparedToRelease(mSystemTag));
            return true;
        }

        /// <summary>
        /// Deleting needs no preparation in this stub: it always returns true without touching the
        /// data set or the frame.
        /// </summary>
        public bool PrepareToDelete() => true;

        public string GetFunctions(string operationState) => Hart.Doc(mFunctions, new XAttribute(XNamespace.Xmlns + "appId", mAppId),
            new XElement(mFunctions + "Functions", new XAttribute("label", mValues["Tag"]), Status(true),
                Function(ReportFunction, "Parameter report", "Report of the current parameter values", true),
                Function(ReadPvFunction, "Read PV", "Reads the primary variable from the device (HART command 1)", mCommunication != null),
                Function(DefaultsFunction, "Restore defaults", "Asks, then sets tag and descriptor to their start values", true),
                new XElement(mFunctions + "StandardFunction", new XAttribute("functionId", ConfigurationFunction), new XAttribute("name", "Configuration"),
                    new XAttribute("help", "Opens the device configuration"), Status(true), new XElement(mAppId + "ApplicationId", new XAttribute("applicationId", "fdtOfflineParameterize")))));

        public bool InvokeFunctionRequest(string invokeId, string functionCall) => Hart.Try(() =>
        {
            Func<bool> function;
            switch (FunctionId(functionCall))
            {
                case ReadPvFunction:
                    return Transfer(invokeId, "Read PV", ReadPv, done => Events.OnInvokedFunctionFinished(invokeId, done));
                case ReportFunction:
                    function = () => { Events.OnPrint(mSystemTag, functionCall); return true; };
                    break;
                case DefaultsFunction:
                    function = RestoreDefaults;
                    break;
                case ConfigurationFunction:
                    function = () => ((IFdtActiveX)mContainer).OpenActiveXControlRequest(mSystemTag, functionCall);
                    break;
                default:
                    return false;
            }
            Hart.Async(() => Events.OnInvokedFunctionFinished(invokeId, Hart.Try(function)));
            return true;
        });

        #endregion

        #region IDtmParameter, IDtmDocumentation

        public string GetInformation(string path) =>
            Hart.Information("StandIn HART device DTM", "required", (38, 6, "Pressure transmitter"), (38, 12, "Temperature transmitter"));

        public string GetParameters(string parameterPath) => Hart.Parameters(mStorageState, mDataSetState, mValues["Tag"],
            new XElement(Hart.Param + "BusInformation", new XAttribute(Hart.Fdt + "busCategory", Hart.ProtocolId),
                new XElement(Hart.Param + "SlaveAddress", new XAttribute("slaveAddress", mValues["ShortAddress"]))),
            new XElement(Hart.Param + "ExportedVariables", Variables()));

        /// <summary>Takes the tag (DtmDevice), the address (SlaveAddress) and the variables found.</summary>
        public bool SetParameters(string parameterPath, string xmlDocument) => Hart.Try(() =>
        {
            XDocument document = XDocument.Parse(xmlDocument);
            var values = new Dictionary<string, string>();
            string tag = Hart.Attr(Hart.One(document, "DtmDevice"), "tag"), address = Hart.Attr(Hart.One(document, "SlaveAddress"), "slaveAddress");
            if (tag != null)
                values["Tag"] = tag;
            if (address != null)
                values["ShortAddress"] = Value("ShortAddress", address);
            foreach (XElement variable in document.Descendants().Where(e => e.Name.LocalName == "DtmVariable"))
            {
                string name = Hart.Attr(variable, "name"), value = Hart.Attr(Hart.One(variable, "StringData"), "string") ?? Hart.Attr(Hart.One(variable, "NumberData"), "number");
                if (name != null && value != null && mValues.ContainsKey(name))
                    values[name] = Value(name, value);
            }
            Hart.Async(Apply(values, null));
            return true;
        });

        public string GetDocumentation(string functionCall)
        {
            if (!Hart.Try(() => FunctionId(functionCall) == ReportFunction))
                return "";
            XNamespace ns = Hart.Ns("DTMDocumentationSchema");
            return Hart.Doc(ns, new XElement(ns + "Documentation", new XAttribute("title", "Parameter report"), new XAttribute(Hart.Fdt + "tag", mValues["Tag"]),
                new XAttribute("shortAddress", mValues["ShortAddress"]), Variables()));
        }

        #endregion

        #region IDtmOnlineParameter

        public bool UploadRequest(string invokeId) => Transfer(invokeId, "Upload", Upload, done => Events.OnUploadFinished(invokeId, done));

        public bool DownloadRequest(string invokeId) => Transfer(invokeId, "Download", Download, done => Events.OnDownloadFinished(invokeId, done));

        public bool CancelAction(string invokeId)
        {
            if (invokeId != mActionId)
                return false;
            mCancelled = true;
            return true;
        }

        #endregion

        #region UCOMIPersistPropertyBag: one property per parameter and the data set state

        public void InitNew()
        {
            foreach (string[] p in mParameters)
                mValues[p[0]] = p[2];
            mStorageState = "transient";
            mDataSetState = "default";
        }

        public void Load(UCOMIPropertyBag pPropBag, UCOMIErrorLog pErrorLog)
        {
            InitNew();
            foreach (string name in mValues.Keys.ToList())
            {
                pPropBag.Read(name, out object value, pErrorLog);
                if (value != null)
                    mValues[name] = Hart.Text(value);
            }
            pPropBag.Read("DataSetState", out object state, pErrorLog);
            if (state != null)
                mDataSetState = Hart.Text(state);
            mStorageState = "persistent";
        }

        public void Save(UCOMIPropertyBag pPropBag, bool fClearDirty, bool fSaveAllProperties)
        {
            foreach (KeyValuePair<string, string> p in mValues.ToList())
            {
                object value = p.Value;
                pPropBag.Write(p.Key, ref value);
            }
            object state = mDataSetState;
            pPropBag.Write("DataSetState", ref state);
            if (fClearDirty)
                mStorageState = "persistent";
        }

        #endregion

        #region Device exchanges

        /// <summary>
        /// Starts an exchange with the device on a worker thread (one at a time); finished gets its outcome.
        /// </summary>
        private bool Transfer(string invokeId, string title, Action<Func<int, byte[], byte[]>> steps, Action<bool> finished)
        {
            if (mCommunication == null || mActionId != null)
                return false;
            mActionId = invokeId;
            mCancelled = false;
            Hart.Async(() => finished(Online(title, steps)));
            return true;
        }

        /// <summary>
        /// Connects to the own address, runs the steps' HART commands with progress, disconnects; false on an error (told to the frame) or a cancel.
        /// </summary>
        private bool Online(string title, Action<Func<int, byte[], byte[]>> steps)
        {
            var link = new Link(mCommunication);
            string reference = null;
            int commands = 0;
            try
            {
                Events.OnProgress(mSystemTag, title, 0, true);
                reference = link.Connect(mValues["Tag"], mValues["ShortAddress"]);
                Events.OnOnlineStateChanged(mSystemTag, true);
                steps((command, data) =>
                {
                    if (mCancelled)
                        throw new OperationCanceledException("cancelled");
                    byte[] answer = link.Command(reference, command, data);
                    Events.OnProgress(mSystemTag, title, (short)Math.Min(90, 30 * ++commands), true);
                    return answer;
                });
                return true;
            }
            catch (Exception e)
            {
                Events.OnErrorMessage(mSystemTag, title + ": " + e.Message);
                return false;
            }
            finally
            {
                if (reference != null)
                {
                    Hart.Try(() => link.Disconnect(reference));
                    Events.OnOnlineStateChanged(mSystemTag, false);
                }
                Events.OnProgress(mSystemTag, title, 100, false);
                mActionId = null;
            }
        }

        private void Upload(Func<int, byte[], byte[]> command)
        {
            Dictionary<string, string> values = Identity(command(0, mNoData));
            byte[] tag = command(13, mNoData);
            values["Tag"] = Hart.Unpack(tag, 0, 8);
            values["Descriptor"] = Hart.Unpack(tag, 6, 16);
            Apply(Pv(command(1, mNoData), values), "allDataLoaded")();
        }

        private void Download(Func<int, byte[], byte[]> command)
        {
            Identity(command(0, mNoData));
            DateTime today = DateTime.Today;
            command(18, Hart.Pack(mValues["Tag"], 8).Concat(Hart.Pack(mValues["Descriptor"], 16)).Concat(new[] { (byte)today.Day, (byte)today.Month, (byte)(today.Year - 1900) }).ToArray());
        }

        private void ReadPv(Func<int, byte[], byte[]> command) => Apply(Pv(command(1, mNoData), new Dictionary<string, string>()), null)();

        /// <summary>The identity in a command 0 answer; a device of another type than the DTM's (once it has one) fails.</summary>
        private Dictionary<string, string> Identity(byte[] answer)
        {
            var values = new Dictionary<string, string>
            {
                ["ManufacturerId"] = Hart.Text(answer[1]), ["DeviceType"] = Hart.Text(answer[2]), ["DeviceRevision"] = Hart.Text(answer[5]),
                ["DeviceId"] = Hart.Text(answer[9] << 16 | answer[10] << 8 | answer[11])
            };
            if (mValues["ManufacturerId"] != "0" && (mValues["ManufacturerId"] != values["ManufacturerId"] || mValues["DeviceType"] != values["DeviceType"]))
                throw new InvalidOperationException(string.Format("device type {0}/{1} is not the DTM's {2}/{3}", values["ManufacturerId"], values["DeviceType"], mValues["ManufacturerId"], mValues["DeviceType"]));
            return values;
        }

        private static Dictionary<string, string> Pv(byte[] answer, Dictionary<string, string> values)
        {
            values["PVUnit"] = Hart.Text(answer[0]);
            values["PV"] = Hart.ToFloat(answer, 1).ToString("R", CultureInfo.InvariantCulture);
            return values;
        }

        #endregion

        /// <summary>
        /// Takes new values (data set state: the given one, else modified when a value changed) and returns the notification of the frame:
        /// an audit trail entry per changed value, then the changed parameters.
        /// </summary>
        private Action Apply(Dictionary<string, string> values, string dataSetState)
        {
            var changes = values.Where(v => mValues[v.Key] != v.Value).Select(v => new { v.Key, From = mValues[v.Key], To = v.Value }).ToList();
            string state = dataSetState ?? (changes.Count > 0 ? "validModified" : mDataSetState);
            if (changes.Count == 0 && state == mDataSetState)
                return () => { };
            changes.ForEach(c => mValues[c.Key] = c.To);
            mDataSetState = state;
            mStorageState = "transient";
            string parameters = GetParameters("");
            return () =>
            {
                var auditTrail = (IDtmAuditTrailEvents)mContainer;
                auditTrail.OnStartTransaction(mSystemTag);
                changes.ForEach(c => auditTrail.OnAuditTrailEvent(mSystemTag, AuditTrailEntry(c.Key, c.From, c.To)));
                auditTrail.OnEndTransaction(mSystemTag);
                Events.OnParameterChanged(mSystemTag, parameters);
            };
        }

        private static string AuditTrailEntry(string name, string from, string to)
        {
            XNamespace ns = Hart.Ns("DTMAuditTrailSchema");
            return Hart.Doc(ns, new XElement(ns + "AuditTrailEvent", new XAttribute(Hart.Fdt + "descriptor", "Parameter changed"),
                new XElement(ns + "AuditTrailVariableEvent", new XAttribute(Hart.Fdt + "name", name), new XAttribute(Hart.Fdt + "descriptor", mParameters.First(p => p[0] == name)[1]),
                    new XElement(ns + "ChangedFrom", new XElement(ns + "AuditTrailVariable", new XAttribute("display", from))),
                    new XElement(ns + "ChangedTo", new XElement(ns + "AuditTrailVariable", new XAttribute("display", to))))));
        }

        /// <summary>Asks the user through the frame; on yes tag and descriptor get their start values.</summary>
        private bool RestoreDefaults()
        {
            XNamespace ns = Hart.Ns("FDTUserMessageSchema");
            string answer = ((IFdtDialog)mContainer).UserDialog(mSystemTag, Hart.Doc(ns, new XElement(ns + "FDTUserMessage", new XAttribute(ns + "messageType", "messageQuestion"),
                new XAttribute(ns + "messageButtons", "buttonsYesNo"), new XAttribute(ns + "messageDefault", "buttonNo"), new XAttribute(ns + "title", "Restore defaults"),
                new XElement(ns + "TextLine", new XAttribute(Hart.Fdt + "string", string.Format("Set tag '{0}' and descriptor '{1}' to their start values?", mValues["Tag"], mValues["Descriptor"]))))));
            if (string.IsNullOrEmpty(answer) || Hart.Attr(Hart.One(XDocument.Parse(answer), "FDTUserMessage"), "resultMessage") != "buttonYes")
                return false;
            Apply(mParameters.Where(p => IsText(p[0])).ToDictionary(p => p[0], p => p[2]), null)();
            return true;
        }

        private XElement Variables() => new XElement(Hart.Fdt + "DtmVariables", mParameters.Skip(1).Select(p => new XElement(Hart.Fdt + "DtmVariable",
            new XAttribute("name", p[0]), new XAttribute("descriptor", p[1]), new XElement(Hart.Fdt + "Value", new XElement(Hart.Fdt + "Variant", IsText(p[0])
                ? new XElement(Hart.Fdt + "StringData", new XAttribute("string", mValues[p[0]])) : new XElement(Hart.Fdt + "NumberData", new XAttribute("number", mValues[p[0]])))))));

        private static bool IsText(string name) => name == "Tag" || name == "Descriptor";

        /// <summary>A value in its stored form (numbers invariant).</summary>
        private static string Value(string name, string value) => IsText(name) ? value : name == "PV"
            ? float.Parse(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture) : int.Parse(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);

        private static int FunctionId(string functionCall) => Hart.Int(Hart.One(XDocument.Parse(functionCall), "FDTFunctionCall"), "functionId");

        private static XElement Status(bool enabled) => new XElement(mFunctions + "Status", new XAttribute("enabled", Hart.Bool(enabled)), new XAttribute("hidden", "0"));

        private static XElement Function(int id, string label, string help, bool enabled) => new XElement(mFunctions + "Function", new XAttribute("functionId", id),
            new XAttribute("label", label), new XAttribute("help", help), new XAttribute("hasGUI", "0"), new XAttribute("printable", Hart.Bool(id == ReportFunction)), Status(enabled));

        /// <summary>
        /// The DTM's end of its channel: one request at a time, waiting for its answer.
        /// </summary>
        private class Link : IFdtCommunicationEvents
        {
            private const int Timeout = 10000;
            private readonly IFdtCommunication mChannel;
            private readonly AutoResetEvent mAnswered = new AutoResetEvent(false);
            private string mInvokeId, mAnswer;

            public Link(IFdtCommunication channel)
            {
                mChannel = channel;
            }

            public string Connect(string tag, string address) => Hart.Attr(Expect(Send(id => mChannel.ConnectRequest(this, id, Hart.ProtocolId,
                Hart.Doc(Hart.Comm, new XElement(Hart.Comm + "ConnectRequest", new XAttribute(Hart.Fdt + "tag", tag), new XElement(Hart.Comm + "ShortAddress", new XAttribute("shortAddress", address)))))),
                "ConnectResponse"), "communicationReference");

            /// <summary>The answer's data bytes; a response code other than 0 fails.</summary>
            public byte[] Command(string reference, int command, byte[] data)
            {
                XElement response = Expect(Send(id => mChannel.TransactionRequest(id, Hart.Doc(Hart.Comm, new XElement(Hart.Comm + "DataExchangeRequest", new XAttribute("commandNumber", command),
                    new XAttribute("communicationReference", reference), new XElement(Hart.Fdt + "CommunicationData", new XAttribute("byteArray", Hart.Hex(data))))))), "DataExchangeResponse");
                int code = Hart.Int(Hart.One(response, "CommandResponse"), "value");
                if (code != 0)
                    throw new IOException(string.Format("command {0}: response code {1}", command, code));
                return Hart.Bytes(Hart.Attr(Hart.One(response, "CommunicationData"), "byteArray"));
            }

            public bool Disconnect(string reference) => Send(id => mChannel.DisconnectRequest(id,
                Hart.Doc(Hart.Comm, new XElement(Hart.Comm + "DisconnectRequest", new XAttribute("communicationReference", reference))))) != null;

            private XDocument Send(Func<string, bool> request)
            {
                mInvokeId = Guid.NewGuid().ToString();
                if (!request(mInvokeId))
                    throw new IOException("request refused");
                if (!mAnswered.WaitOne(Timeout))
                    throw new TimeoutException("no answer");
                return XDocument.Parse(mAnswer);
            }

            /// <summary>The expected answer; a communication error fails with its description.</summary>
            private static XElement Expect(XDocument answer, string name) =>
                Hart.One(answer, name) ?? throw new IOException(Hart.Attr(Hart.One(answer, "CommunicationError"), "description") ?? "no " + name);

            private void Answer(string invokeId, string answer)
            {
                if (invokeId == mInvokeId)
                {
                    mAnswer = answer;
                    mAnswered.Set();
                }
            }

            public void OnConnectResponse(string invokeId, string response) => Answer(invokeId, response);

            public void OnTransactionResponse(string invokeId, string response) => Answer(invokeId, response);

            public void OnDisconnectResponse(string invokeId, string response) => Answer(invokeId, response);

            public void OnAbort(string communicationReference) => Answer(mInvokeId, Hart.Error("abort", "communication aborted"));
        }
    }
}
