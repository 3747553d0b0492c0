/*
 * Carries no data, so the event's class type is all it records.
 */
namespace Analytics.Events.FVC
{
    public class InsertKeyWindowWithKeyClosedEvent : IEvent
    {
        public InsertKeyWindowWithKeyClosedEvent()
        {
        }
    }
}
