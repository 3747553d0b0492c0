/*
 * Has no data, so only the event's class type is recorded.
 */
namespace Analytics.Events.FVC
{
    public class VideoPreviewEditorButtonClickEvent : IEvent
    {
        public VideoPreviewEditorButtonClickEvent()
        {
        }
    }
}
