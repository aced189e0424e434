using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CodeTecLib
{
    /// <summary>
    /// A "please wait" window with a marquee bar, run on a thread of its own so that it keeps
    /// moving while the caller's thread works. StopProgress closes it; without a StartProgress
    /// before it (or called twice) it does nothing.
    /// </summary>
    public class CodeTecProgress
    {
        private Thread _thread;
        private Form _form;
        private readonly ManualResetEvent _ready = new ManualResetEvent(false);

        public void StartProgress()
        {
            if (_thread != null) return;
            _ready.Reset();
            _thread = new Thread(() =>
            {
                var form = new Form
                {
                    FormBorderStyle = FormBorderStyle.FixedToolWindow,
                    ControlBox = false,
                    ShowInTaskbar = false,
                    TopMost = true,
                    StartPosition = FormStartPosition.CenterScreen,
                    ClientSize = new Size(300, 70),
                    Text = Application.ProductName
                };
                form.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Bounds = new Rectangle(15, 38, 270, 20) });
                form.Controls.Add(new Label { Text = "Please wait...", Bounds = new Rectangle(15, 12, 270, 20) });
                form.Load += (s, e) => _ready.Set();
                _form = form;
                Application.Run(form);
            }) { IsBackground = true, Name = "CodeTecProgress" };
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
        }

        public void StopProgress()
        {
            var thread = _thread;
            if (thread == null) return;
            _thread = null;
            // Waits for the window to exist, so that a stop right after the start still closes it.
            if (_ready.WaitOne(10000))
                _form.BeginInvoke(new MethodInvoker(_form.Close));
            thread.Join(5000);
        }
    }
}
