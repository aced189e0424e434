using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>
    /// First-run setup: the folder of the MySQL programs (first line of mysql.txt), whether this is
    /// the primary machine (the one running the server), the server address and whether MySQL runs
    /// as a service. Saving restarts the program with them; closing ends it (the splash has stopped
    /// its countdown).
    /// </summary>
    public class FrmWizard : Office2010Form
    {
        private TextBox txtBinPath;
        private Button btnBrowse;
        private CheckBox chkPrimary;
        private TextBox txtServer;
        private CheckBox chkService;
        private Button btnSave;
        private Button btnClose;

        public FrmWizard()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
            var binPath = File.Exists(MyInformation.MySqlBinPath) ? File.ReadLines(MyInformation.MySqlBinPath).FirstOrDefault() : null;
            txtBinPath.Text = string.IsNullOrEmpty(binPath) ? CodeTecFunctions.GetMySqlBinPath() : binPath;
            chkPrimary.Checked = MyInformation.SettingsGeneral.IsPrimary;
            txtServer.Text = MyInformation.SettingsGeneral.Server;
            chkService.Checked = MyInformation.SettingsGeneral.MySqlAsService;
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = txtBinPath.Text })
                if (dialog.ShowDialog() == DialogResult.OK) txtBinPath.Text = dialog.SelectedPath;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Only the primary machine starts the server, so only it needs the MySQL folder.
            if (txtServer.Text.Trim() == "" || chkPrimary.Checked && !Directory.Exists(txtBinPath.Text))
            {
                MyInformation.Msg.ShowWarningMessage(Resources.msg_FillRequired);
                return;
            }

            try
            {
                File.WriteAllText(MyInformation.MySqlBinPath, txtBinPath.Text + Environment.NewLine);
                MyInformation.SettingsGeneral.IsPrimary = chkPrimary.Checked;
                MyInformation.SettingsGeneral.Server = txtServer.Text.Trim();
                MyInformation.SettingsGeneral.MySqlAsService = chkService.Checked;
                MyFunctions.WriteXml(MyInformation.SettingsGeneral);
                Application.Restart();
                // Opened from the splash's worker, the splash would otherwise go on in this process
                // too (Mono ends only the dialog's loop).
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void InitializeComponent()
        {
            txtBinPath = new TextBox { Name = "txtBinPath" };
            btnBrowse = MyLayout.NewButton("btnBrowse", "Browse...", BtnBrowse_Click);
            chkPrimary = new CheckBox { Name = "chkPrimary", Text = "Primary machine (runs the MySQL server)", AutoSize = true };
            txtServer = new TextBox { Name = "txtServer" };
            chkService = new CheckBox { Name = "chkService", Text = "MySQL runs as a service", AutoSize = true };
            btnSave = MyLayout.NewButton("btnSave", "Save", BtnSave_Click);
            btnClose = MyLayout.NewButton("btnClose", "Close", (s, e) => Close());
            SuspendLayout();
            MyLayout.AddFields(this, 150F, new (string, Control)[]
            {
                ("MySQL bin folder", txtBinPath), (null, btnBrowse), (null, chkPrimary), ("Server", txtServer), (null, chkService)
            }, btnSave, btnClose);
            MyLayout.SetDialog(this, "Setup", new Size(520, 220), btnSave, btnClose);
            FormClosed += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) Application.Exit(); };
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
