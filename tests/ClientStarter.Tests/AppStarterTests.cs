/*
 * Exercises AppStarter.TryStartExistingVersion against a real folder under the user's local
 * application data, which each test deletes in its constructor and then rebuilds with
 * app-<version> folders and a copied Update.exe. That copied Update.exe appends its own file name,
 * arguments and working directory to Update.log beside itself, so the tests learn how it was
 * launched by reading that log. Parallel test runs are disabled for the whole assembly because its
 * tests share fixed folders and settings.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClientStarter.Tests
{
    public class AppStarterTests
    {
        private static readonly string ProductFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MarkOnline");
        private static readonly string UpdateLog = Path.Combine(ProductFolder, "Update.log");

        public AppStarterTests()
        {
            if (Directory.Exists(ProductFolder))
                Directory.Delete(ProductFolder, true);
        }

        private static void AddApp(string version, bool withExe)
        {
            var appPath = Directory.CreateDirectory(Path.Combine(ProductFolder, "app-" + version)).FullName;
            if (withExe)
                File.WriteAllText(Path.Combine(appPath, "fieldonlineclient.exe"), "");
        }

        private static void AddUpdateExe()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update.exe"), Path.Combine(ProductFolder, "Update.exe"));
        }

        /// <summary>
        /// Polls every 100 ms, about 10 s at most, because the started process writes the file on
        /// its own schedule. After the timeout it reads anyway, so a file that never appeared makes
        /// the test fail with FileNotFoundException.
        /// </summary>
        internal static string WaitForFile(string path)
        {
            for (var i = 0; i < 100 && !(File.Exists(path) && new FileInfo(path).Length > 0); i++)
                Thread.Sleep(100);
            return File.ReadAllText(path);
        }

        [Fact]
        public void StartsNewestAppFolderThroughUpdateExe()
        {
            AddApp("1.9.0", true);
            // The expected app-1.10.0 is newer than app-1.9.0 only under numeric comparison; a
            // plain ordinal sort would put 1.9.0 last.
            AddApp("1.10.0", true);
            AddUpdateExe();

            Assert.True(AppStarter.TryStartExistingVersion());

            var line = WaitForFile(UpdateLog);
            Assert.Equal("Update.exe --processStart fieldonlineclient.exe in " + Path.Combine(ProductFolder, "app-1.10.0"), line.Trim());
        }

        [Fact]
        public void FallsThroughWhenAPartIsMissing()
        {
            Assert.False(AppStarter.TryStartExistingVersion()); // no product folder

            Directory.CreateDirectory(ProductFolder);
            AddUpdateExe();
            Assert.False(AppStarter.TryStartExistingVersion()); // no app-* folder

            AddApp("1.9.0", true);
            // Only the newest folder is considered: the older folder does have the exe, yet the
            // call is still expected to fail.
            AddApp("1.10.0", false);
            Assert.False(AppStarter.TryStartExistingVersion()); // the newest has no fieldonlineclient.exe

            AddApp("1.10.0", true);
            File.Delete(Path.Combine(ProductFolder, "Update.exe"));
            Assert.False(AppStarter.TryStartExistingVersion()); // no Update.exe

            // Gives any process started by mistake time to write its log, so that the absence
            // check below means something.
            Thread.Sleep(1000);
            Assert.False(File.Exists(UpdateLog));
        }
    }
}
