/*
 * Holds no payload, so the event is identified by its type alone.
 */
namespace Analytics.Events.FVC
{
    public class KeyActivationSuccessWindowClickEvent : IEvent
    {
        public KeyActivationSuccessWindowClickEvent()
        {
        }
    }
}
