/*
 * Scans channel HART1 of a StandIn.HartCommDtm instance through the network scan service and
 * checks the devices found, once for each scan interface. It also checks that an unknown channel
 * fails and that a running scan can be cancelled.
 */
using System;
using System.Linq;
using System.Threading;
using FA.FrameCommon.SequenceManagement;
using FdtFrameExample;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class ScanTests : FrameFixture
    {
        [Theory]
        [InlineData(null)]  // the channel has IFdtChannelScan: FDT 1.2.1 scan, XSL transform, device status
        [InlineData("1.2")] // IFdtChannelSubTopology only: FDT 1.2 scan, each device identified by the plug-in
        public void ScanGivesEachBusDeviceWithItsIdentity(string scanVersion)
        {
            // STANDIN_HART_SCAN selects which scan interface the DTM offers. It is process-wide,
            // so it is reset in finally, and the assembly runs its tests without parallelization.
            System.Environment.SetEnvironmentVariable("STANDIN_HART_SCAN", scanVersion);
            try
            {
                string blKey = Frame.Load("Modem", "StandIn.HartCommDtm/stream");
                int reports = 0;
                var service = Frame.Provider.NetworkScanService;
                // The progress callback counts reports with Interlocked, since it may run on
                // another thread than the test.
                var devices = service.EndScan(service.BeginScan(blKey, Jobs.HartProtocolId, "HART1", 0, info => Interlocked.Increment(ref reports), null, null));
                // Each device is expected as address, manufacturer id, model, hardware revision,
                // tag and status, in this order, so both scan paths must give the same three
                // devices.
                Assert.Equal(new[] { "1 38 6 5 PT-101 0", "2 38 12 3 TT-202 0", "3 17 81 2 FT-303 0" },
                    devices.Select(d => string.Join(" ", d.AddressDescription, d.ManufacturerId, d.Model, d.HardwareRevision, d.DeviceTag, d.DeviceStatus)));
                Assert.NotEqual(0, reports);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("STANDIN_HART_SCAN", null);
            }
        }

        [Fact]
        public void ScanOfAnUnknownChannelFailsAndCancelScanCancels()
        {
            string blKey = Frame.Load("Modem", "StandIn.HartCommDtm/stream");
            var service = Frame.Provider.NetworkScanService;
            // Either BeginScan or EndScan may throw for HART9; the test only requires an
            // FAException.
            Assert.Throws<FAException>(() => service.EndScan(service.BeginScan(blKey, Jobs.HartProtocolId, "HART9", 0, null, null, null)));

            ManualResetEvent started = new ManualResetEvent(false);
            // The first progress report shows the scan is running before CancelScan is called, and
            // the ten-second wait bounds a scan that never reports. After cancelling, EndScan
            // throws AsyncOperationCancelledException instead of returning devices.
            IAsyncResult scan = service.BeginScan(blKey, Jobs.HartProtocolId, "HART1", 0, info => started.Set(), null, null);
            Assert.True(started.WaitOne(10000));
            service.CancelScan(scan);
            Assert.Throws<AsyncOperationCancelledException>(() => service.EndScan(scan));
        }
    }
}
