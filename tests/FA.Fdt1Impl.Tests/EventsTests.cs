/*
 * Drives the Events job and checks that calls a DTM makes toward the frame reach the frame's
 * sinks, each tagged with the instance's BLKey. It also checks that a failed upload is traced as
 * an error.
 */
using FdtFrameExample;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class EventsTests : FrameFixture
    {
        /// <summary>
        /// Evaluated on each access, and each test reads it only after Jobs.Run; [0] takes the
        /// first instance found for the unique device tag "device".
        /// </summary>
        private string Device => Frame.Instances.GetBLInstanceInfosFromUniqueDeviceTag("device")[0].BLKey;

        [Fact]
        public void TheDtmsCallsReachTheSinksByBLKey()
        {
            Jobs.Run(Frame, new[] { "Events", "2,4", "1" });
            Assert.Contains("Upload progress: 30% Upload", Output);
            Assert.Contains("Notify(" + Device + ", [Tag TAG -> PT-101], ", Output);
            Assert.Contains("OnParameterChanged(" + Device + ", device, ", Output);
            Assert.Contains("OnPresentationOnlineStateChanged(" + Device + ", Online)", Output);
            Assert.Contains("Uploaded, data state: AllDataLoaded", Output);
            Assert.Matches("UpdateProgress\\(" + Device + ", [-0-9a-f]+, 30% Read PV\\)", Output);
            Assert.Contains("BeginOpenDtmUi(" + Device + ", 4)", Output);
        }

        [Fact]
        public void AFailedUploadReachesTheTraceSink()
        {
            // The job throws FAException with a message ending in "failed", yet the error trace
            // line must already have reached the sink.
            Assert.EndsWith("failed", Assert.Throws<FAException>(() => Jobs.Run(Frame, new[] { "Events", "2", "9" })).Message);
            Assert.Contains("TraceEvent(" + Device + ", Error, OnErrorMessage, Upload: No device answers the connect request)", Output);
        }
    }
}
