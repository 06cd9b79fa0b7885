/*
 * Exercises the online upload and download of a device DTM. With an address argument, the device
 * is first placed under the modem's HART1 channel, linked and given that short address; otherwise
 * it works unlinked. After the upload its parameter document is printed. Given name=value pairs,
 * those variables are edited in the XML, set back on the DTM, downloaded and printed again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FA;
using FA.Fdt1Impl.DataTypes;
using FA.FdtImpl.Services;
using Fdt;
using Fdt.Dtm.Network;
using Jigfdt.Fdt100;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// Transfer [address [name=value...]]: links a device DTM to the bus device at the HART short address under the
        /// modem's channel HART1, uploads its parameters; then sets the variables named in the DTM and downloads them.
        /// No address: uploads from a device DTM with no communication link.
        /// </summary>
        private static void Transfer(Frame frame, string[] args)
        {
            // Only an address argument loads the modem; with none, modem stays null and no link is
            // made.
            string modem = args.Length > 1 ? frame.Load("MODEM", "StandIn.HartCommDtm/stream") : null;
            string device = frame.Load("DEVICE", "StandIn.HartDeviceDtm");
            if (modem != null)
            {
                frame.Provider.EngineeringService.AddDtm(modem, "HART1", device, null);
                frame.Provider.BLLifeCycleService.SetCommunicationLink(device, new xFdt1CommunicationLinkInfo { ChannelId = "HART1" });
                frame.Provider.BLLifeCycleService.SetDeviceAddress(device, new AddressInfo { DeviceAddresses = new FdtList<DeviceAddress> { new DeviceAddress<int>(0, int.Parse(args[1])) } });
            }
            IFdtBLOnlineOperationService online = frame.Provider.BLOperationService.OnlineOperation;
            IDtmParameter dtm = frame.Provider.BLLifeCycleService.GetDtm(device) as IDtmParameter;
            FAProgressCallback progress = p => Console.WriteLine("{0} progress: {1}%", p.Message, p.PercentComplete);
            Console.WriteLine("Supported transfer: {0}", online.GetSupportedTransfer(device));
            // EndUpload blocks until the upload completes, so the parameters printed next come
            // from it.
            online.EndUpload(online.BeginUpload(device, progress, null, null));
            PrintParameters("Uploaded", dtm);
            if (args.Length > 2)
            {
                XDocument parameters = XDocument.Parse(dtm.GetParameters("FDT"));
                // Splits at the first '=' only: "tag=A=B" gives the name tag and the value A=B.
                // Every pair must contain an '='.
                foreach (string[] value in args.Skip(2).Select(a => a.Split(new[] { '=' }, 2)))
                {
                    // Single requires exactly one variable with that name. The value goes into the
                    // last attribute of its last descendant, the same place PrintParameters reads
                    // from.
                    Variables(parameters).Single(v => v.Attribute("name").Value == value[0]).Descendants().Last().Attributes().Last().Value = value[1];
                }
                Console.WriteLine("SetParameters: {0}", dtm.SetParameters("FDT", parameters.ToString()));
                online.EndDownload(online.BeginDownload(device, progress, null, null));
                PrintParameters("Downloaded", dtm);
            }
        }

        /// <summary>
        /// Reads the DTM's current parameter document; exactly one SlaveAddress element must exist
        /// in it.
        /// </summary>
        private static void PrintParameters(string done, IDtmParameter dtm)
        {
            XDocument parameters = XDocument.Parse(dtm.GetParameters("FDT"));
            Console.WriteLine("{0}, DTM parameters: address={1} {2}", done, parameters.Descendants().Single(e => e.Name.LocalName == "SlaveAddress").Attribute("slaveAddress").Value,
                string.Join(" ", Variables(parameters).Select(v => v.Attribute("name").Value + "=" + v.Descendants().Last().Attributes().Last().Value)));
        }

        private static IEnumerable<XElement> Variables(XDocument parameters) => parameters.Descendants().Where(e => e.Name.LocalName == "DtmVariable");
    }
}
