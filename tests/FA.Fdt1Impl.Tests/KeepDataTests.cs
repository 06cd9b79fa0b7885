using FA.FdtImpl.Environment.BLManagement;
using Jigfdt.Fdt100;
using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class KeepDataTests : FrameFixture
    {
        [Fact]
        public void InstanceLoadedFromTheDataOfAnUnloadedOneHasItsChangedValue()
        {
            var lifeCycle = Frame.Provider.BLLifeCycleService;
            string blKey = Frame.Load("dev1", "StandIn.HartDeviceDtm");
            var dtm = (IDtmParameter)lifeCycle.GetDtm(blKey);
            Assert.True(dtm.SetParameters("FDT", dtm.GetParameters("FDT").Replace("\"TAG\"", "\"PT-101\"")));
            FAPersistentData data = Frame.Provider.PersistencyService.GetPersistentData(blKey);
            lifeCycle.UnloadInstance(blKey);
            Assert.Equal(BLLifeCycleState.NotInstantiated, lifeCycle.GetBLContextLifeCycleState(blKey));

            blKey = Frame.Load("dev1", "StandIn.HartDeviceDtm", data);
            Assert.Contains("string=\"PT-101\"", ((IDtmParameter)lifeCycle.GetDtm(blKey)).GetParameters("FDT"));
            lifeCycle.UnloadInstance(blKey);
            Assert.Throws<FACreateDtmFailedException>(() => Frame.Load("dev2", "No.SuchDtm"));
        }
    }
}
