namespace OpcServerFramework
{
    /// <summary>
    /// One prepared event; attribute values are set first and the event is published by Fire.
    /// </summary>
    public interface IAeEvent
    {
        /// <summary>
        /// The definition passed in is expected to come from the category that prepared this event.
        /// </summary>
        void SetAttributeValue(IAeAttributeDefinition aeAttributeDefinition, object value);

        BisState BisState { get; }

        /// <summary>
        /// Within this method the created event(s) must be send to the event subscribers.
        /// After event(s) were fired, the event source must not be changed. It is not allowed to change the value or qualifier of an event value.
        /// </summary>
        void Fire();
    }
}
