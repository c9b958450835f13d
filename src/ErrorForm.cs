/*
 * A dialog that shows an exception as plain text: the outer message, the chain of inner exception
 * messages, and the outer exception's stack trace. Inner stack traces are not shown.
 */
using System;
using System.Windows.Forms;
using System.Text;
// ReSharper disable LocalizableElement

namespace ClientStarter
{
    public partial class ErrorForm : Form
    {
        public ErrorForm(Exception ex)
        {
            InitializeComponent();
            ShowText(ex);
        }

        private void ShowText(Exception ex)
        {
            var sb = new StringBuilder();
            sb.AppendLine("MESSAGE");
            sb.AppendLine("====================");
            sb.Append(ex.Message);
            sb.AppendLine();
            sb.AppendLine();
            AppendInnerMessage(sb, ex, 0);
            sb.AppendLine("STACK TRACE");
            sb.AppendLine("====================");
            sb.Append(ex.StackTrace);
            sb.AppendLine();
            sb.AppendLine();
            m_RichTextBox.Text = sb.ToString();
        }

        /// <summary>
        /// Walks down the InnerException chain recursively until InnerException is null. The level
        /// adds one "INNER " per depth: level 0 writes "INNER EXCEPTION:" and level 1 writes "INNER
        /// INNER EXCEPTION:".
        /// </summary>
        private void AppendInnerMessage(StringBuilder sb, Exception ex, int level)
        {
            if (ex.InnerException != null)
            {
                var innerText = string.Empty;
                for (var i = 0; i <= level; i++)
                    innerText += "INNER ";
                innerText += "EXCEPTION:";
                sb.AppendLine(innerText);
                sb.AppendLine("======================");
                sb.Append(ex.InnerException.Message);
                sb.AppendLine();
                sb.AppendLine();
                AppendInnerMessage(sb, ex.InnerException, level + 1);
            }
        }
    }
}
