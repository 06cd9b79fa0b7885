/*
 * Checks how the Functions job lists a DTM's functions and runs one. It also checks how
 * DtmFunctionsTransformer turns a DTMFunctions XML document into function items.
 */
using System.Linq;
using FA.Fdt1Impl.CommonUtility;
using Fdt.Dtm.Functions;
using FdtFrameExample;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class FunctionsTests : FrameFixture
    {
        [Fact]
        public void ListsTheDtmsFunctionsAndExecutesOne()
        {
            Jobs.Run(Frame, new[] { "Functions", "1" });
            // Each listed function starts on a new line, as number, label, description and kind; a
            // function that is not enabled ends with the word disabled.
            Assert.Contains("\n1 Parameter report: Report of the current parameter values (CommandFunction)", Output);
            Assert.Contains("\n2 Read PV: Reads the primary variable from the device (HART command 1) (CommandFunction) disabled", Output);
            Assert.Contains("\nOnPrint(", Output);
            // Carriage returns are removed, so the check holds for both \r\n and \n line endings.
            Assert.EndsWith("Function 1 executed: succeeded True\n", Output.Replace("\r", ""));
        }

        [Fact]
        public void AFunctionIdTheDtmDoesNotHaveEndsInTheCodesError()
        {
            Assert.EndsWith("did not invoke function 99", Assert.Throws<FAException>(() => Jobs.Run(Frame, new[] { "Functions", "99" })).Message);
        }

        [Fact]
        public void AFunctionWithoutStatusIsShownAndADocumentWithoutPathKeepsTheOtherFunctions()
        {
            // The Function element has no status attribute and the Document element has no path;
            // both must still become items, in document order.
            FunctionInfo functions = DtmFunctionsTransformer.CreateFunctionInfo("<FDT xmlns=\"x-schema:DTMFunctionsSchema.xml\"><Functions label=\"Device\">" +
                "<Function functionId=\"1\" label=\"Zero trim\" hasGUI=\"0\"/><Document label=\"Manual\"/></Functions></FDT>");
            Assert.Equal("Zero trim Manual", string.Join(" ", functions.FunctionItems.Select(function => function.Label)));
            // A function with no status is not hidden.
            Assert.False(functions.FunctionItems[0].Hidden);
        }
    }
}
