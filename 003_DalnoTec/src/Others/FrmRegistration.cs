using System;
using System.Drawing;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>
    /// Shows this machine's serial (CodeTecSerials.GetSerialNumber), which the maker needs to
    /// issue a key, and stores the key the user types into SettingsGeneral.Key. It does not
    /// check the key: the program stays a trial (MyInformation.IsRegistered is left as it is).
    /// </summary>
    public class FrmRegistration : Office2010Form
    {
        private TableLayoutPanel tblFields;
        private TextBox txtSerial;
        private TextBox txtKey;
        private Label lblStatus;
        private Button btnSave;
        private Button btnClose;

        public FrmRegistration()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
            txtSerial.Text = CodeTecSerials.GetSerialNumber();
            txtKey.Text = MyInformation.SettingsGeneral.Key;
            lblStatus.Text = MyInformation.IsRegistered ? "Full Version" : "Trial Version";
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                MyInformation.SettingsGeneral.Key = txtKey.Text.Trim();
                MyFunctions.WriteXml(MyInformation.SettingsGeneral);
                MyInformation.Msg.ShowOkMessage();
                Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            tblFields = new TableLayoutPanel();
            txtSerial = new TextBox();
            txtKey = new TextBox();
            lblStatus = new Label();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            tblFields.Name = "tblFields";
            tblFields.Dock = DockStyle.Fill;
            tblFields.Padding = new Padding(6);
            tblFields.ColumnCount = 2;
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            txtSerial.Name = "txtSerial";
            txtSerial.ReadOnly = true;
            txtSerial.Dock = DockStyle.Fill;
            txtKey.Name = "txtKey";
            txtKey.Dock = DockStyle.Fill;
            lblStatus.Name = "lblStatus";
            lblStatus.AutoSize = true;
            lblStatus.ForeColor = Color.Red;
            tblFields.Controls.Add(new Label { Text = "Serial", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            tblFields.Controls.Add(txtSerial, 1, 0);
            tblFields.Controls.Add(new Label { Text = "Key", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            tblFields.Controls.Add(txtKey, 1, 1);
            tblFields.Controls.Add(lblStatus, 1, 2);
            btnSave.Name = "btnSave";
            btnSave.Text = "Save";
            btnSave.Size = new Size(90, 30);
            btnSave.Click += BtnSave_Click;
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Size = new Size(90, 30);
            btnClose.Click += BtnClose_Click;
            tblFields.Controls.Add(btnSave, 0, 3);
            tblFields.Controls.Add(btnClose, 1, 3);
            ClientSize = new Size(420, 160);
            Controls.Add(tblFields);
            AcceptButton = btnSave;
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Registration";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
