using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClientStarter
{
    partial class DownloadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            m_ProgressBar = new System.Windows.Forms.ProgressBar();
            m_HeaderLabel = new System.Windows.Forms.Label();
            m_CancelButton = new System.Windows.Forms.Button();
            m_Panel = new System.Windows.Forms.Panel();
            m_DownloadPathLabel = new System.Windows.Forms.Label();
            m_PictureBox = new System.Windows.Forms.PictureBox();
            m_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_PictureBox)).BeginInit();
            SuspendLayout();
            // 
            // m_ProgressBar
            // 
            m_ProgressBar.Location = new System.Drawing.Point(109, 43);
            m_ProgressBar.MarqueeAnimationSpeed = 10;
            m_ProgressBar.Name = "m_ProgressBar";
            m_ProgressBar.Size = new System.Drawing.Size(345, 15);
            m_ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            m_ProgressBar.TabIndex = 0;
            // 
            // m_HeaderLabel
            // 
            m_HeaderLabel.AutoSize = true;
            m_HeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_HeaderLabel.Location = new System.Drawing.Point(105, 4);
            m_HeaderLabel.Name = "m_HeaderLabel";
            m_HeaderLabel.Size = new System.Drawing.Size(97, 18);
            m_HeaderLabel.TabIndex = 1;
            m_HeaderLabel.Text = "Downloader -";
            // 
            // m_CancelButton
            // 
            m_CancelButton.Location = new System.Drawing.Point(380, 64);
            m_CancelButton.Name = "m_CancelButton";
            m_CancelButton.Size = new System.Drawing.Size(75, 21);
            m_CancelButton.TabIndex = 2;
            m_CancelButton.Text = "&Annullér";
            m_CancelButton.UseVisualStyleBackColor = true;
            m_CancelButton.Click += new System.EventHandler(CancelButtonClick);
            // 
            // m_Panel
            // 
            m_Panel.BackColor = System.Drawing.Color.White;
            m_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_Panel.Controls.Add(m_DownloadPathLabel);
            m_Panel.Controls.Add(m_PictureBox);
            m_Panel.Controls.Add(m_HeaderLabel);
            m_Panel.Controls.Add(m_CancelButton);
            m_Panel.Controls.Add(m_ProgressBar);
            m_Panel.Location = new System.Drawing.Point(0, 0);
            m_Panel.Name = "m_Panel";
            m_Panel.Size = new System.Drawing.Size(470, 92);
            m_Panel.TabIndex = 3;
            // 
            // m_DownloadPathLabel
            // 
            m_DownloadPathLabel.AutoSize = true;
            m_DownloadPathLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_DownloadPathLabel.Location = new System.Drawing.Point(107, 26);
            m_DownloadPathLabel.Name = "m_DownloadPathLabel";
            m_DownloadPathLabel.Size = new System.Drawing.Size(14, 12);
            m_DownloadPathLabel.TabIndex = 3;
            m_DownloadPathLabel.Text = "---";
            // 
            // m_PictureBox
            // 
            m_PictureBox.Image = ClientStarter.Properties.Resources.markonline_92px;
            m_PictureBox.Location = new System.Drawing.Point(0, 0);
            m_PictureBox.Name = "m_PictureBox";
            m_PictureBox.Size = new System.Drawing.Size(92, 92);
            m_PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            m_PictureBox.TabIndex = 0;
            m_PictureBox.TabStop = false;
            // 
            // DownloadForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(470, 92);
            Controls.Add(m_Panel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximumSize = new System.Drawing.Size(500, 122);
            Name = "DownloadForm";
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Mark Online download";
            m_Panel.ResumeLayout(false);
            m_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_PictureBox)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
