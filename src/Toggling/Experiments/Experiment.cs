namespace Toggling.Experiments
{
    /// <summary>
    /// Deals each user one variant and keeps it in the storage, so later runs get the same one.
    /// </summary>
    public abstract class Experiment<TVariants, TVariant> where TVariants : IExperimentVariants<TVariant>
    {
        private readonly TVariants _variants;
        private readonly ICroupier<TVariant> _croupier;
        private readonly IVariantStorage _storage;
        private readonly IVariantsStringConverter<TVariant> _converter;
        private readonly string _storageKey;

        protected Experiment(TVariants variants,
                             ICroupier<TVariant> croupier,
                             IVariantStorage storage,
                             IVariantsStringConverter<TVariant> converter,
                             string storageKey)
        {
            _variants = variants;
            _croupier = croupier;
            _storage = storage;
            _converter = converter;
            _storageKey = storageKey;
        }

        /// <summary>
        /// The stored variant; when none is stored, a newly dealt one, saved before it is returned.
        /// </summary>
        public TVariant GetVariant()
        {
            var storedVariant = _storage.Load(_storageKey);
            if (storedVariant != null)
                return _converter.ConvertFromString(storedVariant);

            var variant = _croupier.Deal(_variants);
            _storage.Save(_storageKey, _converter.ConvertToString(variant));
            return variant;
        }
    }
}
