/*
 * Has the same shape as the buy-button event: a required pack name and an optional location that
 * defaults to null.
 */
namespace Analytics.Events.FVC
{
    public class ClickPriceLabelEvent : IEvent
    {
        public ClickPriceLabelEvent(string packName, string location = null)
        {
            PackName = packName;
            Location = location;
        }

        public string PackName { get; }
        public string Location { get; }
    }
}
