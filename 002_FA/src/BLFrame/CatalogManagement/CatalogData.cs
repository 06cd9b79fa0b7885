namespace FA.BLFrame.CatalogManagement
{
    /// <summary>
    /// Catalog data of an installed DTM.
    /// </summary>
    public class CatalogData
    {
        public string CatalogName { get; set; }
    }

    public class DtmInstantiationInfo { }
}
