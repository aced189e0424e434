using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;

namespace DalnoTec.Others
{
    /// <summary>
    /// Warms Entity Framework up during the splash: opens the model and runs a first query, so the
    /// model and its mapping views are built (and cached) before the first window needs them; then
    /// closes itself.
    /// </summary>
    public class LoadEf6 : Form
    {
        public LoadEf6()
        {
            ClientSize = new Size(260, 60);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Text = "Loading...";
            Shown += LoadEf6_Shown;
        }

        private void LoadEf6_Shown(object sender, EventArgs e)
        {
            try
            {
                using (var dc = new Entities()) dc.users.Any();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, false);
            }
            Close();
        }
    }
}
