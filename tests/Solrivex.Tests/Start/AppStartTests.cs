using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Solrivex.Tests.Start
{
    /// <summary>
    /// The app starts on the stand-ins: the device host (stubs/AndroidHost, built with the
    /// solution) launches the splash activity, which starts MainActivity; its engine platform runs
    /// the frames and the game builds its container from the Bootstrapper's registrations of every
    /// part. The host runs in its own process because MainActivity's OnDestroy ends the process.
    /// </summary>
    public class AppStartTests
    {
        [Fact]
        public void TheAppStartsRunsItsFramesAndBuildsItsContainer()
        {
            var testOutput = Path.GetDirectoryName(typeof(AppStartTests).Assembly.Location);
            var configuration = new DirectoryInfo(testOutput).Parent.Name;
            var root = Path.GetFullPath(Path.Combine(testOutput, "..", "..", "..", "..", ".."));
            var host = Path.Combine(root, "stubs", "AndroidHost", "bin", configuration, "net10.0", "AndroidHost.dll");
            var device = Path.Combine(Path.GetTempPath(), "solrivex-start-" + Guid.NewGuid().ToString("N"));

            var start = new ProcessStartInfo("dotnet")
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            foreach (var arg in new[] { host, "--frames", "480", "--device", device })
                start.ArgumentList.Add(arg);

            // The container takes about a second to build on its worker task; 480 frames are eight.
            try
            {
                using (var process = Process.Start(start))
                {
                    var errors = process.StandardError.ReadToEndAsync();
                    var output = process.StandardOutput.ReadToEnd();
                    Assert.True(process.WaitForExit(60000), "the host did not end");
                    errors.Wait();

                    Assert.Contains("frames run:               480", output);
                    Assert.Contains("container built:          yes", output);
                    Assert.Contains("app crashed:              no", output);
                }
            }
            finally
            {
                if (Directory.Exists(device))
                    Directory.Delete(device, true);
            }
        }
    }
}
