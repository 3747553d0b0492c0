/*
 * Declares an incomplete feature, identified by the name string passed to its base.
 */
using Toggling;

namespace Toggling
{
    public class PopupOnUnsubscribeFeature : CommandLineBasedIncompleteFeature
    {
        public PopupOnUnsubscribeFeature() : base("PopupOnUnsubscribeFeature")
        { }
    }
}
