/*
 * Declares a feature that passes its own class name to the base constructor.
 */
namespace Toggling
{
    public class Wizard123Feature : CommandLineBasedIncompleteFeature
    {
        public Wizard123Feature() : base("Wizard123Feature")
        {
        }
    }
}
