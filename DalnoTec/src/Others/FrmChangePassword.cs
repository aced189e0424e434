/*
 * Changes the signed-in user's password. The fields are first checked to be filled and to match.
 * The user row is then found by MyInformation.User.UID and its stored password compared with the
 * old one typed. On success, both the database row and the in-memory user get the new text.
 */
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

            // An empty confirmation is caught here, since the new password is already known not to
            // be empty.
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
                    // A missing row gets the same message as a wrong password.
                    if (user == null || user.Password != txtOldPassword.Text)
                    {
                        MyInformation.Msg.ShowWarningMessage("The old password is wrong.");
                        return;
                    }

                    user.Password = txtNewPassword.Text;
                    ctx.SaveChanges();
                }

                // Keeps the cached user in step with the database for the rest of the session.
                MyInformation.User.Password = txtNewPassword.Text;
                MyInformation.Msg.ShowOkMessage();
                Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void InitializeComponent()
        {
            txtOldPassword = new TextBox { Name = "txtOldPassword", PasswordChar = '*' };
            txtNewPassword = new TextBox { Name = "txtNewPassword", PasswordChar = '*' };
            txtConfirmPassword = new TextBox { Name = "txtConfirmPassword", PasswordChar = '*' };
            btnSave = MyLayout.NewButton("btnSave", "Save", BtnSave_Click);
            btnClose = MyLayout.NewButton("btnClose", "Close", (s, e) => Close());
            SuspendLayout();
            MyLayout.AddFields(this, 150F, new (string, Control)[]
                { ("Old password", txtOldPassword), ("New password", txtNewPassword), ("Confirm password", txtConfirmPassword) }, btnSave, btnClose);
            MyLayout.SetDialog(this, "Change password", new Size(380, 170), btnSave, btnClose);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
