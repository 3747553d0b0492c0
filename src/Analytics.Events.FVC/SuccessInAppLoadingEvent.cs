/*
 * An event holding pack-type and offer-type strings, both set in the constructor and read-only
 * afterwards.
 */
namespace Analytics.Events.FVC
{
    public class SuccessInAppLoadingEvent : IEvent
    {
        public string PackType { get; }
        public string OfferType { get; }

        public SuccessInAppLoadingEvent(string packType, string offerType)
        {
            PackType = packType;
            OfferType = offerType;
        }
    }
}
