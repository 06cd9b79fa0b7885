/*
 * Checks a network status update against the device address it is given. A helper loads a
 * communication instance, runs the service's Begin/End status-update pair for a protocol and
 * address, and waits for the completion callback before returning the result. One test reads back
 * the identity fields of a device found at an address. The other expects null for an address with
 * no device, and an exception for an unknown protocol id.
 */
using System;
using System.Threading;
using FdtFrameExample;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class StatusTests : FrameFixture
    {
        private FADeviceScanInfoItem Status(string protocolId, string address)
        {
            string blKey = Frame.Load("Modem", "StandIn.HartCommDtm/stream");
            var service = Frame.Provider.NetworkScanService;
            var calledBack = new ManualResetEventSlim();
            // EndStatusUpdate returns the scanned item. The callback sets the event only when
            // AsyncState is the "state" object passed to BeginStatusUpdate, so the wait also
            // proves that the state object reaches the callback.
            FADeviceScanInfoItem device = service.EndStatusUpdate(service.BeginStatusUpdate(blKey, protocolId, "HART1", address, null,
                asyncResult => { if ("state".Equals(asyncResult.AsyncState)) calledBack.Set(); }, "state"));
            // Fails if the callback has not run within 5000 ms.
            Assert.True(calledBack.Wait(5000));
            return device;
        }

        [Fact]
        public void StatusUpdateIdentifiesTheDeviceAtTheAddress()
        {
            FADeviceScanInfoItem device = Status(Jobs.HartProtocolId, "2");
            // Joining the three fields with spaces gives a single string, so one assertion covers
            // manufacturer, model and tag.
            Assert.Equal("38 12 TT-202", string.Join(" ", device.ManufacturerId, device.Model, device.DeviceTag));
        }

        [Fact]
        public void StatusUpdateOfAnEmptyAddressIsNullAndOfAProtocolWithoutPlugInFails()
        {
            Assert.Null(Status(Jobs.HartProtocolId, "7"));
            // A freshly generated GUID is used as the protocol id.
            Assert.Throws<NullReferenceException>(() => Status(Guid.NewGuid().ToString(), "1"));
        }
    }
}
