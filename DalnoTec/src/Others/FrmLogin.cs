/*
 * Checks the typed username and password against the users table through Authenticate. On a match
 * it stores the user in MyInformation.User, switches the thread's UI culture, opens FrmMain and
 * closes itself. The _loggedIn flag is set just before Close, and FrmLogin_FormClosed uses it to
 * tell a sign-in from a plain close, which ends the application.
 */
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
            // Username and Active are filtered in the database query; the password is then matched
            // in memory with .NET ordinal string equality, so that comparison is case-sensitive
            // whatever the database collation.
            using (var ctx = new Entities())
                return ctx.users.Where(s => s.Username == username && s.Active == 1).ToList()
                    .FirstOrDefault(s => s.Password == password);
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // The username is trimmed but the password is used exactly as typed.
                var user = Authenticate(txtUsername.Text.Trim(), txtPassword.Text);
                if (user == null)
                {
                    MyInformation.Msg.ShowWarningMessage("Wrong username or password.");
                    txtPassword.SelectAll();
                    txtPassword.Focus();
                    return;
                }

                MyInformation.User = user;
                // Set before FrmMain is created, so anything it looks up by the UI culture while
                // being built uses the saved language.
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
            txtUsername = new TextBox { Name = "txtUsername" };
            txtPassword = new TextBox { Name = "txtPassword", PasswordChar = '*' };
            btnLogin = MyLayout.NewButton("btnLogin", "Login", BtnLogin_Click);
            btnClose = MyLayout.NewButton("btnClose", "Close", (s, e) => Close());
            SuspendLayout();
            MyLayout.AddFields(this, 110F, new (string, Control)[] { ("Username", txtUsername), ("Password", txtPassword) }, btnLogin, btnClose);
            MyLayout.SetDialog(this, "Login", new Size(330, 130), btnLogin, btnClose);
            FormClosed += FrmLogin_FormClosed;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
