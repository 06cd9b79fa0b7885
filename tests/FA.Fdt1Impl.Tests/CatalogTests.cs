/*
 * Checks the catalogue the provider builds from the installed DTMs, including device types,
 * vendor, name and protocols. It also checks that no FA.FDTCatalogHelper.exe process is still
 * running within five seconds afterwards.
 */
using System.IO;
using System.Linq;
using System.Threading;
using FA.FDTCatalogHelper.CatalogData.FDT1;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class CatalogTests : FrameFixture
    {
        [Fact]
        public void CatalogueListsTheDeviceTypesOfTheInstalledDtmsThroughTheHelperProcess()
        {
            // GetCatalogData is called with null for both arguments. Its values are cast to
            // Fdt1CatalogData, so an entry of any other type would throw InvalidCastException
            // here.
            var catalog = Frame.Provider.CatalogDataService.GetCatalogData(null, null).Values.Cast<Fdt1CatalogData>().ToList();

            // Single also fails the test if this ProgId and model id appear twice or not at all.
            var device = catalog.Single(item => item.ProgId == "StandIn.HartDeviceDtm" && item.ModelId == 6);
            Assert.Equal(new object[] { 38, "Pressure transmitter", "HART" }, new object[] { device.VendorId, device.CatalogName, device.RequiredProtocolInfos.Single().ProtocolName });
            Assert.Equal("HART", catalog.Single(item => item.ProgId == "StandIn.HartCommDtm").SupportedProtocolInfos.Single().ProtocolName);
            // Under Mono the helper is named after the runtime, so it is found by its command line.
            Assert.True(SpinWait.SpinUntil(() => !Directory.GetDirectories("/proc").Any(HelperRunning), 5000), "FA.FDTCatalogHelper.exe is left running");
        }

        /// <summary>
        /// Reads /proc/&lt;pid&gt;/cmdline from Linux procfs. A process that exits between listing
        /// and reading, or a /proc directory without cmdline, raises IOException, which counts as
        /// not running.
        /// </summary>
        private static bool HelperRunning(string process)
        {
            try
            {
                return File.ReadAllText(Path.Combine(process, "cmdline")).Contains("FA.FDTCatalogHelper.exe");
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
