/*
 * Declares a feature whose base constructor receives this class's own name string.
 */
namespace Toggling
{
    public class StripeShoppingCartFeature : CommandLineBasedIncompleteFeature
    {
        public StripeShoppingCartFeature()
            : base("StripeShoppingCartFeature")
        {
        }
    }
}
