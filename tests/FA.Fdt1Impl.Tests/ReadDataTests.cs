/*
 * Runs the ReadData job and checks the bytes printed for each requested command's answer. It also
 * checks that reading from an instance that is not linked fails.
 */
using FdtFrameExample;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class ReadDataTests : FrameFixture
    {
        [Fact]
        public void ReadsEachCommandsAnswerFromTheLinkedDevice()
        {
            Jobs.Run(Frame, new[] { "ReadData", "1", "0", "1" });
            // Each answer is printed after "Command n:" as space-separated two-digit upper-case
            // hex bytes.
            Assert.Contains("Command 0: FE 26 06 05 05 05 01 08 00 12 34 56", Output);
            Assert.Contains("Command 1: 07 40 88 00 00", Output);
        }

        [Fact]
        public void ReadingFromAnUnlinkedDeviceFails()
        {
            Assert.Contains("not linked", Assert.Throws<FAException>(() => Jobs.Run(Frame, new[] { "ReadData", "unlinked", "0" })).Message);
        }
    }
}
