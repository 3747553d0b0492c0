/*
 * Stores gift-experiment variants by their enum member names and reads them back with Enum.Parse,
 * which throws on an unknown name.
 */
using System;
using Toggling.Experiments;

namespace Example
{
    public class EnumNameConverter : IVariantsStringConverter<GiftExperimentVariants>
    {
        public string ConvertToString(GiftExperimentVariants variant)
        {
            return variant.ToString();
        }

        public GiftExperimentVariants ConvertFromString(string value)
        {
            return Enum.Parse<GiftExperimentVariants>(value);
        }
    }
}
