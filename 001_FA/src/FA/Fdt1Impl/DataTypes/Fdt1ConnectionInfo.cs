using FA.FdtImpl.Environment.BLManagement;
using Jigfdt.Fdt100;

namespace FA.Fdt1Impl.DataTypes
{
    /// <summary>
    /// The communication channel an FDT 1.2 DTM is linked to.
    /// </summary>
    public class Fdt1ConnectionInfo : ConnectionInfo
    {
        public IFdtCommunication RefToFdtCommunication { get; set; }
    }
}
