/*
 * The empty constructor adds nothing; the event's type is all it conveys.
 */
namespace Analytics.Events.FVC
{
    public class KeyActivationLoadingWindowShowEvent : IEvent
    {
        public KeyActivationLoadingWindowShowEvent()
        {
        }
    }
}
