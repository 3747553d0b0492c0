/*
 * Runs the built Example.dll as a separate dotnet process with one feature name as its argument,
 * captures its standard output, and checks that the named feature is reported enabled while
 * another is reported disabled.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Enterprise.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void FeatureNamedOnTheCommandLineIsEnabled()
        {
            // A fresh temporary working folder means the run starts from an empty directory.
            var workingFolder = Directory.CreateTempSubdirectory();
            var startInfo = new ProcessStartInfo("dotnet")
            {
                RedirectStandardOutput = true,
                WorkingDirectory = workingFolder.FullName
            };
            startInfo.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
            startInfo.ArgumentList.Add("Wizard123Feature");

            using (var example = Process.Start(startInfo))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // output pipe while the test waits for it to exit.
                var output = example.StandardOutput.ReadToEnd();
                example.WaitForExit();
                // The folder is deleted recursively before the asserts, so a failed assert does
                // not leave it behind.
                workingFolder.Delete(true);

                Assert.Equal(0, example.ExitCode);
                Assert.Contains("Wizard123Feature: enabled", output);
                Assert.Contains("StripeShoppingCartFeature: disabled", output);
            }
        }
    }
}
