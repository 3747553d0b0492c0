/*
 * Nests three empty IEvent classes in one holder class, so each event is told apart only by its
 * type.
 */
namespace Analytics.Events.FVC
{
    public class SurveyPopupEvents
    {
        public class Show : IEvent
        {
        }

        public class ClickYes : IEvent
        {
        }

        public class ClickNo : IEvent
        {
        }
    }
}
