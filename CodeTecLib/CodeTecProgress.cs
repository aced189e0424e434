using System.Drawing;
using System.Windows.Forms;

namespace CodeTecLib
{
    /// <summary>
    /// A "please wait" window with a marquee bar, shown on the caller's thread: under Mono, text
    /// drawn from a second UI thread shares one font map with the caller's and corrupts memory.
    /// StopProgress closes it; without a StartProgress before it (or called twice) it does nothing.
    /// </summary>
    public class CodeTecProgress
    {
        private Form _form;

        public void StartProgress()
        {
            if (_form != null) return;
            _form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ControlBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(300, 70),
                Text = Application.ProductName
            };
            _form.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Bounds = new Rectangle(15, 38, 270, 20) });
            _form.Controls.Add(new Label { Text = "Please wait...", Bounds = new Rectangle(15, 12, 270, 20) });
            _form.Show();
            // painted now, as the caller's thread works until StopProgress
            Application.DoEvents();
        }

        public void StopProgress()
        {
            if (_form == null) return;
            _form.Close();
            _form = null;
        }
    }
}
