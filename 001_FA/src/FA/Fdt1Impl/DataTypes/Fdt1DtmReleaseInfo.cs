using FA.FdtImpl.Environment.BLManagement;

namespace FA.Fdt1Impl.DataTypes
{
    /// <summary>
    /// How an FDT 1.2 DTM is released: with or without deleting its instance.
    /// </summary>
    public class Fdt1DtmReleaseInfo : DtmReleaseInfo
    {
        public bool IsDeleteRequired { get; set; }
    }
}
