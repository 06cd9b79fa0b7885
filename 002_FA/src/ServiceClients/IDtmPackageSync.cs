using System.Collections.Generic;
using FA.PackageServer;

namespace FA.ServiceClients
{
    /// <summary>
    /// API to get DtmId's assigned to each DTM Device Instance.
    /// </summary>
    public interface IDtmPackageSync
    {
        /// <summary>
        /// GetDtmPackageSyncInfos.
        /// </summary>
        /// <returns></returns>
        List<DtmPackageSyncInfo> GetDtmPackageSyncInfos();
    }
}
