using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using FA;
using Fdt;
using Fdt.Dtm.Network;
using Jigfdt.Fdt100;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// topology [deviceTag...]: loads the HART communication DTM and a device DTM per tag (TT-101 and PT-102 unless
        /// given), adds them under the channel HART1, has the channel set their addresses, gives the last one address 9
        /// and reads them back, renames the first; asks the communication DTM's frame object (as the DTM asks it) for the
        /// channel's children and the first child's parents, removes the first child and asks again; then removes a
        /// BLKey never added.
        /// </summary>
        private static void Topology(Frame frame, string[] args)
        {
            var engineering = frame.Provider.EngineeringService;
            var lifeCycle = frame.Provider.BLLifeCycleService;
            string comm = frame.Load("Modem", "StandIn.HartCommDtm/stream");
            List<string> devices = (args.Length > 1 ? args.Skip(1) : new[] { "TT-101", "PT-102" }).Select(tag => frame.Load(tag, "StandIn.HartDeviceDtm")).ToList();
            var channels = engineering.GetChannels(comm).Channels;
            var channel = channels[0];
            Console.WriteLine("Channels: {0}", string.Join(", ", channels.Select(c => c.ChannelId)));
            devices.ForEach(device => engineering.AddDtm(comm, channel.ChannelId, device, null, true));
            engineering.SetAddress(comm, channel.ChannelId, devices);
            lifeCycle.SetDeviceAddress(devices.Last(), new AddressInfo { DeviceAddresses = new FdtList<DeviceAddress>(new DeviceAddress<FAUnknownDeviceAddress>(0, new FAUnknownDeviceAddress(channel.ChannelId, 9))) });
            Thread.Sleep(1000); // the DTMs report their new addresses asynchronously
            var hart = new ProtocolInfo { ProtocolId = "036D1498-387B-11D4-86E1-00E0987270B9" };
            devices.ForEach(device => Console.WriteLine("Address of {0}: {1}", device, lifeCycle.GetAddressInfo(device, hart).DeviceAddresses[0].Address));
            engineering.RenameDtm(devices[0], "Renamed " + devices[0]);
            Console.WriteLine("Name of {0}: {1}", devices[0], frame.Instances.GetSystemGuiLabel(devices[0]));

            // the frame object the communication DTM got: its IFdtTopology answers as it answers the DTM
            string parent = channel.DtmSystemTag.ToString(), channelPath = (lifeCycle.GetCommunicationChannel(comm, null, channel.ChannelId) as IFdtChannel).GetChannelPath();
            var topology = frame.Provider.FrameObjectManager.CreateFrameObject(channel.DtmSystemTag, false, false, true, false, false, null) as IFdtTopology;
            List<string> children = SystemTags("GetChildNodes(" + channelPath + ")", topology.GetChildNodes(parent, channelPath));
            SystemTags("GetParentNodes(" + children[0] + ")", topology.GetParentNodes(children[0]));
            engineering.RemoveDtm(comm, channel.ChannelId, devices[0], null);
            Console.WriteLine("Removed {0}", devices[0]);
            SystemTags("GetChildNodes(" + channelPath + ")", topology.GetChildNodes(parent, channelPath));
            try
            {
                engineering.RemoveDtm(comm, channel.ChannelId, "never-added", null);
            }
            catch (FAException ex)
            {
                Console.WriteLine("RemoveDtm(never-added): {0}", ex.Message);
            }
        }

        /// <summary>
        /// Prints the call and the list of the DTMSystemTagListSchema document it returned in one line; returns its system tags.
        /// </summary>
        private static List<string> SystemTags(string call, string systemTagList)
        {
            XElement list = XDocument.Parse(systemTagList).Root.Elements().First();
            List<string> systemTags = list.Descendants().SelectMany(e => e.Attributes()).Where(a => a.Name.LocalName == "systemTag").Select(a => a.Value).ToList();
            Console.WriteLine("{0}: {1} [{2}]", call, list.Name.LocalName, string.Join(", ", systemTags));
            return systemTags;
        }
    }
}
