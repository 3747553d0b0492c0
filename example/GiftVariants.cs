/*
 * Lists the two gift variants, with and without gift, that the random croupier picks from.
 */
using System.Collections.Generic;
using Toggling.Experiments;

namespace Example
{
    public class GiftVariants : IExperimentVariants<GiftExperimentVariants>
    {
        public IEnumerable<GiftExperimentVariants> Variants { get; } = new[] { GiftExperimentVariants.With_Gift, GiftExperimentVariants.Without_Gift };
    }
}
