namespace FA.FdtImpl
{
    /// <summary>
    /// Base class for the communication hardware link information given to SetCommunicationLink.
    /// </summary>
    public class CommunicationLinkInfo { }
}
