/*
 * Starts an installed copy of the client if one exists, or otherwise downloads a setup program
 * into the user's downloads folder. TryStartExistingVersion looks in a product folder under local
 * application data, picks the newest "app-*" folder, checks that the client exe and Update.exe are
 * present, and starts Update.exe to launch the client. DownloadAndRunSetup stores the target file
 * in DownloadSetupExePath and the WebClient in DownloadClient. CancelDownload and the caller's
 * completion handler read this static state later, so a download must be started before either can
 * do anything. Running the downloaded setup is left to that completion handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

namespace ClientStarter
{
    public class AppStarter
    {
        [DllImport("Shell32.dll", CharSet = CharSet.Auto)]
        private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid id, int flags, IntPtr token, out IntPtr path);

        /// <summary>
        /// Returns true only once the launcher process has been started. A missing folder or file,
        /// or any exception (including one from Process.Start), gives false, so the caller falls
        /// back to downloading.
        /// </summary>
        public static bool TryStartExistingVersion()
        {
            try
            {
                var productFolderPath = GetProductFolderPath();
                if (string.IsNullOrEmpty(productFolderPath))
                    return false;
                var appPath = GetNewestAppFolder(productFolderPath);
                if (string.IsNullOrEmpty(appPath))
                    return false;
                var appExeFileName = Constants.GetAppExeFileName();
                if (!File.Exists(Path.Combine(appPath, appExeFileName)))
                    return false;
                var updateLauncherExePath = Path.Combine(productFolderPath, "Update.exe");
                if(!File.Exists(updateLauncherExePath))
                    return false;
                // Update.exe runs with the newest app folder as its working directory and gets the
                // client exe file name after --processStart.
                Process.Start(new ProcessStartInfo { FileName = updateLauncherExePath, WorkingDirectory = appPath, Arguments = "--processStart " + appExeFileName });
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private static string GetProductFolderPath()
        {
            var productFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Constants.GetProductFolderName());
            if (!Directory.Exists(productFolderPath))
                return null;
            return productFolderPath;
        }

        /// <summary>
        /// AlphanumericComparer compares runs of digits as numbers, so "app-1.10.0" sorts after
        /// "app-1.9.0" because 10 &gt; 9. The last element after sorting is taken as the newest.
        /// </summary>
        private static string GetNewestAppFolder(string productFolderPath)
        {
            var folders = Directory.GetDirectories(productFolderPath, "app-*", SearchOption.TopDirectoryOnly);
            if (folders.Length == 0)
                return null;
            var sortedFolderArray = new List<string>(folders);
            var comparer = new AlphanumericComparer();
            sortedFolderArray.Sort(comparer);
            return sortedFolderArray[sortedFolderArray.Count - 1];
        }

        /// <summary>
        /// Set by DownloadAndRunSetup before the download begins. The completion handler uses it to
        /// run the file or delete it.
        /// </summary>
        public static string DownloadSetupExePath { get; private set; }

        /// <summary>
        /// Holds the most recent client so that CancelDownload can reach it.
        /// </summary>
        private static WebClient DownloadClient;

        public static void DownloadAndRunSetup(AsyncCompletedEventHandler completedEventHandler, DownloadProgressChangedEventHandler downloadProgressChangedEventHandler)
        {
            var downloadDir = GetDownloadsPath();
            DownloadSetupExePath = Path.Combine(downloadDir, "setup.exe");
            // Tries setup.exe first, then "setup (2).exe", "setup (3).exe" and so on until a name
            // is free, so an earlier download is never overwritten.
            var i = 1;
            while (File.Exists(DownloadSetupExePath))
            {
                ++i;
                DownloadSetupExePath = Path.Combine(downloadDir, $"setup ({i}).exe");
            }
            using (var client = DownloadClient = new WebClient())
            {
                // Both handlers are attached before DownloadFileAsync is called, so no progress or
                // completion event is raised without them.
                client.DownloadProgressChanged += downloadProgressChangedEventHandler;
                client.DownloadFileCompleted += completedEventHandler;
                client.DownloadFileAsync(
                    address: new Uri(Constants.GetSetupExeDownloadUrl()),
                    fileName: DownloadSetupExePath);
            }
        }

        /// <summary>
        /// Returns false when no download was started or the last one has finished (IsBusy is
        /// false). When it returns true, the completion event later arrives with Cancelled set.
        /// </summary>
        public static bool CancelDownload()
        {
            if (DownloadClient == null || !DownloadClient.IsBusy)
                return false;
            DownloadClient.CancelAsync();
            return true;
        }

        /// <summary>
        /// Tries three locations in order: the shell's known folder, then a "Downloads" folder in
        /// the parent of the Personal folder (for example C:\Users\name\Documents gives
        /// C:\Users\name\Downloads), then the temp path.
        /// </summary>
        public static string GetDownloadsPath()
        {
            var path = GetDownloadPathFromInterop();
            if (Directory.Exists(path)) return path;

            path = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            path = Path.Combine(path, "Downloads");
            if (Directory.Exists(path)) return path;

            return Path.GetTempPath();
        }

        private static Guid FolderDownloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");
        /// <summary>
        /// SHGetKnownFolderPath exists only from OS major version 6 on, hence the version check.
        /// The shell allocates the returned string, so it is copied first and then freed with
        /// FreeCoTaskMem. On failure this returns null, and Directory.Exists(null) is false, so
        /// GetDownloadsPath moves on to its fallbacks.
        /// </summary>
        public static string GetDownloadPathFromInterop()
        {
            if (Environment.OSVersion.Version.Major >= 6 && 
                SHGetKnownFolderPath(FolderDownloads, 0, IntPtr.Zero, out var outPath) == 0)
            {
                var path = Marshal.PtrToStringUni(outPath);
                Marshal.FreeCoTaskMem(outPath);
                return path;
            }

            return null;
        }
    }
}
