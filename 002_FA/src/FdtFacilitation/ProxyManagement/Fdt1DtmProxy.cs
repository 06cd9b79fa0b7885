using Jigfdt.Fdt100;

namespace FA.FdtFacilitation.ProxyManagement
{
    /// <summary>
    /// The frame's handle of an FDT 1.2 DTM instance, handed to a DTM that asks for another DTM.
    /// </summary>
    public class Fdt1DtmProxy
    {
        private IDtm mDtm;

        public Fdt1DtmProxy(IDtm dtm)
        {
            mDtm = dtm;
        }

        public IDtm GetDtm()
        {
            return mDtm;
        }
    }
}
