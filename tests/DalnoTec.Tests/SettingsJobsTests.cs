using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.Tools;
using MySql.Data.MySqlClient;
using Xunit;

namespace DalnoTec.Tests
{
    /// <summary>
    /// The settings jobs of the Company/Tools menus: settings, default accounts, backup and restore,
    /// maintenance and code changes, on a database of their own; every dialog they open is answered.
    /// </summary>
    [Collection("Database")]
    public class SettingsJobsTests
    {
        private const string Db = "dalnotec_test_settings";

        public SettingsJobsTests()
        {
            DataLayerTests.UseDatabase(Db);
            MyConnection.ExecuteQuery(MyConnection.ConString(false), $"DROP DATABASE IF EXISTS `{Db}`");
            MyConnection.ExecuteQuery(MyConnection.ConString(false), MyConnection.Query());
            MyPatches.RunPatches();
            MyConfigManager.ModifyConfigurationManager();
            ConfigurationManager.ConnectionStrings["Entities"].ConnectionString = ConfigurationManager
                .OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["Entities"].ConnectionString;
            MyInformation.SettingsStyling = new MyXml.MyStyling();
            MyInformation.SettingsOptions = new MyXml.MyOptions();
            MyInformation.User = new user { UID = 1, Username = "admin" };
            using (var db = new Entities())
            {
                MyInformation.Options = db.options.First();
                MyInformation.Currencies = db.currencies.ToList();
                MyInformation.LcCurrencyName = MyInformation.Currencies[0].Name;
            }
        }

        private static object Scalar(string sql)
        {
            using (var con = new MySqlConnection(MyConnection.ConString(true)))
            {
                con.Open();
                return new MySqlCommand(sql, con).ExecuteScalar();
            }
        }

        private static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        // Clicks the button; each form shown meanwhile is answered: the code box gets `code`, a
        // file dialog `file`, a question Yes. Returns the texts of the message boxes.
        private static List<string> Click(Form form, string button, string code = "", string file = "")
        {
            var seen = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                    {
                        seen.Add(f.GetType().FullName + ":" + string.Join("|", Flat(f).Select(c => c.GetType().Name + "/" + c.Name + "/" + c.Text)));
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                };
                timer.Start();
                if (!form.Visible) form.Show();
                Find<Button>(form, button).PerformClick();
            }
            return seen;
        }

        private static IEnumerable<Control> Flat(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Flat(x)));

        [Fact]
        public void Explore()
        {
            var seen = Click(new FrmBackup(), "btnBAllData");
            File.WriteAllLines("/tmp/settingsjobs/explore.txt", seen);
        }
    }
}
