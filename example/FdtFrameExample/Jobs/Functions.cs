using System;
using FA.Fdt1Impl.DataTypes;
using FA.FdtImpl;
using Fdt;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Network;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// Functions &lt;function id&gt; [short address]: loads a HART device DTM (linked as LoadDevice does), lists its
        /// functions and executes the one with that id.
        /// </summary>
        private static void Functions(Frame frame, string[] args)
        {
            string device = LoadDevice(frame, args);
            var functions = frame.Provider.BLOperationService.Functions;
            PrintFunctions(functions.GetFunctions(device).FunctionItems, "");
            FunctionResult result = functions.EndExecuteCommand(functions.BeginExecuteCommand(device, int.Parse(args[1]), null, null, null, null));
            Console.WriteLine("Function {0} executed: succeeded {1}", args[1], result.Succeeded);
        }

        /// <summary>
        /// Loads a HART device DTM; given a short address (args[2]) also the HART comm DTM, and links the device at that
        /// address on channel HART1.
        /// </summary>
        private static string LoadDevice(Frame frame, string[] args, DeviceInfo deviceInfo = null)
        {
            string device = frame.Load("device", "StandIn.HartDeviceDtm", null, deviceInfo);
            if (args.Length > 2)
            {
                string comm = frame.Load("modem", "StandIn.HartCommDtm/stream");
                frame.Provider.EngineeringService.AddDtm(comm, "HART1", device, frame.Provider.BLLifeCycleService.GetChannelProvider(comm));
                frame.Provider.BLLifeCycleService.SetDeviceAddress(device, new AddressInfo { DeviceAddresses = new FdtList<DeviceAddress>(new DeviceAddress<int>(0, int.Parse(args[2]))) });
                frame.Provider.BLLifeCycleService.SetCommunicationLink(device, new xFdt1CommunicationLinkInfo { ChannelId = "HART1" });
                Console.WriteLine("Linked {0} at address {1}: {2}", device, args[2], frame.Provider.BLLifeCycleService.GetBLContextLifeCycleState(device));
            }
            return device;
        }

        private static void PrintFunctions(FdtList<FunctionItem> items, string indent)
        {
            foreach (FunctionItem item in items)
            {
                var function = item as ExecutableFunction;
                Console.WriteLine("{0}{1} {2}: {3} ({4}){5}{6}", indent, function == null ? "-" : function.FunctionId.ToString(), item.Label, item.Descriptor,
                    item.GetType().Name, item.Enabled ? "" : " disabled", item.Hidden ? " hidden" : "");
                if (item is FunctionGroup)
                {
                    PrintFunctions((item as FunctionGroup).FunctionItems, indent + "  ");
                }
            }
        }
    }
}
