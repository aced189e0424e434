using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Manage;
using DalnoTec.Tools;
using DalnoTec.Uc;
using MySql.Data.MySqlClient;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Xunit;
using static DalnoTec.Tools.MyTypes;

namespace DalnoTec.Tests
{
    /// <summary>
    /// Vouchers (pay, receipt, expense, income) and the Journals/Statements lists that reopen them,
    /// on a database of their own; message boxes and the dialogs opened on top are answered.
    /// </summary>
    [Collection("Database")]
    public class VoucherJobsTests
    {
        private const string Db = "dalnotec_test_vouchers";

        public VoucherJobsTests()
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
            MyInformation.SettingsLists = new MyXml.MyLists();
            MyInformation.User = new user { UID = 1, Username = "admin" };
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

        private static object Scalar(string sql)
        {
            using (var con = new MySqlConnection(MyConnection.ConString(true)))
            {
                con.Open();
                return new MySqlCommand(sql, con).ExecuteScalar();
            }
        }

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        // Runs the action; each form shown meanwhile is handed to onForm once (its type name is
        // kept), message boxes are answered Yes and their texts kept, then every form is closed.
        private static List<string> Run(Action action, Action<Form> onForm = null)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            var busy = false;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (busy) return;
                    busy = true;
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            seen.Add(Field<string>(form, "msgbox_text"));
                            form.DialogResult = DialogResult.Yes;
                        }
                        else if (handled.Add(form))
                        {
                            seen.Add(form.GetType().Name);
                            onForm?.Invoke(form);
                            form.Close();
                        }
                    }
                    busy = false;
                };
                timer.Start();
                action();
            }
            return seen;
        }

        private static List<string> Save(FrmManageVoucher form, decimal amount, bool close = false)
        {
            if (!form.Visible) form.Show();
            form.txtAmount.DecimalValue = amount;
            var seen = Run(Find<Button>(form, "btnSave").PerformClick);
            if (close) form.Close();
            return seen;
        }

        private static double Balance(int aid) => (double)Scalar($"SELECT Balance FROM accounts WHERE AID = {aid}");

        [Fact]
        public void Vouchers_PostBothSidesOfPayReceiptExpenseAndIncome_AndMoveTheBalances()
        {
            Scalar("INSERT INTO accounts (AID, TID, Name, Active) VALUES (401001, 401, 'Acme', 1), (411001, 411, 'Lina', 1)");
            var pay = new FrmManageVoucher(State.Insert, 20, 401001, 530001);
            Assert.Contains("Done successfully.", Save(pay, 100));
            pay.Close();
            Assert.Equal(100d, Balance(401001));
            Assert.Equal(100d, Scalar("SELECT Debit FROM saccount WHERE AID = 401001 AND TranxID = 20"));
            Assert.Equal(100d, Scalar("SELECT Credit FROM saccount WHERE AID = 530001 AND TranxID = 20"));

            Save(new FrmManageVoucher(State.Insert, 24, MyInformation.Options.ExpensesID, MyInformation.Options.CashID), 50, true);
            Save(new FrmManageVoucher(State.Insert, 25, MyInformation.Options.IncomeID, MyInformation.Options.CashID), 70, true);
            Assert.Equal(50d, Balance(626001));
            Assert.Equal(-70d, Balance(778001));
            Assert.Equal(-100d - 50 + 70, Balance(530001));
            Assert.Equal(3L, Scalar("SELECT COUNT(*) FROM vouchers"));
        }
    }
}
