// Stand-in for a HART communication DTM: a HART modem whose one channel reaches the stand-in bus.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using ComRegistry;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;

namespace StandIn
{
    [ComVisible(true), Guid("9A8FD295-8B5C-4F5E-AF78-49FC37690FC8"), ProgId("StandIn.HartCommDtm"), ClassInterface(ClassInterfaceType.None)]
    [ComCategory("272E1E8B-9F70-4BCA-A44C-8391B9707042", "FDT Device"), ComCategory("A10FC520-61E5-4205-AC55-C2076C34D06C", "FDT DTM"),
     ComCategory("1FE42550-65DE-439C-BC30-0B0ACAA5BDCE", "FDT DTM .NET 2")]
    public class HartCommDtm : IDtm, IDtmChannel, IDtmParameter, IFdtEvents, UCOMIPersistStreamInit, IDtmInformation
    {
        private readonly HartChannel mChannel;
        private string mTag, mStorageState, mDataSetState;

        public HartCommDtm()
        {
            mChannel = System.Environment.GetEnvironmentVariable("STANDIN_HART_SCAN") == "1.2" ? new HartChannel(this) : new HartChannelScan(this);
            InitNew();
        }

        internal string SystemTag { get; private set; }

        internal IFdtContainer Container { get; private set; }

        internal void Progress(string title, int percent, bool show) => ((IDtmEvents)Container).OnProgress(SystemTag, title, (short)percent, show);

        internal void Modified()
        {
            mStorageState = "transient";
            mDataSetState = "validModified";
        }

        #region IDtm

        public bool Environment(string systemTag, IFdtContainer container)
        {
            SystemTag = systemTag;
            Container = container;
            return true;
        }

        public bool InitNew(string initXml)
        {
            InitNew();
            return true;
        }

        /// <summary>
        /// Config, SetLanguage and PrivateDialogEnabled ignore their argument and always answer
        /// true, so a language or dialog setting the frame sends changes nothing here, unlike a DTM
        /// that applies it to its user interface.
        /// </summary>
        public bool Config(string userInfo) => true;

        public bool SetLanguage(int languageId) => true;

        public bool PrivateDialogEnabled(bool enabled) => true;

        public string GetFunctions(string operationState)
        {
            XNamespace ns = Hart.Ns("DTMFunctionsSchema");
            return Hart.Doc(ns, new XElement(ns + "Functions", new XAttribute("label", mTag), new XElement(ns + "Status", new XAttribute("enabled", "1"), new XAttribute("hidden", "0"))));
        }

        public bool InvokeFunctionRequest(string invokeId, string functionCall) => false;

        public bool PrepareToRelease()
        {
            Hart.Async(() => ((IDtmEvents)Container).OnPreparedToRelease(SystemTag));
            return true;
        }

        public bool PrepareToDelete() => true;

        public bool SetCommunication(IFdtCommunication communication) => false;

        public bool PrepareToReleaseCommunication() => false;

        public bool ReleaseCommunication() => false;

        #endregion

        public IFdtChannelCollection GetChannels() => new HartChannels(mChannel);

        #region IDtmParameter, IFdtEvents

        public string GetParameters(string parameterPath) => Hart.Parameters(mStorageState, mDataSetState, mTag);

        public string GetInformation(string path) => Hart.Information("StandIn HART communication DTM", "supported", (0, 0, "HART modem"));

        public bool SetParameters(string parameterPath, string xmlDocument) => Hart.Try(() =>
        {
            string tag = Hart.Attr(Hart.One(XDocument.Parse(xmlDocument), "DtmDevice"), "tag");
            if (tag != null && tag != mTag)
            {
                mTag = tag;
                Modified();
                string parameters = GetParameters("");
                Hart.Async(() => ((IDtmEvents)Container).OnParameterChanged(SystemTag, parameters));
            }
            return true;
        });

        public bool OnChildParameterChanged(string systemTag)
        {
            Console.Error.WriteLine("StandIn.HartCommDtm: child {0} parameter changed", systemTag);
            return true;
        }

        #endregion

        #region UCOMIPersistStreamInit: the state as XML text

        public void InitNew()
        {
            mTag = "HART modem";
            mStorageState = "transient";
            mDataSetState = "default";
            mChannel.Children.Clear();
        }

        public void Load(UCOMIStream pStm)
        {
            var data = new MemoryStream();
            var buffer = new byte[4096];
            IntPtr read = Marshal.AllocHGlobal(4);
            try
            {
                do
                {
                    Marshal.WriteInt32(read, 0);
                    pStm.Read(buffer, buffer.Length, read);
                    data.Write(buffer, 0, Marshal.ReadInt32(read));
                } while (Marshal.ReadInt32(read) > 0);
            }
            finally
            {
                Marshal.FreeHGlobal(read);
            }
            XElement state = XElement.Parse(Encoding.UTF8.GetString(data.ToArray()));
            mTag = (string)state.Attribute("tag");
            mDataSetState = (string)state.Attribute("dataSetState");
            mStorageState = "persistent";
            mChannel.Children.Clear();
            foreach (XElement child in state.Elements("Child"))
                mChannel.Children[(string)child.Attribute("systemTag")] = (int)child.Attribute("shortAddress");
        }

        public void Save(UCOMIStream pStm, bool fClearDirty)
        {
            byte[] data = Encoding.UTF8.GetBytes(new XElement("HartCommDtm", new XAttribute("tag", mTag), new XAttribute("dataSetState", mDataSetState),
                mChannel.Children.Select(c => new XElement("Child", new XAttribute("systemTag", c.Key), new XAttribute("shortAddress", c.Value)))).ToString());
            pStm.Write(data, data.Length, IntPtr.Zero);
            if (fClearDirty)
                mStorageState = "persistent";
        }

        #endregion
    }

    /// <summary>
    /// The DTM's channels.
    /// </summary>
    public class HartChannels : IFdtChannelCollection
    {
        private readonly IFdtChannel[] mChannels;

        public HartChannels(params IFdtChannel[] channels)
        {
            mChannels = channels;
        }

        public int Count => mChannels.Length;

        /// <summary>Index from 0.</summary>
        public IFdtChannel Item(int index) => mChannels[index];
    }
}
