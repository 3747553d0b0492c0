/*
 * Exposes the full set of variants an experiment can deal from.
 */
using System.Collections.Generic;

namespace Toggling.Experiments
{
    public interface IExperimentVariants<TVariant>
    {
        IEnumerable<TVariant> Variants { get; }
    }
}
