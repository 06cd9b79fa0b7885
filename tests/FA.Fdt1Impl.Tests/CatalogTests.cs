using System.Diagnostics;
using System.Linq;
using FA.FDTCatalogHelper.CatalogData.FDT1;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class CatalogTests : FrameFixture
    {
        [Fact]
        public void CatalogueListsTheDeviceTypesOfTheInstalledDtmsThroughTheHelperProcess()
        {
            var catalog = Frame.Provider.CatalogDataService.GetCatalogData(null, null).Values.Cast<Fdt1CatalogData>().ToList();

            var device = catalog.Single(item => item.ProgId == "StandIn.HartDeviceDtm" && item.ModelId == 6);
            Assert.Equal(new object[] { 38, "Pressure transmitter", "HART" }, new object[] { device.VendorId, device.CatalogName, device.RequiredProtocolInfos.Single().ProtocolName });
            Assert.Equal("HART", catalog.Single(item => item.ProgId == "StandIn.HartCommDtm").SupportedProtocolInfos.Single().ProtocolName);
            Assert.Empty(Process.GetProcessesByName("FA.FDTCatalogHelper"));
        }
    }
}
