/*
 * Returns a DTM user interface object, typed as object, for an invoke id.
 */
namespace FA.DtmContext
{
    public interface IDtmUiAccess
    {
        object GetDtmUi(string invokeId);
    }
}
