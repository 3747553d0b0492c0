/*
 * Checks that a gift experiment deals a variant only once per storage. Two experiment instances
 * share one in-memory storage and one counting croupier. The first GetVariant finds nothing
 * stored, asks the croupier and saves the result. The second reads the saved string back, so the
 * croupier's count stays at one.
 */
using System.Collections.Generic;
using Example;
using Toggling.Experiments;
using Xunit;

namespace Enterprise.Tests
{
    public class GiftExperimentTests
    {
        [Fact]
        public void FirstCallDealsAndSavesALaterOneReadsTheStoredVariant()
        {
            // Sharing this storage between both experiments is what lets the second call find the
            // first call's saved value.
            var storage = new MemoryStorage();
            // Sharing this croupier makes Deals count calls across both experiments.
            var croupier = new CountingCroupier();

            var first = new GiftExperiment(new GiftVariants(), croupier, storage, new EnumNameConverter()).GetVariant();
            var later = new GiftExperiment(new GiftVariants(), croupier, storage, new EnumNameConverter()).GetVariant();

            Assert.Equal(GiftExperimentVariants.Without_Gift, first);
            Assert.Equal(GiftExperimentVariants.Without_Gift, later);
            // The variant is saved under the key "gift" as the enum member's name, which is what
            // EnumNameConverter is expected to produce.
            Assert.Equal("Without_Gift", storage.Values["gift"]);
            // A count of 1 proves the later experiment read storage instead of dealing again.
            Assert.Equal(1, croupier.Deals);
        }

        private class MemoryStorage : IVariantStorage
        {
            public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

            /// <summary>
            /// Returns null for a missing key, as the IVariantStorage contract asks, so the
            /// experiment can tell that nothing is stored yet.
            /// </summary>
            public string Load(string key)
            {
                string value;
                return Values.TryGetValue(key, out value) ? value : null;
            }

            public void Save(string key, string value)
            {
                // The indexer overwrites any earlier value for the same key.
                Values[key] = value;
            }
        }

        private class CountingCroupier : ICroupier<GiftExperimentVariants>
        {
            public int Deals { get; private set; }

            /// <summary>
            /// Ignores the offered variants and always returns Without_Gift, so the expected result
            /// is fixed.
            /// </summary>
            public GiftExperimentVariants Deal(IExperimentVariants<GiftExperimentVariants> variants)
            {
                Deals++;
                return GiftExperimentVariants.Without_Gift;
            }
        }
    }
}
