using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>
    /// Signs an active user in with username and password, then opens the main window in the saved
    /// UI language. Closed without signing in, it ends the program (the hidden splash is the main
    /// form).
    /// </summary>
    public class FrmLogin : Office2010Form
    {
        private bool _loggedIn;
        private TableLayoutPanel tblFields;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private Button btnLogin;
        private Button btnClose;

        public FrmLogin()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
        }

        /// <summary>
        /// The active user with that username and password (the password compared exactly), or null.
        /// </summary>
        public static user Authenticate(string username, string password)
        {
            using (var ctx = new Entities())
                return ctx.users.Where(s => s.Username == username && s.Active == 1).ToList()
                    .FirstOrDefault(s => s.Password == password);
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                var user = Authenticate(txtUsername.Text.Trim(), txtPassword.Text);
                if (user == null)
                {
                    MyInformation.Msg.ShowWarningMessage("Wrong username or password.");
                    txtPassword.SelectAll();
                    txtPassword.Focus();
                    return;
                }

                MyInformation.User = user;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.CultureUI);
                new FrmMain().Show();
                _loggedIn = true;
                Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void FrmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!_loggedIn) Application.Exit();
        }

        private void InitializeComponent()
        {
            tblFields = new TableLayoutPanel();
            txtUsername = new TextBox();
            txtPassword = new TextBox();
            btnLogin = new Button();
            btnClose = new Button();
            SuspendLayout();
            tblFields.Name = "tblFields";
            tblFields.Dock = DockStyle.Fill;
            tblFields.Padding = new Padding(6);
            tblFields.ColumnCount = 2;
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            txtUsername.Name = "txtUsername";
            txtUsername.Dock = DockStyle.Fill;
            txtPassword.Name = "txtPassword";
            txtPassword.Dock = DockStyle.Fill;
            txtPassword.PasswordChar = '*';
            tblFields.Controls.Add(new Label { Text = "Username", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            tblFields.Controls.Add(txtUsername, 1, 0);
            tblFields.Controls.Add(new Label { Text = "Password", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            tblFields.Controls.Add(txtPassword, 1, 1);
            btnLogin.Name = "btnLogin";
            btnLogin.Text = "Login";
            btnLogin.Size = new Size(90, 30);
            btnLogin.Click += BtnLogin_Click;
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Size = new Size(90, 30);
            btnClose.Click += (s, e) => Close();
            tblFields.Controls.Add(btnLogin, 0, 2);
            tblFields.Controls.Add(btnClose, 1, 2);
            ClientSize = new Size(330, 130);
            Controls.Add(tblFields);
            AcceptButton = btnLogin;
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Login";
            FormClosed += FrmLogin_FormClosed;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
