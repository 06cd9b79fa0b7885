/*
 * Checks that an instance's persistent data survives unloading, so data taken from one instance
 * reloads a new one with its changed value. This must hold even when the first instance was loaded
 * from unreadable data. Also checks that the dataset manager finds a dataset again by its record
 * name and that stream copying stops at the bytes present.
 */
using System;
using System.Collections.Generic;
using FA.Fdt1Impl.Environment.PersistentDataManagement;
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
            // Load returns the BLKey that every later call on this instance uses; the initXml is
            // handed to the new instance.
            string blKey = Frame.Load("dev1", "StandIn.HartDeviceDtm", initXml: "<FDT id=\"{8E2A1C4B-0000-0000-0000-000000000001}\"/>");
            var dtm = (IDtmParameter)lifeCycle.GetDtm(blKey);
            // Replacing the quoted TAG by PT-101 in the FDT parameter document changes the tag;
            // SetParameters must accept the edited document.
            Assert.True(dtm.SetParameters("FDT", dtm.GetParameters("FDT").Replace("\"TAG\"", "\"PT-101\"")));
            // The data is taken before UnloadInstance, since after unloading the BLKey's state is
            // NotInstantiated.
            FAPersistentData data = Frame.Provider.PersistencyService.GetPersistentData(blKey);
            lifeCycle.UnloadInstance(blKey);
            Assert.Equal(BLLifeCycleState.NotInstantiated, lifeCycle.GetBLContextLifeCycleState(blKey));

            // Reloading under the same device tag with the saved data gives a new BLKey, and its
            // parameters must show the changed tag.
            blKey = Frame.Load("dev1", "StandIn.HartDeviceDtm", data);
            Assert.Contains("string=\"PT-101\"", ((IDtmParameter)lifeCycle.GetDtm(blKey)).GetParameters("FDT"));
            lifeCycle.UnloadInstance(blKey);
            // An unknown ProgId makes Load throw FACreateDtmFailedException.
            Assert.Throws<FACreateDtmFailedException>(() => Frame.Load("dev2", "No.SuchDtm"));
        }

        [Fact]
        public void InstanceLoadedFromDataThatCannotBeReadKeepsWhatItSavesNext()
        {
            var lifeCycle = Frame.Provider.BLLifeCycleService;
            // Three bytes of type String under key "1" serve as data the DTM cannot read; the load
            // must still succeed, and the data saved next must hold the edited parameters.
            var unreadable = new FAPersistentData { DataContent = new List<PersistentDataItem> { new PersistentDataItem("1", new byte[] { 1, 2, 3 }, PersistentDataItemType.String, PersistentDataState.AllDataLoaded) } };
            string blKey = Frame.Load("dev1", "StandIn.HartDeviceDtm", unreadable);
            var dtm = (IDtmParameter)lifeCycle.GetDtm(blKey);
            Assert.True(dtm.SetParameters("FDT", dtm.GetParameters("FDT").Replace("\"TAG\"", "\"PT-101\"")));
            FAPersistentData data = Frame.Provider.PersistencyService.GetPersistentData(blKey);
            lifeCycle.UnloadInstance(blKey);

            blKey = Frame.Load("dev1", "StandIn.HartDeviceDtm", data);
            Assert.Contains("string=\"PT-101\"", ((IDtmParameter)lifeCycle.GetDtm(blKey)).GetParameters("FDT"));
        }

        [Fact]
        public void ADataSetIsFoundAgainByItsRecordAndAStreamCopiesAllItHoldsWhenAskedForMore()
        {
            var datasets = Frame.Provider.DatasetManager;
            // Every argument is fixed except the record name, so the checks below show that the
            // record name alone decides whether an existing dataset is returned.
            Func<string, Guid> create = record => datasets.CreateDataset(null, "dev1", null, record, false, true, Guid.Empty, PersistentDataType.Stream, "");
            Guid first = create("A");
            Assert.NotEqual(first, create("B"));
            Assert.Equal(first, create("A"));

            var source = (PersistentDataStream)datasets.GetDataset(first);
            var target = (PersistentDataStream)datasets.GetDataset(create("C"));
            // The calls follow the COM IStream shape, where IntPtr.Zero passes no pointer for the
            // byte counts. Three bytes are written and the stream seeks back to offset 0 from
            // origin 0. CopyTo then asks for long.MaxValue bytes and must copy just the three
            // present.
            source.Write(new byte[] { 1, 2, 3 }, 3, IntPtr.Zero);
            source.Seek(0, 0, IntPtr.Zero);
            source.CopyTo(target, long.MaxValue, IntPtr.Zero, IntPtr.Zero);
            // Serialize()[0].Value holds the target's content, which must be exactly the three
            // bytes written.
            Assert.Equal(new byte[] { 1, 2, 3 }, target.Serialize()[0].Value);
        }
    }
}
