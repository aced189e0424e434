using System;
using System.Drawing;
using System.Windows.Forms;
using DalnoTec.Tools;
using FastReport;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>
    /// Opens a report file (.frx) in the report designer, which saves it.
    /// </summary>
    public class FrmReportDesign : Office2010Form
    {
        public FrmReportDesign(string reportPath)
        {
            OutOfSight(this, () =>
            {
                using (var report = new Report())
                {
                    report.Load(reportPath);
                    report.Design();
                }
            });
        }

        /// <summary>
        /// Keeps the form out of sight; once shown it runs the action (a report window) and closes.
        /// </summary>
        internal static void OutOfSight(Form form, Action action)
        {
            form.ShowInTaskbar = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(-2000, -2000);
            form.Size = new Size(1, 1);
            form.Shown += (s, e) =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                }
                form.Close();
            };
        }
    }
}
