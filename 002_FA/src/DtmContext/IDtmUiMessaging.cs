/*
 * Declares IDtmUiMessaging, an empty interface with no members.
 */
namespace FA.DtmContext
{
    public interface IDtmUiMessaging { }
}
