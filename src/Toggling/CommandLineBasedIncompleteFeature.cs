using System;
using System.Linq;

namespace Toggling
{
    /// <summary>
    /// A feature that is still being built: it is on only when the process was started with its
    /// name as a command-line argument, in any case.
    /// </summary>
    public abstract class CommandLineBasedIncompleteFeature
    {
        private readonly string _featureName;

        protected CommandLineBasedIncompleteFeature(string featureName)
        {
            _featureName = featureName;
        }

        public bool IsEnabled
        {
            get
            {
                return Environment.GetCommandLineArgs()
                    .Any(argument => string.Equals(argument, _featureName, StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
