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
        private TableLayoutPanel tblFields;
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
            tblFields = new TableLayoutPanel();
            txtBinPath = new TextBox();
            btnBrowse = new Button();
            chkPrimary = new CheckBox();
            txtServer = new TextBox();
            chkService = new CheckBox();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            tblFields.Name = "tblFields";
            tblFields.Dock = DockStyle.Fill;
            tblFields.Padding = new Padding(6);
            tblFields.ColumnCount = 3;
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            txtBinPath.Name = "txtBinPath";
            txtBinPath.Dock = DockStyle.Fill;
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Text = "...";
            btnBrowse.Size = new Size(32, 24);
            btnBrowse.Click += BtnBrowse_Click;
            chkPrimary.Name = "chkPrimary";
            chkPrimary.Text = "Primary machine (runs the MySQL server)";
            chkPrimary.AutoSize = true;
            txtServer.Name = "txtServer";
            txtServer.Dock = DockStyle.Fill;
            chkService.Name = "chkService";
            chkService.Text = "MySQL runs as a service";
            chkService.AutoSize = true;
            tblFields.Controls.Add(new Label { Text = "MySQL bin folder", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            tblFields.Controls.Add(txtBinPath, 1, 0);
            tblFields.Controls.Add(btnBrowse, 2, 0);
            tblFields.Controls.Add(chkPrimary, 1, 1);
            tblFields.SetColumnSpan(chkPrimary, 2);
            tblFields.Controls.Add(new Label { Text = "Server", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            tblFields.Controls.Add(txtServer, 1, 2);
            tblFields.Controls.Add(chkService, 1, 3);
            tblFields.SetColumnSpan(chkService, 2);
            btnSave.Name = "btnSave";
            btnSave.Text = "Save";
            btnSave.Size = new Size(90, 30);
            btnSave.Click += BtnSave_Click;
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Size = new Size(90, 30);
            btnClose.Click += (s, e) => Close();
            tblFields.Controls.Add(btnSave, 0, 4);
            tblFields.Controls.Add(btnClose, 1, 4);
            ClientSize = new Size(520, 190);
            Controls.Add(tblFields);
            AcceptButton = btnSave;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Setup";
            FormClosed += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) Application.Exit(); };
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
