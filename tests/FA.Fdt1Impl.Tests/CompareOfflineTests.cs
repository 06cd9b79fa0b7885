/*
 * Runs the example frame's CompareOffline job and checks the printed comparison lines and
 * difference flags. It also checks how stored data that is not parameter XML, or is empty, makes
 * the job fail.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using FdtFrameExample;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class CompareOfflineTests : FrameFixture
    {
        [Fact]
        public void ComparesTheDtmWithItsSavedDataAndWithOneValueChanged()
        {
            Jobs.Run(Frame, new[] { "CompareOffline", "PV=12.5" });
            // Eighteen lines indented by two spaces are expected, and only the PV line carries the
            // star, with the values 12.5 and 0.
            Assert.Equal(18, Regex.Matches(Output, "^  ", RegexOptions.Multiline).Count);
            Assert.Equal(new[] { "  * PV: 12.5 | 0" }, Regex.Matches(Output, @"^  \* [^\r\n]*", RegexOptions.Multiline).Cast<Match>().Select(m => m.Value));
            // The first comparison reports no difference and the second, with PV set, reports one.
            Assert.Equal(new[] { "False", "True" }, Regex.Matches(Output, @"IsDifferent (\w+)").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void StoredDataThatIsNoParameterXmlFails()
        {
            // Non-XML text gives InvalidOperationException, and an empty string gives a plain
            // Exception with this exact message; Assert.Throws demands the exact type, not a
            // subclass.
            Assert.Throws<InvalidOperationException>(() => Jobs.Run(Frame, new[] { "CompareOffline", "not xml" }));
            Assert.Equal("DTM Parameter is null", Assert.Throws<Exception>(() => Jobs.Run(Frame, new[] { "CompareOffline", "" })).Message);
        }
    }
}
