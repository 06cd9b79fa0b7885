using System;
using System.Linq;
using FA;
using FA.Fdt1Impl.DataTypes;
using Fdt;
using Fdt.Dtm.DataAccess;
using Fdt.Dtm.Network;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// ReadData &lt;short address|unlinked&gt; &lt;command&gt;...: loads the HART comm DTM and a device DTM, puts the device
        /// with that short address under channel HART1 and links it (not for "unlinked"), then reads the HART commands
        /// from the device through the data acquisition service and prints each answer's bytes.
        /// </summary>
        private static void ReadData(Frame frame, string[] args)
        {
            string comm = frame.Load("modem", "StandIn.HartCommDtm/stream");
            string device = frame.Load("device", "StandIn.HartDeviceDtm");
            if (args[1] != "unlinked")
            {
                frame.Provider.EngineeringService.AddDtm(comm, "HART1", device, frame.Provider.BLLifeCycleService.GetChannelProvider(comm));
                frame.Provider.BLLifeCycleService.SetDeviceAddress(device, new AddressInfo { DeviceAddresses = new FdtList<DeviceAddress>(new DeviceAddress<int>(0, int.Parse(args[1]))) });
                frame.Provider.BLLifeCycleService.SetCommunicationLink(device, new xFdt1CommunicationLinkInfo { ChannelId = "HART1" });
                Console.WriteLine("Linked {0} at address {1}: {2}", device, args[1], frame.Provider.BLLifeCycleService.GetBLContextLifeCycleState(device));
            }
            var dataAcquisition = frame.Provider.BLOperationService.DataAcquisition;
            var requests = new FdtList<ReadRequest>(args.Skip(2).Select(command => new ReadRequest { Id = command }).ToArray());
            foreach (ResponseInfo response in dataAcquisition.EndReadData(dataAcquisition.BeginReadData(device, default(FADataAcquisitionType), requests, null, null, null)))
            {
                Console.WriteLine("Command {0}: {1}", response.Id, response.Value);
            }
        }
    }
}
