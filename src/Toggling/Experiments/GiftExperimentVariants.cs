/*
 * Lists the two variants GiftExperiment works with: gift shown or omitted.
 */
namespace Toggling.Experiments
{
    public enum GiftExperimentVariants
    {
        With_Gift,
        Without_Gift
    }
}
