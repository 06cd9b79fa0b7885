using System;
using System.Collections.Generic;
using System.Threading;
using FA;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        internal const string HartProtocolId = "036D1498-387B-11D4-86E1-00E0987270B9";

        /// <summary>
        /// scan [channelId] [scan2|nodetails|cancel]: scans the channel of a new stand-in communication DTM through
        /// NetworkScanService.BeginScan (scan2: NetworkScanService2.BeginScan2, nodetails: the same without asking the
        /// devices; cancel: CancelScan at the first progress) and prints the devices found.
        /// </summary>
        private static void Scan(Frame frame, string[] args)
        {
            string blKey = frame.Load("Modem", "StandIn.HartCommDtm/stream");
            string channelId = args.Length > 1 ? args[1] : "HART1", mode = args.Length > 2 ? args[2] : "scan";
            int reports = 0, highest = 0;
            ManualResetEvent started = new ManualResetEvent(false);
            // Locks on the event object itself; the event stays signalled once set, so only the
            // first report releases the wait below.
            FAProgressCallback progress = info =>
            {
                lock (started)
                {
                    reports++;
                    highest = Math.Max(highest, info.PercentComplete);
                }
                started.Set();
            };
            List<FADeviceScanInfoItem> devices;
            if (mode == "scan2" || mode == "nodetails")
            {
                var service = frame.Provider.NetworkScanService2;
                // The boolean argument is true for scan2 and false for nodetails.
                devices = service.EndScan2(service.BeginScan2(blKey, HartProtocolId, channelId, 0, mode == "scan2", progress, null, null));
            }
            else
            {
                var service = frame.Provider.NetworkScanService;
                IAsyncResult scan = service.BeginScan(blKey, HartProtocolId, channelId, 0, progress, null, null);
                // Every mode except scan2 and nodetails lands here, but only cancel waits. If no
                // progress arrives within 10000 ms, the scan is ended without being cancelled.
                if (mode == "cancel" && started.WaitOne(10000))
                {
                    Console.WriteLine("CancelScan");
                    service.CancelScan(scan);
                }
                devices = service.EndScan(scan);
            }
            Console.WriteLine("Progress: {0} reports, highest {1}%; {2} device(s) found", reports, highest, devices.Count);
            devices.ForEach(device => Console.WriteLine("  " + Describe(device)));
        }

        /// <summary>
        /// Formats one found device on a single line; Status prints its results with it too.
        /// </summary>
        private static string Describe(FADeviceScanInfoItem device)
        {
            return string.Format("address {0}: manufacturer {1}, device type {2}, revision {3}, tag {4}, status {5}",
                device.AddressDescription, device.ManufacturerId, device.Model, device.HardwareRevision, device.DeviceTag, device.DeviceStatus);
        }
    }
}
