using System;
using System.IO;
using System.Windows.Forms;

namespace ElveVoLib
{
    /// <summary>
    /// The program's message boxes, captioned with the application name, and the error log
    /// (ErrorLog.txt beside the program) that CodeTecMail.SendErrorLogsByEmail sends.
    /// </summary>
    public class ElveVoMessage
    {
        internal static string ErrorLogPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");

        private readonly string _caption;

        public ElveVoMessage(string appName)
        {
            _caption = appName;
        }

        public void ShowErrorMessage(string text) => Show(text, MessageBoxIcon.Error);

        public void ShowWarningMessage(string text) => Show(text, MessageBoxIcon.Warning);

        public void ShowInfoMessage(string text) => Show(text, MessageBoxIcon.Information);

        public void ShowHandMessage(string text) => Show(text, MessageBoxIcon.Hand);

        public void ShowOkMessage() => Show("Done successfully.", MessageBoxIcon.Information);

        public DialogResult ShowQuestionMessage(string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, _caption, buttons, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Appends the exception, with the time and the application name, to the error log; then,
        /// when showMessage is set, shows its message. A log that cannot be written does not stop
        /// the message.
        /// </summary>
        public void ShowErrorMessageWithLog(Exception ex, bool showMessage = true)
        {
            try
            {
                File.AppendAllText(ErrorLogPath,
                    $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {_caption}{Environment.NewLine}{ex}{Environment.NewLine}{Environment.NewLine}");
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }

            if (showMessage) ShowErrorMessage(ex.Message);
        }

        private void Show(string text, MessageBoxIcon icon)
        {
            MessageBox.Show(text, _caption, MessageBoxButtons.OK, icon);
        }
    }
}
