/*
 * Fills its fields from the current settings when constructed, and on Save trims the typed key and
 * writes the whole general settings object back through MyFunctions.WriteXml. A failed write is
 * logged and shown, and the dialog stays open.
 */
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
                // The key is set in memory before the write, so if WriteXml throws,
                // SettingsGeneral already holds the new key while the file still has the old one.
                MyInformation.SettingsGeneral.Key = txtKey.Text.Trim();
                MyFunctions.WriteXml(MyInformation.SettingsGeneral);
                MyInformation.Msg.ShowOkMessage();
                // Reached only after a successful write; an exception skips the close so the user
                // can try again.
                Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void InitializeComponent()
        {
            txtSerial = new TextBox { Name = "txtSerial", ReadOnly = true };
            txtKey = new TextBox { Name = "txtKey" };
            lblStatus = new Label { Name = "lblStatus", AutoSize = true, ForeColor = Color.Red };
            btnSave = MyLayout.NewButton("btnSave", "Save", BtnSave_Click);
            btnClose = MyLayout.NewButton("btnClose", "Close", (s, e) => Close());
            SuspendLayout();
            MyLayout.AddFields(this, 110F, new (string, Control)[] { ("Serial", txtSerial), ("Key", txtKey), (null, lblStatus) }, btnSave, btnClose);
            MyLayout.SetDialog(this, "Registration", new Size(420, 160), btnSave, btnClose);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
