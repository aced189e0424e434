using System;
using System.Drawing;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>
    /// Changes the password of the signed-in user (MyInformation.User): the old one must match
    /// the stored one and the new one its confirmation.
    /// </summary>
    public partial class FrmChangePassword : Office2010Form
    {
        private TableLayoutPanel tblFields;
        private TextBox txtOldPassword;
        private TextBox txtNewPassword;
        private TextBox txtConfirmPassword;
        private Button btnSave;
        private Button btnClose;

        public FrmChangePassword()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (txtOldPassword.Text == "" || txtNewPassword.Text == "")
            {
                MyInformation.Msg.ShowWarningMessage(Resources.msg_FillRequired);
                return;
            }

            if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                MyInformation.Msg.ShowWarningMessage("The new password and its confirmation differ.");
                return;
            }

            try
            {
                using (var ctx = new Entities())
                {
                    var user = ctx.users.Find(MyInformation.User.UID);
                    if (user == null || user.Password != txtOldPassword.Text)
                    {
                        MyInformation.Msg.ShowWarningMessage("The old password is wrong.");
                        return;
                    }

                    user.Password = txtNewPassword.Text;
                    ctx.SaveChanges();
                }

                MyInformation.User.Password = txtNewPassword.Text;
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
            txtOldPassword = new TextBox();
            txtNewPassword = new TextBox();
            txtConfirmPassword = new TextBox();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            tblFields.Name = "tblFields";
            tblFields.Dock = DockStyle.Fill;
            tblFields.Padding = new Padding(6);
            tblFields.ColumnCount = 2;
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            var row = 0;
            foreach (var (text, box, name) in new[] { ("Old password", txtOldPassword, "txtOldPassword"), ("New password", txtNewPassword, "txtNewPassword"), ("Confirm password", txtConfirmPassword, "txtConfirmPassword") })
            {
                box.Name = name;
                box.PasswordChar = '*';
                box.Dock = DockStyle.Fill;
                tblFields.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                tblFields.Controls.Add(box, 1, row++);
            }

            btnSave.Name = "btnSave";
            btnSave.Text = "Save";
            btnSave.Size = new Size(90, 30);
            btnSave.Click += BtnSave_Click;
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Size = new Size(90, 30);
            btnClose.Click += BtnClose_Click;
            tblFields.Controls.Add(btnSave, 0, row);
            tblFields.Controls.Add(btnClose, 1, row);
            ClientSize = new Size(380, 170);
            Controls.Add(tblFields);
            AcceptButton = btnSave;
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Change password";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
