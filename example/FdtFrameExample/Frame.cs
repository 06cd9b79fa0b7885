using System;
using System.Runtime.InteropServices;
using FA;
using FA.Fdt1Impl;
using FA.FdtFacilitation;
using FA.FdtFacilitation.ProxyManagement;
using FA.FdtImpl;
using Jigfdt.Fdt100;

namespace FdtFrameExample
{
    /// <summary>
    /// The frame's part around the FDT 1.2 service provider: its sinks, and the instances it loads.
    /// </summary>
    internal class Frame
    {
        public readonly Fdt1ServiceProvider Provider = new Fdt1ServiceProvider();
        public readonly BLInstanceInfoHelper Instances = new BLInstanceInfoHelper();
        public readonly FdtSPEvents Events = new FdtSPEvents();
        /// <summary>
        /// Every BLKey this frame generates is made from this same session id and the device tag.
        /// </summary>
        private readonly Guid mSessionId = Guid.NewGuid();

        [DllImport("ole32.dll")]
        private static extern int CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)] string progId, out Guid clsid);

        /// <summary>
        /// Loads an instance of the DTM (ProgID or CLSID; "/stream" after it: its data set is a stream, else a property
        /// bag) for the device tag, new (with the init XML) or from the data, with the frame's record of its device if given;
        /// returns its BLKey.
        /// </summary>
        public string Load(string deviceTag, string dtm, FAPersistentData data = null, DeviceInfo device = null, string initXml = "")
        {
            // Only the first two parts count: "StandIn.HartCommDtm/stream" gives the ProgID and a
            // stream data set, and any further parts are ignored.
            string[] dtmAndPersistence = dtm.Split('/');
            Guid clsid;
            // A GUID string is used as the CLSID directly; anything else is looked up as a ProgID,
            // where a nonzero HRESULT means the lookup failed.
            if (!Guid.TryParse(dtmAndPersistence[0], out clsid) && CLSIDFromProgID(dtmAndPersistence[0], out clsid) != 0)
            {
                clsid = Guid.NewGuid(); // a class nobody installed
            }
            string blKey = Instances.GenerateBLKey(mSessionId, deviceTag);
            Instances.AddBLInstanceInfo(new BLInstanceInfo { BLKey = blKey });
            InstanceInitInfo initInfo = new InstanceInitInfo
            {
                DtmId = clsid.ToString(),
                InitXML = initXml,
                Language = "en-US",
                PersistentType = dtmAndPersistence.Length > 1 && dtmAndPersistence[1] == "stream" ? PersistentDataType.Stream : PersistentDataType.PropertyBag,
                DeviceInfo = device
            };
            // Without data the record id stays empty; with data it is the BLKey, the same as the
            // dataset key.
            PersistentDatasetInfo datasetInfo = new PersistentDatasetInfo { DatasetKey = blKey, DataRecordId = data == null ? string.Empty : blKey, IsEditable = true, PersistentData = data };
            Provider.BLLifeCycleService.LoadInstance(blKey, null, datasetInfo, false, initInfo, new FAUserInfo { Name = "example", Role = FAUserLevel.SPECIALIST }, deviceTag);
            // When the loaded object does not implement IDtm, "as" hands the proxy null.
            Events.RegisterDtm(blKey, new Fdt1DtmProxy(Provider.BLLifeCycleService.GetDtm(blKey) as IDtm));
            Console.WriteLine("Loaded {0} as {1}: {2}", dtm, blKey, Provider.BLLifeCycleService.GetBLContextLifeCycleState(blKey));
            return blKey;
        }
    }
}
