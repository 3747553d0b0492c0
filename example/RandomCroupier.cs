using System;
using System.Linq;
using Toggling.Experiments;

namespace Example
{
    /// <summary>
    /// Deals one of the variants at random.
    /// </summary>
    public class RandomCroupier : ICroupier<GiftExperimentVariants>
    {
        public GiftExperimentVariants Deal(IExperimentVariants<GiftExperimentVariants> variants)
        {
            var all = variants.Variants.ToArray();
            return all[Random.Shared.Next(all.Length)];
        }
    }
}
