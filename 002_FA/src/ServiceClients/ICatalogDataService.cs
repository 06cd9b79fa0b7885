/*
 * Catalog retrieval contract: GetCatalog starts the request, and the result arrives through the
 * GetCatalogDataCompleted event as a string-keyed dictionary.
 */
using System.Collections.Generic;
using System.Windows;

using FA.BLFrame;
using FA.BLFrame.CatalogManagement;
namespace FA.ServiceClients
{
    public delegate void GetCatalogDataCompletedEventHandler(Dictionary<string, CatalogData> catalogData);

    public interface ICatalogDataService
    {
        void GetCatalog(CatalogData catalogdata, FAProgressCallback progressCallback);

        event GetCatalogDataCompletedEventHandler GetCatalogDataCompleted;
    }

}
