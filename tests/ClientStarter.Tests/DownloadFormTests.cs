/*
 * Drives DownloadForm end to end. A class fixture serves the test output folder over HTTP on
 * loopback. Each test points the SetupExeDownloadUrl setting at that server and runs the form in a
 * real message loop. The tests then inspect ~/Downloads, which the constructor empties before
 * every test: they look for the saved file, the log that the downloaded setup.exe writes beside
 * itself, an ErrorForm's text, or whether the form was disposed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace ClientStarter.Tests
{
    // Serves the test folder, which holds the setup.exe stand-in, with python3's http.server on 127.0.0.1.
    public sealed class DownloadServer : IDisposable
    {
        private readonly Process m_Process;
        public readonly string BaseUrl;
        // Takes connections and never answers them: a download that stays in progress.
        public readonly TcpListener SilentListener = new TcpListener(IPAddress.Loopback, 0);

        public DownloadServer()
        {
            SilentListener.Start();
            // Binds port 0 so the OS picks a free port, reads the number, and releases the port so
            // python can bind that number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_Process = Process.Start(new ProcessStartInfo("python3", $"-m http.server --bind 127.0.0.1 {port} --directory \"{AppDomain.CurrentDomain.BaseDirectory}\"") { UseShellExecute = false });
            BaseUrl = $"http://127.0.0.1:{port}/";
            // Tries to connect every 100 ms, about 10 s in all, until python accepts. If it never
            // does, the constructor returns anyway and the tests' requests fail.
            for (var i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); return; }
                catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            m_Process.Kill();
            SilentListener.Stop();
        }
    }

    public class DownloadFormTests : IClassFixture<DownloadServer>
    {
        private readonly DownloadServer m_Server;
        /// <summary>
        /// Builds the path from HOME, so the tests expect a Unix-style home directory and expect
        /// the form's downloads to land in its Downloads folder.
        /// </summary>
        private readonly string m_Downloads = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Downloads");

        public DownloadFormTests(DownloadServer server)
        {
            m_Server = server;
            if (Directory.Exists(m_Downloads))
                Directory.Delete(m_Downloads, true);
            Directory.CreateDirectory(m_Downloads);
        }

        private static void SetDownloadUrl(string url)
        {
            // Changes the shared static settings instance in memory only, so each test sets the
            // URL itself before creating a form.
            Properties.Settings.Default["SetupExeDownloadUrl"] = url;
        }

        /// <summary>
        /// Hooks Application.Idle so the test can act from inside the form's message loop, for
        /// example by pressing buttons once a dialog is open. The handler is removed in finally so
        /// a later test's loop never runs it.
        /// </summary>
        private static void Run(Form form, EventHandler onIdle)
        {
            Application.Idle += onIdle;
            try
            {
                Application.Run(form);
            }
            finally
            {
                Application.Idle -= onIdle;
            }
        }

        [Fact]
        public void DownloadsSetupBesideATakenNameAndRunsIt()
        {
            // Occupies setup.exe so the download must choose another name; the expected name is
            // setup (2).exe, not setup (1).exe.
            File.WriteAllText(Path.Combine(m_Downloads, "setup.exe"), "taken");
            SetDownloadUrl(m_Server.BaseUrl + "setup.exe");

            // Returns only when the form closes itself, so reaching the asserts means the download
            // and launch finished without help.
            Application.Run(new DownloadForm());

            var served = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup.exe"));
            Assert.Equal(served, File.ReadAllBytes(Path.Combine(m_Downloads, "setup (2).exe")));
            // The launched copy writes setup (2).log beside itself, starting with its own name.
            // This shows that the renamed download was run, not the file that was already there.
            Assert.StartsWith("setup (2).exe ", AppStarterTests.WaitForFile(Path.Combine(m_Downloads, "setup (2).log")));
        }

        [Fact]
        public void ShowsAFailedDownloadAndClosesAfterLuk()
        {
            SetDownloadUrl(m_Server.BaseUrl + "missing.exe");
            var form = new DownloadForm();
            string errorText = null;
            // Python's http.server answers 404 for the missing file, and the form is expected to
            // show that status code in an ErrorForm.
            Run(form, CloseErrorForm);

            Assert.Contains("404", errorText);
            Assert.True(form.IsDisposed);

            // Idle fires many times; this handler does nothing until an ErrorForm is open. It then
            // captures the form's text and presses its cancel button, which is expected to close
            // the download form too.
            void CloseErrorForm(object sender, EventArgs e)
            {
                var errorForm = Application.OpenForms.OfType<ErrorForm>().FirstOrDefault();
                if (errorForm == null)
                    return;
                errorText = errorForm.Controls.OfType<RichTextBox>().Single().Text;
                ((Button)errorForm.CancelButton).PerformClick();
            }
        }

        [Fact]
        public void CancelStopsTheDownloadAndClosesTheWindow()
        {
            // Uses the listener that never replies, so the download is still pending when Cancel
            // is clicked.
            SetDownloadUrl("http://" + m_Server.SilentListener.LocalEndpoint + "/setup.exe");
            var form = new DownloadForm();
            var errorShown = false;
            Run(form, ClickCancel);

            Assert.True(form.IsDisposed);
            Assert.False(errorShown);
            // Cancelling must leave no partial file in Downloads.
            Assert.Empty(Directory.GetFiles(m_Downloads));

            void ClickCancel(object sender, EventArgs e)
            {
                var errorForm = Application.OpenForms.OfType<ErrorForm>().FirstOrDefault();
                // Any ErrorForm is recorded and closed so the loop keeps going; otherwise Cancel,
                // found by its control name, is clicked on each idle until the form is gone.
                errorShown |= errorForm != null;
                if (errorForm != null)
                    errorForm.Close();
                else
                    ((Button)form.Controls.Find("m_CancelButton", true).Single()).PerformClick();
            }
        }
    }
}
