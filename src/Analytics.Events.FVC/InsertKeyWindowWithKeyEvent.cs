/*
 * Has no fields, so logging it records only that the event happened.
 */
namespace Analytics.Events.FVC
{
    public class InsertKeyWindowWithKeyEvent : IEvent
    {
        public InsertKeyWindowWithKeyEvent()
        {
        }
    }
}
