/*
 * Checks linking a device instance to a channel of a communication instance. The constructor loads
 * both and places the device under channel HART1. The linked device then runs a command through
 * that channel, and unknown keys or channels fail without changing the device's state.
 */
using System.Collections.Generic;
using FA.Fdt1Impl.DataTypes;
using FA.FdtImpl.Environment.BLManagement;
using FA.FdtImpl.Services;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class LinkTests : FrameFixture
    {
        private readonly IFdtBLLifeCycleService mService;
        private readonly string mComm, mDevice;

        public LinkTests()
        {
            mService = Frame.Provider.BLLifeCycleService;
            mComm = Frame.Load("Modem", "StandIn.HartCommDtm/stream");
            mDevice = Frame.Load("PT-101", "StandIn.HartDeviceDtm");
            // xUnit builds a new instance of this class per test, so each test starts from freshly
            // loaded instances with the device under HART1.
            Frame.Provider.EngineeringService.AddDtm(mComm, "HART1", mDevice, null);
        }

        [Fact]
        public void LinkedDeviceReadsThroughTheChannelUntilUnlinked()
        {
            // The channel is given the list of BLKeys for its devices before the link is set.
            Frame.Provider.EngineeringService.SetAddress(mComm, "HART1", new List<string> { mDevice });
            mService.SetCommunicationLink(mDevice, new xFdt1CommunicationLinkInfo { ChannelId = "HART1" });
            // Linking moves the device to OpenedCommunicationObject, and unlinking below returns
            // it to Configured.
            Assert.Equal(BLLifeCycleState.OpenedCommunicationObject, mService.GetBLContextLifeCycleState(mDevice));
            IFdtBLFunctionsService functions = Frame.Provider.BLOperationService.Functions;
            // Command 2 runs through the Begin/End pair and must succeed; the display value 4.25
            // printed to the output shows the read went through the link.
            Assert.True(functions.EndExecuteCommand(functions.BeginExecuteCommand(mDevice, 2, null, null, null, null)).Succeeded);
            Assert.Contains("display=\"4.25\"", Output);
            mService.UnsetCommunicationLink(mDevice);
            Assert.Equal(BLLifeCycleState.Configured, mService.GetBLContextLifeCycleState(mDevice));
        }

        [Fact]
        public void UnknownBLKeyOrChannelFails()
        {
            var link = new xFdt1CommunicationLinkInfo { ChannelId = "HART1" };
            Assert.Throws<FAException>(() => mService.SetCommunicationLink("unknown", link));
            Assert.Throws<FAException>(() => mService.UnsetCommunicationLink("unknown"));
            Assert.Throws<FAException>(() => mService.GetCommunicationChannel("unknown", mDevice, "HART1"));
            // HART2 is not a channel of the communication instance, so linking to it fails and the
            // device stays Configured.
            Assert.Throws<FAException>(() => mService.SetCommunicationLink(mDevice, new xFdt1CommunicationLinkInfo { ChannelId = "HART2" }));
            Assert.Equal(BLLifeCycleState.Configured, mService.GetBLContextLifeCycleState(mDevice));
        }
    }
}
