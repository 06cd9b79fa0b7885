/*
 * Round-trips a DTM instance's persistent data through a text file. Save loads a new instance by
 * ProgID, changes one FDT parameter variable, waits for the data to be marked modified and writes
 * the items. Load rebuilds the data from such a file and loads the instance with it. Both paths
 * then print the state and variables and unload.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using FA;
using FA.FdtImpl.Services;
using Jigfdt.Fdt100;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// keepdata save &lt;ProgID&gt; &lt;file&gt; &lt;variable&gt; &lt;value&gt;: loads a new instance, changes the variable, writes the
        /// ProgID and the instance's data items (key, type, state, base64 bytes a line) to the file and unloads.
        /// keepdata load &lt;file&gt;: loads the instance from the file, prints its variables and unloads.
        /// </summary>
        private static void KeepData(Frame frame, string[] args)
        {
            bool save = args[1] == "save";
            // The first line of the file is the ProgID; each later line splits on single spaces
            // into key, item type, data state and base64 value, the same order the save branch
            // writes them.
            string[] lines = save ? null : File.ReadAllLines(args[2]);
            FAPersistentData data = save ? null : new FAPersistentData
            {
                ProgId = lines[0],
                DataContent = lines.Skip(1).Select(l => l.Split(' ')).Select(i => new PersistentDataItem(i[0], Convert.FromBase64String(i[3]),
                    (PersistentDataItemType)Enum.Parse(typeof(PersistentDataItemType), i[1]), (PersistentDataState)Enum.Parse(typeof(PersistentDataState), i[2]))).ToList()
            };
            // Save passes null data so a fresh instance is created; load passes the rebuilt items
            // together with the ProgID taken from the file's first line.
            string blKey = frame.Load("dev1", save ? args[2] : data.ProgId, data);
            IFdtPersistencyService persistency = frame.Provider.PersistencyService;
            // Monitoring is switched on before any change, so the data state polled below follows
            // the SetParameters call.
            persistency.MonitorDataState(blKey, true);
            IDtmParameter dtm = (IDtmParameter)frame.Provider.BLLifeCycleService.GetDtm(blKey);
            if (save)
            {
                XDocument parameters = XDocument.Parse(dtm.GetParameters("FDT"));
                XElement variable = parameters.Descendants().First(e => e.Name.LocalName == "DtmVariable" && (string)e.Attribute("name") == args[4]);
                // The new value goes into the first string or number attribute among the
                // variable's descendants, with each element's string attributes coming before its
                // number ones.
                variable.Descendants().SelectMany(e => e.Attributes("string").Concat(e.Attributes("number"))).First().Value = args[5];
                Console.WriteLine("SetParameters {0}={1}: {2}", args[4], args[5], dtm.SetParameters("FDT", parameters.ToString()));
                // Waits at most 5000 ms; on timeout SpinUntil returns false and the data is read
                // as it stands.
                SpinWait.SpinUntil(() => persistency.GetPersistentDataState(blKey) == PersistentDataState.AllDataModified, 5000);
                data = persistency.GetPersistentData(blKey);
                File.WriteAllLines(args[3], new[] { args[2] }.Concat(data.DataContent.Select(i => string.Join(" ", i.Key, i.ItemType, i.DataState, Convert.ToBase64String(i.Value)))));
                Console.WriteLine("Saved {0} data item(s) to {1}", data.DataContent.Count, args[3]);
            }
            Console.WriteLine("Data state: {0}", persistency.GetPersistentDataState(blKey));
            Console.WriteLine(string.Join(" ", XDocument.Parse(dtm.GetParameters("FDT")).Descendants().Where(e => e.Name.LocalName == "DtmVariable")
                .Select(e => e.Attribute("name").Value + "=" + e.Descendants().SelectMany(d => d.Attributes("string").Concat(d.Attributes("number"))).First().Value)));
            frame.Provider.BLLifeCycleService.UnloadInstance(blKey);
            Console.WriteLine("Unloaded {0}: {1}", blKey, frame.Provider.BLLifeCycleService.GetBLContextLifeCycleState(blKey));
        }
    }
}
