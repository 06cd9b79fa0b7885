using Xunit;

namespace FA.Fdt1Impl.Tests
{
    public class StartTests : FrameFixture
    {
        [Fact]
        public void InitializedProviderHandsOutEveryService()
        {
            var provider = Frame.Provider;
            Assert.All(new object[] { provider.BLLifeCycleService, provider.BLMessagingService, provider.BLOperationService, provider.CatalogDataService, provider.ChildBLEventsNotifier, provider.EngineeringService, provider.NetworkScanService, provider.NetworkScanService2, provider.PersistencyService }, Assert.NotNull);
            Assert.NotNull(provider.BLOperationService.Functions);
        }
    }
}
