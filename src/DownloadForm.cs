/*
 * A borderless window that shows progress while the setup program downloads and runs it when the
 * download is done. OnShown sets the label texts and starts the download through AppStarter, which
 * raises progress and completion events back into this form. On completion the form runs setup,
 * shows an ErrorForm on failure, or deletes the partial file on cancel. It then closes, which ends
 * Application.Run.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

// ReSharper disable LocalizableElement

namespace ClientStarter
{
    public partial class DownloadForm : Form
    {
        private ProgressBar m_ProgressBar;
        private Label m_HeaderLabel;
        private Button m_CancelButton;
        private Panel m_Panel;
        private PictureBox m_PictureBox;
        private Label m_DownloadPathLabel;

        public DownloadForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            // Bringing the form forward and pumping messages lets it paint before the download
            // starts.
            BringToFront();
            Application.DoEvents();
            base.OnShown(e);
            m_HeaderLabel.Text = "Downloader " + Constants.GetProductName();
            m_DownloadPathLabel.Text = "Fra " + Constants.GetSetupExeDownloadUrl();
            AppStarter.DownloadAndRunSetup(DownloadFileCompleted, DownloadFileProgressChanged);
        }

        private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled download leaves a partial file, so it is deleted. Every branch ends in
            // Close below.
            if (e.Cancelled)
                File.Delete(AppStarter.DownloadSetupExePath);
            else if (e.Error != null)
            {
                var errorForm = new ErrorForm(e.Error);
                errorForm.ShowDialog();
            }
            else
            {
                try
                {
                    Process.Start(new ProcessStartInfo { FileName = AppStarter.DownloadSetupExePath });
                }
                catch (Exception ex)
                {
                    var errorForm = new ErrorForm(ex);
                    errorForm.ShowDialog();
                }
            }
            Close();
        }

        private void DownloadFileProgressChanged(object sender, DownloadProgressChangedEventArgs downloadProgressChangedEventArgs)
        {
            // ProgressPercentage runs from 0 to 100, which matches the ProgressBar's default range
            // because the designer leaves Minimum and Maximum unchanged.
            m_ProgressBar.Value = downloadProgressChangedEventArgs.ProgressPercentage;
        }

        private void CancelButtonClick(object sender, EventArgs e)
        {
            // With no download in progress the button closes the form straight away. Otherwise it
            // only requests cancellation, and DownloadFileCompleted closes the form.
            if (!AppStarter.CancelDownload())
                Close();
        }
    }
}
