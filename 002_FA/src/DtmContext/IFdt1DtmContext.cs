/*
 * Exposes a device tag, an ActiveX prog id per function call XML, and the IDtm.
 */
using Jigfdt.Fdt100;

namespace FA.DtmContext
{
    public interface IFdt1DtmContext
    {
        string UniqueDeviceTag { get; }

        string GetActiveXProgId(string functionCallXml);

        IDtm GetDtm();
    }
}
