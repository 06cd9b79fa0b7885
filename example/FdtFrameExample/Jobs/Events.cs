using System;
using System.Threading;
using System.Windows.Forms;
using FA.FdtImpl;
using FA.FdtImpl.Services;
using Fdt.Dtm.Functions;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// Events &lt;function id&gt;[,&lt;function id&gt;...] &lt;short address&gt;: as a WinForms frame (X display needed), loads a
        /// HART device DTM with the frame's record of its device, links it as LoadDevice does, uploads its parameters,
        /// tells its parent of the change and executes the functions (no progress callback: their progress goes to the
        /// frame's UI). What the DTM calls back reaches the sinks, which print it.
        /// </summary>
        private static void Events(Frame frame, string[] args)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string device = LoadDevice(frame, args, new DeviceInfo { DeviceTag = "PT-101", DeviceId = "1193046", ManufacturerId = 38, DeviceTypeId = 6, DeviceRevision = 5 });
            IFdtPersistencyService persistency = frame.Provider.PersistencyService;
            persistency.MonitorDataState(device, true);
            IFdtBLOnlineOperationService online = frame.Provider.BLOperationService.OnlineOperation;
            online.EndUpload(online.BeginUpload(device, p => Console.WriteLine("Upload progress: {0}% {1}", p.PercentComplete, p.Message), null, null));
            Console.WriteLine("Uploaded, data state: {0}", persistency.GetPersistentDataState(device));
            string parent = frame.Instances.GetParentInfo(device)[0].BLKey;
            frame.Provider.ChildBLEventsNotifier.OnDtmParameterChanged(parent, device);
            Console.WriteLine("Told the parent {0}", parent);
            var functions = frame.Provider.BLOperationService.Functions;
            foreach (string id in args[1].Split(','))
            {
                FunctionResult result = functions.EndExecuteCommand(functions.BeginExecuteCommand(device, int.Parse(id), null, null, null, null));
                Console.WriteLine("Function {0} executed: succeeded {1}, data state: {2}", id, result.Succeeded, persistency.GetPersistentDataState(device));
            }
        }
    }
}
