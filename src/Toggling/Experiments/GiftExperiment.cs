/*
 * Defines the gift experiment by binding the generic experiment base to GiftExperimentVariants,
 * with every collaborator injected and passed straight through.
 */
namespace Toggling.Experiments
{
    public class GiftExperiment : Experiment<IExperimentVariants<GiftExperimentVariants>, GiftExperimentVariants>
    {
        /// <summary>
        /// Fixed key handed to the base constructor; changing it changes that value.
        /// </summary>
        private const string StorageKey = "gift";

        public GiftExperiment(IExperimentVariants<GiftExperimentVariants> variants,
                              ICroupier<GiftExperimentVariants> croupier,
                              IVariantStorage storage,
                              IVariantsStringConverter<GiftExperimentVariants> converter)
            : base(variants, croupier, storage, converter, StorageKey)
        {
        }
    }
}
