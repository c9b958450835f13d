/*
 * Launches an installed version if one can be started and exits. Otherwise it shows the download
 * form and runs the message loop until that form closes.
 */
using System;
using System.Windows.Forms;

// ReSharper disable LocalizableElement

namespace ClientStarter
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            if (AppStarter.TryStartExistingVersion())
                return;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var form = new DownloadForm();
            form.BringToFront();
            Application.Run(form);
        }
    }
}
