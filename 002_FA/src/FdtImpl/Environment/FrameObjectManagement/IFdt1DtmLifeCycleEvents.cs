/*
 * Requires four events, for prepare-to-release, prepare-to-release-communication,
 * prepare-to-delete and parameter changes.
 */
namespace FA.FdtImpl.Environment.FrameObjectManagement
{
    public interface IFdt1DtmLifeCycleEvents
    {
        event OnPrepareToReleaseEventHandler OnPrepareToReleaseEvent;
        event OnPrepareToReleaseCommunicationEventHandler OnPrepareToReleaseCommunicationEvent;
        event OnPrepareToDeleteEventHandler OnPrepareToDeleteEvent;
        event OnParameterChangedEventHandler OnParameterChangedEvent;
    }
}
