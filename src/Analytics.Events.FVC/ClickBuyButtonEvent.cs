/*
 * An event object that holds a pack name and an optional location, which is null unless the caller
 * passes one.
 */
namespace Analytics.Events.FVC
{
    public class ClickBuyButtonEvent : IEvent
    {
        public ClickBuyButtonEvent(string packName, string location = null)
        {
            PackName = packName;
            Location = location;
        }

        public string PackName { get; }
        public string Location { get; }
    }
}
