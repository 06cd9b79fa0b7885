namespace FA
{
    public enum FAUserLevel { OPERATOR, MAINTAINER, SPECIALIST }

    /// <summary>
    /// The user working with the frame.
    /// </summary>
    public class FAUserInfo
    {
        public string Name { get; set; }
        public FAUserLevel Role { get; set; }
    }

    /// <summary>
    /// The client application connected to the frame.
    /// </summary>
    public class FAClientAppInfo { }

    public class ResourceInfo { }

    public class AdditionalInfo { }

    public class AuditTrailLoggerInfo { }

    public class TraceLoggerInfo { }

    public class InternalLoggerInfo { }
}
