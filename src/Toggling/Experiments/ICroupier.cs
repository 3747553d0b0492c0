namespace Toggling.Experiments
{
    /// <summary>
    /// Picks the variant for a user who has none stored yet.
    /// </summary>
    public interface ICroupier<TVariant>
    {
        TVariant Deal(IExperimentVariants<TVariant> variants);
    }
}
