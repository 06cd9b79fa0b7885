/*
 * Fetches the catalog of installed DTMs, printing its progress, then prints one line per device
 * type, sorted.
 */
using System;
using System.Linq;
using FA.FDTCatalogHelper.CatalogData.FDT1;

namespace FdtFrameExample
{
    internal static partial class Jobs
    {
        /// <summary>
        /// catalog: lists each device type of the installed FDT 1.2 DTMs.
        /// </summary>
        private static void Catalog(Frame frame, string[] args)
        {
            var catalog = frame.Provider.CatalogDataService.GetCatalogData(null, progress => Console.WriteLine("Progress {0}% {1}", progress.PercentComplete, progress.Message));
            // Cast throws if any catalog value is not Fdt1CatalogData. The sort key concatenates
            // ProgId and CatalogName, so "A"+"BC" and "AB"+"C" sort as equal.
            foreach (Fdt1CatalogData item in catalog.Values.Cast<Fdt1CatalogData>().OrderBy(item => item.ProgId + item.CatalogName))
            {
                // Protocol names are joined with ", ", and an item with no protocols prints empty
                // brackets.
                Console.WriteLine("{0}: {1}, vendor {2} ({3}), model {4} ({5}), revision {6}, protocols required [{7}] supported [{8}]", item.ProgId, item.CatalogName,
                    item.ProductVendor, item.VendorId, item.ProductModel, item.ModelId, item.ProductRevision,
                    string.Join(", ", item.RequiredProtocolInfos.Select(p => p.ProtocolName)), string.Join(", ", item.SupportedProtocolInfos.Select(p => p.ProtocolName)));
            }
        }
    }
}
