/*
 * Checks the Reports job's listing and the XML it generates. It also checks that a report list
 * obtained earlier keeps its content after another instance is asked, and that an unknown report
 * id fails.
 */
using System.Linq;
using FdtFrameExample;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class ReportsTests : FrameFixture
    {
        [Fact]
        public void ListsTheDtmsReportsAndGeneratesOneWithItsCurrentValues()
        {
            Jobs.Run(Frame, new[] { "Reports", "1", "2" });
            Assert.Contains("\nReport 1: Parameter report: Report of the current parameter values", Output);
            // Without RegexOptions.Singleline, "." does not cross line ends, so the whole report
            // must be printed on the same line as "Report 1:". Its Documentation element must
            // carry the tag TAG and shortAddress 2, and later the PV value 86.5.
            Assert.Matches("\nReport 1: <\\?xml.*<Documentation title=\"Parameter report\" fdt:tag=\"TAG\" shortAddress=\"2\">.*\"PV\".*<fdt:NumberData number=\"86.5\" />", Output);
        }

        [Fact]
        public void AReportListOutlivesTheNextCallAndAnUnknownReportIdEndsInTheCodesError()
        {
            var reporting = Frame.Provider.BLOperationService.Reporting;
            var reports = reporting.GetAvailableReports(Frame.Load("device", "StandIn.HartDeviceDtm")).AvailableReports;
            // StandIn.HartCommDtm offers no reports, and asking for them must not empty the list
            // already returned for the device.
            Assert.Empty(reporting.GetAvailableReports(Frame.Load("modem", "StandIn.HartCommDtm/stream")).AvailableReports);
            Assert.Equal(1, reports.Single().ReportId);
            Assert.EndsWith("has no report 99", Assert.Throws<FAException>(() => Jobs.Run(Frame, new[] { "Reports", "99" })).Message);
        }
    }
}
