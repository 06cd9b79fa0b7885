using System;
using FA;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// status address[,address...] [protocolId]: status update of the devices at the addresses on the channel of a
        /// new stand-in communication DTM (NetworkScanService.BeginStatusUpdate: the protocol's identification plug-in).
        /// </summary>
        private static void Status(Frame frame, string[] args)
        {
            string blKey = frame.Load("Modem", "StandIn.HartCommDtm/stream");
            var service = frame.Provider.NetworkScanService;
            foreach (string address in args[1].Split(','))
            {
                FADeviceScanInfoItem device = service.EndStatusUpdate(service.BeginStatusUpdate(blKey, args.Length > 2 ? args[2] : HartProtocolId, "HART1", address, null, null, null));
                Console.WriteLine(device == null ? "address " + address + ": null" : Describe(device));
            }
        }
    }
}
