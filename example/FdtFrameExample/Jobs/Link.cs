using System;
using System.Collections.Generic;
using System.Linq;
using FA.Fdt1Impl.DataTypes;
using FA.FdtImpl.Services;
using Fdt.Dtm.Functions;
using Jigfdt.Fdt100;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// link [channelId]: loads the HART communication DTM and a device DTM, adds the device under the channel HART1
        /// with an address, links it to the channel named (HART1 unless given), reads its PV through the link, unlinks it.
        /// </summary>
        private static void Link(Frame frame, string[] args)
        {
            string comm = frame.Load("Modem", "StandIn.HartCommDtm/stream"), device = frame.Load("PT-101", "StandIn.HartDeviceDtm");
            frame.Provider.EngineeringService.AddDtm(comm, "HART1", device, null);
            frame.Provider.EngineeringService.SetAddress(comm, "HART1", new List<string> { device });
            IFdtBLLifeCycleService service = frame.Provider.BLLifeCycleService;
            string channelId = args.Length > 1 ? args[1] : "HART1";
            service.SetCommunicationLink(device, new xFdt1CommunicationLinkInfo { ChannelId = channelId });
            Console.WriteLine("Linked to {0}: {1}", (service.GetCommunicationChannel(comm, device, channelId) as IFdtChannel).GetChannelPath(), service.GetBLContextLifeCycleState(device));
            IFdtBLFunctionsService functions = frame.Provider.BLOperationService.Functions;
            var readPv = functions.GetFunctions(device).FunctionItems.OfType<ExecutableFunction>().First(f => f.Label == "Read PV");
            Console.WriteLine("Read PV: {0}", functions.EndExecuteCommand(functions.BeginExecuteCommand(device, readPv.FunctionId, null, null, null, null)).Succeeded);
            service.UnsetCommunicationLink(device);
            Console.WriteLine("Unlinked: {0}", service.GetBLContextLifeCycleState(device));
        }
    }
}
