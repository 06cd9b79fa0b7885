/*
 * Drives the Transfer job against a device whose state is held in a temporary text file named by
 * an environment variable. The file holds one semicolon-separated record. The job uploads that
 * record into DTM parameters, applies the requested tag change, and downloads it back into the
 * file. A second test runs the job without an address and expects an exception.
 */
using System;
using System.IO;
using FdtFrameExample;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class TransferTests : FrameFixture
    {
        [Fact]
        public void UploadReadsTheDeviceAndDownloadWritesIt()
        {
            string bus = Path.GetTempFileName();
            // The fields follow the order of the upload line below: address, manufacturer, device
            // type, revision, id, tag, descriptor, PV unit, PV.
            File.WriteAllText(bus, "3; 17; 81; 2; 42; FT-303; OUTLET FLOW; 19; 13.5; 2024-01-20\n");
            System.Environment.SetEnvironmentVariable("STANDIN_HART_BUS", bus);
            try
            {
                // The arguments are address 3 and a tag change from FT-303 to FT-304.
                Jobs.Run(Frame, new[] { "Transfer", "3", "Tag=FT-304" });
                Assert.Contains("Upload progress: 60%", Output);
                Assert.Contains("Uploaded, DTM parameters: address=3 ManufacturerId=17 DeviceType=81 DeviceRevision=2 DeviceId=42 Tag=FT-303 Descriptor=OUTLET FLOW PVUnit=19 PV=13.5", Output);
                // The download must have rewritten the tag field in the file while keeping the
                // fields around it.
                Assert.StartsWith("3; 17; 81; 2; 42; FT-304; OUTLET FLOW;", File.ReadAllText(bus));
            }
            finally
            {
                // Cleared in finally so that a failing assertion does not leave the variable set
                // for later tests.
                System.Environment.SetEnvironmentVariable("STANDIN_HART_BUS", null);
                File.Delete(bus);
            }
        }

        [Fact]
        public void UploadWithoutCommunicationLinkFails()
        {
            Assert.Contains("did not start the Upload", Assert.Throws<FAException>(() => Jobs.Run(Frame, new[] { "Transfer" })).Message);
        }
    }
}
