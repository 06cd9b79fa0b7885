/*
 * Declares IProxy, an empty interface; implementers supply no members.
 */
namespace FA.FdtFacilitation
{
    public interface IProxy { }
}
