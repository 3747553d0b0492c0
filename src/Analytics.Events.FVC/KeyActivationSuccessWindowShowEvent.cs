/*
 * Has no state, so creating an instance only marks that the event occurred.
 */
namespace Analytics.Events.FVC
{
    public class KeyActivationSuccessWindowShowEvent : IEvent
    {
        public KeyActivationSuccessWindowShowEvent()
        {
        }
    }
}
