using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;
using MySql.Data.MySqlClient;

namespace DalnoTec.Tests
{
    /// <summary>The tests' shared setup (a fresh database of the test's own) and form driving.</summary>
    internal static class TestDb
    {
        // Creates the database afresh as the first start does, points Entities at it and reads
        // what the start keeps in MyInformation.
        internal static void Create(string name)
        {
            DataLayerTests.UseDatabase(name);
            MyConnection.ExecuteQuery(MyConnection.ConString(false), $"DROP DATABASE IF EXISTS `{name}`");
            MyConnection.ExecuteQuery(MyConnection.ConString(false), MyConnection.Query());
            MyPatches.RunPatches();
            MyConfigManager.ModifyConfigurationManager();
            // Mono does not refresh the section in the process: the saved string goes into the loaded one.
            ConfigurationManager.ConnectionStrings["Entities"].ConnectionString = ConfigurationManager
                .OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["Entities"].ConnectionString;
            MyInformation.SettingsStyling = new MyXml.MyStyling();
            MyInformation.SettingsOptions = new MyXml.MyOptions();
            MyInformation.SettingsLists = new MyXml.MyLists();
            MyInformation.User = new user { UID = 1, Username = "admin", Password = "admin" };
            using (var db = new Entities())
            {
                MyInformation.TypeTranx = db.type_tranx.ToList();
                MyInformation.Settings = db.settings.First();
                MyInformation.Translations = db.translations.ToList();
                MyInformation.Options = db.options.First();
                MyInformation.Next = db.nexts.First();
                MyInformation.Currencies = db.currencies.ToList();
                MyInformation.LcCurrencyName = MyInformation.Currencies[0].Name;
            }
        }

        internal static object Scalar(string sql)
        {
            using (var con = new MySqlConnection(MyConnection.ConString(true)))
            {
                con.Open();
                return new MySqlCommand(sql, con).ExecuteScalar();
            }
        }

        internal static Control Find(Control parent, string name) => Find<Control>(parent, name);

        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        internal static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        internal static bool IsBox(Form form) => form.GetType().Name == "MessageBoxForm";

        // Runs the action; message boxes shown meanwhile are given the answer (none: closed) and
        // their texts returned.
        internal static List<string> Boxes(Action action, DialogResult? answer = null)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(IsBox).ToList())
                    {
                        texts.Add(Field<string>(box, "msgbox_text"));
                        if (answer == null) box.Close();
                        else box.DialogResult = answer.Value;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        internal static List<string> Click(Form form, string button) => Boxes(Find<Button>(form, button).PerformClick);
    }
}
