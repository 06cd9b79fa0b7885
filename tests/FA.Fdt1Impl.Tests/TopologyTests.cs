/*
 * Tests device DTMs placed under the single channel of a loaded communication instance. The first
 * test adds two device instances, has the engineering service assign their addresses, and checks
 * the result through the life-cycle service and the notification output. It then opens a topology
 * frame object for the channel. It counts the child nodes before and after one device is removed.
 * The second test expects removing a key that was never added to throw.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Jigfdt.Fdt100;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class TopologyTests : FrameFixture
    {
        [Fact]
        public void DevicesUnderTheChannelGetAddressesAndLeaveTheTopologyOnRemove()
        {
            var engineering = Frame.Provider.EngineeringService;
            string comm = Frame.Load("Modem", "StandIn.HartCommDtm/stream");
            var devices = new List<string> { Frame.Load("TT-101", "StandIn.HartDeviceDtm"), Frame.Load("PT-102", "StandIn.HartDeviceDtm") };
            var channel = engineering.GetChannels(comm).Channels.Single();
            // Each device is added in list order, so the order of the addresses assigned below
            // follows this list.
            devices.ForEach(device => engineering.AddDtm(comm, channel.ChannelId, device, null, true));
            engineering.SetAddress(comm, channel.ChannelId, devices);
            var hart = new ProtocolInfo { ProtocolId = "036D1498-387B-11D4-86E1-00E0987270B9" };
            // Addresses follow insertion order: the first device gets "1" and the second gets "2".
            Assert.Equal(new[] { "1", "2" }, devices.Select(device => Frame.Provider.BLLifeCycleService.GetAddressInfo(device, hart).DeviceAddresses[0].Address));
            // Polls the output for up to 5 s. The notification carries the same protocol id as
            // above, but in lower case.
            Assert.True(SpinWait.SpinUntil(() => Output.Contains("OnAddressInfoChanged(" + devices[1] + ", 036d1498-387b-11d4-86e1-00e0987270b9"), 5000));

            var topology = (IFdtTopology)Frame.Provider.FrameObjectManager.CreateFrameObject(channel.DtmSystemTag, false, false, true, false, false, null);
            // Child nodes are queried by the comm instance's system tag as parent and
            // "parent/channelId" as the channel path.
            string parent = channel.DtmSystemTag.ToString(), channelPath = parent + "/" + channel.ChannelId;
            Assert.Null(topology.GetDtmForSystemTag(System.Guid.NewGuid().ToString()));
            // Each child device shows up in the returned text as one match of this pattern, so two
            // added devices give two matches.
            Assert.Equal(2, Regex.Matches(topology.GetChildNodes(parent, channelPath), "DtmSystemTag \\w+:systemTag=").Count);
            engineering.RemoveDtm(comm, channel.ChannelId, devices[0], null);
            Assert.Single(Regex.Matches(topology.GetChildNodes(parent, channelPath), "DtmSystemTag \\w+:systemTag="));
            // After the first device is removed, only the second remains as a child of the comm
            // instance.
            Assert.Equal(new[] { devices[1] }, Frame.Instances.GetChildrenInfo(comm));
        }

        [Fact]
        public void RemovingABLKeyNeverAddedFails()
        {
            Assert.Throws<FAException>(() => Frame.Provider.EngineeringService.RemoveDtm(Frame.Load("Modem", "StandIn.HartCommDtm/stream"), "HART1", "never-added", null));
        }
    }
}
