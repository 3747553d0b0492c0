using System;
using System.Linq;
using Common.Tools;

namespace Example
{
    /// <summary>
    /// Stand-in for the desktop program's environment setting: Test when the command line holds
    /// "Test", else Public.
    /// </summary>
    public class CommandLineEnvironmentProvider : IEnvironmentProvider
    {
        public ApplicationEnvironment GetEnvironment()
        {
            return Environment.GetCommandLineArgs().Contains("Test") ? ApplicationEnvironment.Test : ApplicationEnvironment.Public;
        }
    }
}
