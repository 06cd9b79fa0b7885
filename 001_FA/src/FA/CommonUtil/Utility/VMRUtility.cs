/*
 * Looks up vendor ids and names for a protocol in a configured list of id:name pairs; the setting
 * is fetched again on every lookup.
 */
using System;
using System.Linq;
using Welbetor.Fa.Config.Utility;

namespace FA.CommonUtil.Utility
{
    /// <summary>
    /// Vendor names and ids per protocol, from the setting "VMR_&lt;protocol id&gt;" (id:name pairs, comma separated).
    /// </summary>
    public static class VMRUtility
    {
        public static int GetVendorID(Guid protocolId, string vendorName)
        {
            // Exact, case-sensitive name match; the first matching pair wins, and 0 comes back
            // when none matches.
            return Vendors(protocolId).Where(v => v[1] == vendorName).Select(v => int.Parse(v[0])).FirstOrDefault();
        }

        public static string GetVendorName(Guid protocolId, int vendorId)
        {
            return Vendors(protocolId).Where(v => int.Parse(v[0]) == vendorId).Select(v => v[1]).FirstOrDefault() ?? string.Empty;
        }

        private static string[][] Vendors(Guid protocolId)
        {
            string vendors = ConfigUtility.GetInstance().CommonConfigUtility.GetValueFromKey("VMR_" + protocolId.ToString().ToUpper(), "");
            // Example: "17:VendorA,42:B:C" gives ["17","VendorA"] and ["42","B:C"], since only the
            // first colon splits; an empty setting gives no pairs.
            return vendors.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Split(new[] { ':' }, 2)).ToArray();
        }
    }
}
