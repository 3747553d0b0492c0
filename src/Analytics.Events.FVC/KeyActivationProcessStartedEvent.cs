/*
 * Stores no properties, so consumers can tell it apart only by its type.
 */
namespace Analytics.Events.FVC
{
    public class KeyActivationProcessStartedEvent : IEvent
    {
        public KeyActivationProcessStartedEvent()
        {
        }
    }
}
