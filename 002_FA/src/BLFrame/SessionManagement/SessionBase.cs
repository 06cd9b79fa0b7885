namespace FA.BLFrame.SessionManagement
{
    public enum SessionType { ClientSession }

    /// <summary>
    /// A session registered with the frame.
    /// </summary>
    public class SessionBase { }
}
