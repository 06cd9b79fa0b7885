using System;
using System.Collections.Generic;

namespace FA.BLFrame.SessionManagement
{
    public delegate void SessionMonitorDelegate(List<SessionBase> invalidSessions);

    public interface ISessionManagement
    {
        Guid RegisterSession(FA.FAUserInfo userinfo, FA.FAClientAppInfo clientInfo, FA.ResourceInfo resourceInfo,
                             FA.AdditionalInfo sessionAdditionalInformation, ref int activeSignalInterval, SessionType sessionType = SessionType.ClientSession);
        
        void UpdateSessionActiveTime(Guid sessionId);
        
        SessionBase GetSession(Guid sessionId);
        
        void SessionCleanUp();
        
        void UnregisterSession(Guid sessionId);

        Guid ServerSessionId { get; }

        event SessionMonitorDelegate SessionMonitorEvent;

        /// <summary>
        /// check to see if a new session can be registered
        /// </summary>
        /// <param name="clientAppInfo">the new session to register</param>
        /// <returns>true if registration is allowed other wise the clietn app should decline the user connection</returns>
        bool IsRegistrationAllowed( FAClientAppInfo clientAppInfo );

        List<SessionBase> GetExistingSessions();
    }
}
