using System;
using System.Linq;
using System.Xml.Linq;
using FA;
using FA.FdtImpl;
using Fdt.Dtm.Comparison;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// CompareOffline [name=value | stored data]...: loads a device DTM, takes its data and compares the DTM with it; then once
        /// per argument with that data with the variable's value changed, or with the argument as the stored data set.
        /// </summary>
        private static void CompareOffline(Frame frame, string[] args)
        {
            string blKey = frame.Load("DEV1", "StandIn.HartDeviceDtm");
            FAPersistentData saved = frame.Provider.PersistencyService.GetPersistentData(blKey);
            foreach (string stored in new[] { saved.DtmParameters }.Concat(args.Skip(1).Select(a => WithValue(saved.DtmParameters, a.Split('=')) ?? a)))
            {
                var dataset = new PersistentDatasetInfo { DatasetKey = blKey, PersistentData = new FAPersistentData { DataContent = saved.DataContent, DtmParameters = stored } };
                var comparison = frame.Provider.BLOperationService.Comparison;
                ComparisonResult result = comparison.EndCompareOfflineData(comparison.BeginCompareOfflineData(blKey, null, dataset, Guid.Empty, null, null, null));
                Console.WriteLine("Compared (IsDifferent {0}): label: value in instance data set | in reference", result.IsDifferent);
                foreach (ComparisonDetails d in result.Details)
                {
                    Console.WriteLine("  {0}{1}: {2} | {3}", d.ValueInInstanceDataSet == d.ValueInReference ? "" : "* ", d.Label, d.ValueInInstanceDataSet, d.ValueInReference);
                }
            }
        }

        /// <summary>
        /// The DTMParameterSchema XML with the value of the variable name=value changed; null if the argument is no such pair.
        /// </summary>
        private static string WithValue(string parameters, string[] nameValue)
        {
            XDocument document = XDocument.Parse(parameters);
            XElement variable = nameValue.Length == 2 ? document.Descendants().FirstOrDefault(e => e.Name.LocalName == "DtmVariable" && (string)e.Attribute("name") == nameValue[0]) : null;
            if (variable == null)
            {
                return null;
            }
            variable.Descendants().First(e => e.Name.LocalName.EndsWith("Data")).Attributes().First().Value = nameValue[1];
            return document.ToString();
        }
    }
}
