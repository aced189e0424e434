using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Others;
using DalnoTec.Tools;
using MySql.Data.MySqlClient;

// WinForms under Mono is not safe from two threads at once: one test at a time, and the finalizers
// (which free GDI+ objects) run between tests, with test.runsettings' large nursery making a
// collection within a test rare.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
[assembly: DalnoTec.Tests.FinalizeBetweenTests]

namespace DalnoTec.Tests
{
    internal sealed class FinalizeBetweenTestsAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }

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
            MyInformation.SettingsStyling = new MyXml.MyStyling();
            MyInformation.SettingsOptions = new MyXml.MyOptions();
            MyInformation.SettingsLists = new MyXml.MyLists();
            MyInformation.User = new user { UID = 1, Username = "admin", Password = "admin" };
            // the lists start-up loads, through the splash screen's own LoadInfo
            using (var splash = new FrmSplash())
                typeof(FrmSplash).GetMethod("LoadInfo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(splash, null);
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
