namespace FA.ServiceClients
{
    /// <summary>
    /// Infterface to expoese Dtm General Events.
    /// </summary>
    public interface IDtmGeneralEvents
    {
        /// <summary>
        /// Event notifying Instance Data State changes.
        /// </summary>
        event InstanceDataStateNotificationHandler InstanceDataStateChangedEvent;
    }
}
