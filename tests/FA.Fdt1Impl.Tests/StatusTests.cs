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
            return service.EndStatusUpdate(service.BeginStatusUpdate(blKey, protocolId, "HART1", address, null, null, null));
        }

        [Fact]
        public void StatusUpdateIdentifiesTheDeviceAtTheAddress()
        {
            FADeviceScanInfoItem device = Status(Jobs.HartProtocolId, "2");
            Assert.Equal("38 12 TT-202", string.Join(" ", device.ManufacturerId, device.Model, device.DeviceTag));
        }

        [Fact]
        public void StatusUpdateCallsTheCallerBackWithItsState()
        {
            var service = Frame.Provider.NetworkScanService;
            var calledBack = new ManualResetEventSlim();
            IAsyncResult result = service.BeginStatusUpdate(Frame.Load("Modem", "StandIn.HartCommDtm/stream"), Jobs.HartProtocolId, "HART1", "2", null,
                asyncResult => { if ("state".Equals(asyncResult.AsyncState)) calledBack.Set(); }, "state");
            Assert.True(calledBack.Wait(5000));
            Assert.Equal("TT-202", service.EndStatusUpdate(result).DeviceTag);
        }

        [Fact]
        public void StatusUpdateOfAnEmptyAddressIsNullAndOfAProtocolWithoutPlugInFails()
        {
            Assert.Null(Status(Jobs.HartProtocolId, "7"));
            Assert.Throws<NullReferenceException>(() => Status(Guid.NewGuid().ToString(), "1"));
        }
    }
}
