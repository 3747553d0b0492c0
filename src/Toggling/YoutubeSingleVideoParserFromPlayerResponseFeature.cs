/*
 * Declares a feature type with no behaviour of its own beyond CommandLineBasedIncompleteFeature.
 */
using System.Windows;

namespace Toggling
{
    public class YoutubeSingleVideoParserFromPlayerResponseFeature : CommandLineBasedIncompleteFeature
    {
        /// <summary>
        /// Using nameof keeps the string given to the base equal to the class name, even if the
        /// class is renamed.
        /// </summary>
        public YoutubeSingleVideoParserFromPlayerResponseFeature() :
            base(nameof(YoutubeSingleVideoParserFromPlayerResponseFeature))
        {
        }
    }
}
