/*
 * Carries an on/off value that is set once at construction and exposed read-only through
 * IConfigToggle.
 */
namespace Toggling
{
    public class SoftExitOfferConfigToggle : IConfigToggle
    {
        public bool IsEnabled { get; }

        public SoftExitOfferConfigToggle(bool isEnabled)
        {
            IsEnabled = isEnabled;
        }
    }
}
