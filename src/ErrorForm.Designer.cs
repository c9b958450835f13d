namespace ClientStarter
{
    partial class ErrorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorForm));
            m_RichTextBox = new System.Windows.Forms.RichTextBox();
            m_CloseButton = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // m_RichTextBox
            // 
            m_RichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            m_RichTextBox.Location = new System.Drawing.Point(12, 53);
            m_RichTextBox.Name = "m_RichTextBox";
            m_RichTextBox.Size = new System.Drawing.Size(423, 304);
            m_RichTextBox.TabIndex = 0;
            m_RichTextBox.Text = "";
            // 
            // m_CloseButton
            // 
            m_CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            m_CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_CloseButton.Location = new System.Drawing.Point(360, 369);
            m_CloseButton.Name = "m_CloseButton";
            m_CloseButton.Size = new System.Drawing.Size(75, 23);
            m_CloseButton.TabIndex = 1;
            m_CloseButton.Text = "&Luk";
            m_CloseButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(93, 13);
            label1.TabIndex = 2;
            label1.Text = "Der opstod en fejl:";
            // 
            // ErrorForm
            // 
            AcceptButton = m_CloseButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = m_CloseButton;
            ClientSize = new System.Drawing.Size(447, 404);
            Controls.Add(label1);
            Controls.Add(m_CloseButton);
            Controls.Add(m_RichTextBox);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(463, 442);
            Name = "ErrorForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Fejl";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox m_RichTextBox;
        private System.Windows.Forms.Button m_CloseButton;
        private System.Windows.Forms.Label label1;
    }
}
