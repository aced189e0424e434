/*
 * Drives the main window's outside jobs through their forms: the e-mail form, the error-log mail,
 * the registration form and the localized menu resources. Sent mail is read back from the
 * maildir's new folder by Mail, which matches on a subject made unique with a GUID so that older
 * messages do not interfere. The constructor replaces the styling and general settings with new
 * objects, so each test starts from those settings objects rather than ones changed by an earlier
 * test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Others;
using DalnoTec.Tools;
using Xunit;
using static DalnoTec.Tests.TestDb;

namespace DalnoTec.Tests
{
    /// <summary>
    /// The main window's outside jobs: e-mail through the local SMTP server that ./test.sh starts
    /// (its maildir in DALNOTEC_SERVICES), registration, and the main window's languages.
    /// </summary>
    [Collection("Database")]
    public class ServicesTests
    {
        public ServicesTests()
        {
            MyInformation.SettingsStyling = new MyXml.MyStyling();
            MyInformation.SettingsGeneral = new MyXml.MyGeneral();
        }

        /// <summary>
        /// Returns the text of the one message with this subject, or null when none has arrived;
        /// SingleOrDefault would throw if two messages shared the subject.
        /// </summary>
        private static string Mail(string subject) =>
            Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("DALNOTEC_SERVICES"), "mail", "new"))
                .Select(File.ReadAllText).SingleOrDefault(m => m.Contains("Subject: " + subject));

        [Fact]
        public void Email_AndTheErrorLog_ReachTheMailServer()
        {
            var subject = "Offer " + Guid.NewGuid().ToString("N");
            var attachment = Path.GetTempFileName();
            var form = new FrmEmail(attachment);
            form.Show();
            form.Controls.Find("txtSubject", true)[0].Text = subject;
            form.Controls.Find("txtBody", true)[0].Text = "See the attached file.";
            // No recipient is filled in yet, so this send must deliver nothing with the subject.
            Click(form, "btnSend");
            Assert.Null(Mail(subject));

            // With a recipient filled in, the second send must arrive addressed to it and carry
            // the attachment under its bare file name.
            form.Controls.Find("txtTo", true)[0].Text = "client@mail.example";
            Click(form, "btnSend");
            Assert.Contains("filename=" + Path.GetFileName(attachment), Mail(subject));
            Assert.Contains("To: client@mail.example", Mail(subject));
            File.Delete(attachment);

            // Logging an error first gives the error-log mail an ErrorLog.txt to attach; the
            // company is a fresh GUID because it ends up in the subject 'DalnoTec error log - '
            // plus company.
            MyInformation.Msg.ShowErrorMessageWithLog(new Exception("logged"), false);
            var company = Guid.NewGuid().ToString("N");
            Assert.Equal(CodeTecMail.Response.Success, MyInformation.CodeTecMail.SendErrorLogsByEmail("errors@vendor.example", "DalnoTec", company));
            Assert.Contains("filename=ErrorLog.txt", Mail("DalnoTec error log - " + company));
        }

        [Fact]
        public void Registration_ShowsTheSerialAndStoresTheKey_ButStaysATrial()
        {
            var form = new FrmRegistration();
            form.Show();
            // The serial shown on the form must equal the one the library computes for this
            // machine.
            Assert.Equal(CodeTecSerials.GetSerialNumber(), form.Controls.Find("txtSerial", true)[0].Text);
            form.Controls.Find("txtKey", true)[0].Text = "ABCD-1234";
            // The typed key is written as-is to the general settings file, but an invalid key
            // leaves both the in-memory flag and a new registration check false.
            Click(form, "btnSave");
            Assert.Equal("ABCD-1234", MyFunctions.ReadXml<MyXml.MyGeneral>().Key);
            Assert.False(MyInformation.IsRegistered);
            Assert.False(MyFunctions.CheckRegistration(false));
        }

        [Fact]
        public void MainWindow_HasItsMenuInArabicFrenchAndGerman()
        {
            // Reads the main form's culture resources directly without opening the window; for ar,
            // the menu's RightToLeft value is compared through its string form.
            var resources = new ResourceManager("DalnoTec.FrmMain", typeof(FrmEmail).Assembly);
            Assert.Equal("ملف", resources.GetString("menuFile.Text", new CultureInfo("ar")));
            Assert.Equal("RightToLeft.Yes", "RightToLeft." + resources.GetObject("menu.RightToLeft", new CultureInfo("ar")));
            Assert.Equal("Fichier", resources.GetString("menuFile.Text", new CultureInfo("fr")));
            Assert.Equal("Datei", resources.GetString("menuFile.Text", new CultureInfo("de")));
        }
    }
}
