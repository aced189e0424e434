/*
 * Tests the account editors, the account lists and the account picker, each against a database
 * that the constructor sets up with TestDb.Create under its own name. Save fills named fields in
 * pairs and clicks Save and Close through Opened. It reports success by whether the editor closed
 * itself. Opened closes any dialog or document that appears on top, answering Yes, and records its
 * type and account name so a test can check where a click led. Listed hosts a UcAccounts list in a
 * throwaway form and reads the names from its grid. Results are checked against the tables through
 * Scalar queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Choose;
using DalnoTec.Data;
using DalnoTec.Manage;
using DalnoTec.Tools;
using DalnoTec.Uc;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Xunit;
using static DalnoTec.Tests.TestDb;
using static DalnoTec.Tools.MyTypes;

namespace DalnoTec.Tests
{
    /// <summary>
    /// The account editors' save rules and the account picker's routing, on a database of their
    /// own; forms that open on top (message boxes, the invoice or voucher) are noted and closed.
    /// </summary>
    [Collection("Database")]
    public class AccountsTests
    {
        private const string Db = "dalnotec_test_accounts";

        public AccountsTests() => TestDb.Create(Db);

        // Runs the action; every other form shown meanwhile (a message box, a document) is kept
        // with the text of its account label, then closed.
        private static List<(string Form, string Account)> Opened(Form under, Action action)
        {
            var opened = new List<(string, string)>();
            // This is a Windows Forms timer, so Tick runs on the UI thread. It can still fire
            // while the action is blocked in a modal message box or dialog, because that window
            // pumps messages. Disposing the timer at the end of the using block stops the polling.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != under && f.Visible).ToList())
                    {
                        // A form with neither label, such as a message box, is recorded with a
                        // null account.
                        var label = form.Controls.Find("lblAcc1Name", true).Concat(form.Controls.Find("lblAccName", true)).FirstOrDefault();
                        opened.Add((form.GetType().Name, label?.Text));
                        // Setting DialogResult to Yes makes a Yes/No question read as confirmed
                        // when the form closes.
                        form.DialogResult = DialogResult.Yes;
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return opened;
        }

        // Types the values into the named fields of the editor, then saves and closes it.
        private static bool Save(FrmManageAccount form, params string[] fieldValues)
        {
            if (!form.Visible) form.Show();
            // Arguments come in name/value pairs. For example, ("txtName", "Acme") sets txtName's
            // text to Acme, and an odd count runs past the end of the array.
            for (var i = 0; i < fieldValues.Length; i += 2) Find(form, fieldValues[i]).Text = fieldValues[i + 1];
            Opened(form, ((Button)Find(form, "btnSaveAndClose")).PerformClick);
            return !form.Visible;
        }

        private static IEnumerable<string> Listed(TypeAccount type)
        {
            var list = new UcAccounts(type);
            var host = new Form();
            host.Controls.Add(list);
            host.Show();
            var grid = (GridGroupingControl)list.Controls.Find("gridGroupingControl1", true).Single();
            // Each record's data is read as a view_accounts row, and the names are returned in the
            // grid's order.
            var names = grid.Table.Records.Select(r => ((view_accounts)r.GetData()).Name).ToList();
            host.Close();
            return names;
        }

        [Fact]
        public void Editors_NeedANameAndAFreeNumber_AndTheListsShowTheNewAccounts()
        {
            var supplier = new FrmManageAccount(State.Insert, TypeAccount.Supplier);
            // An empty editor is refused, and the same form is then reused for the valid save
            // below.
            Assert.False(Save(supplier));
            Assert.True(Save(supplier, "txtName", "Acme"));
            // The first supplier is given number 401001 under type 401.
            Assert.Equal("Acme", Scalar("SELECT Name FROM accounts WHERE AID = 401001 AND TID = 401"));
            // Typing the number that is already taken is refused even when a name is given.
            Assert.False(Save(new FrmManageAccount(State.Insert, TypeAccount.Supplier), "txtAID", "401001", "txtName", "Other"));
            Assert.True(Save(new FrmManageAccount(State.Insert, TypeAccount.Supplier), "txtName", "Beta"));
            // With 401001 in use, the next supplier gets 401002.
            Assert.Equal(401002, Scalar("SELECT AID FROM accounts WHERE Name = 'Beta'"));

            Assert.True(Save(new FrmManageAccount(State.Insert, TypeAccount.Employee), "txtName", "Sam"));
            var client = new FrmManageClient(State.Insert);
            client.Show();
            ((DateTimePicker)Find(client, "dteDOB")).Value = new DateTime(1990, 3, 4);
            Assert.True(Save(client, "txtName", "Lina", "txtReferral", "Web"));
            // The client's referral and date of birth are stored in profiles, under the first
            // customer number 411001.
            Assert.Equal("Web", Scalar("SELECT Referral FROM profiles WHERE AID = 411001 AND DOB = '1990-03-04'"));

            Assert.Equal(new[] { "Acme", "Beta" }, Listed(TypeAccount.Supplier));
            Assert.Equal(new[] { "Sam" }, Listed(TypeAccount.Employee));
            Assert.Equal(new[] { "Lina" }, Listed(TypeAccount.Customer));
        }

        // In the trial the editor's Add new is refused: the open account stays and none is added.
        [Fact]
        public void Editor_AddNew_IsRefusedInTheTrial()
        {
            Scalar("INSERT INTO accounts (AID, TID, Name) VALUES (401001, 401, 'Acme')");
            // The row count is taken before the click so that the test can show no row was added.
            var count = Scalar("SELECT COUNT(*) FROM accounts");
            var form = new FrmManageAccount(State.Update, TypeAccount.Supplier, aid: 401001);
            form.Show();
            Assert.Equal(new[] { "Please activate the product to continue." }, Click(form, "btnAddNew"));
            Assert.Equal("Acme", Find(form, "txtName").Text);
            Assert.Equal(count, Scalar("SELECT COUNT(*) FROM accounts"));
            form.Close();
        }

        [Fact]
        public void Picker_StartsAnInvoiceBelow20AndAVoucherFrom20_OrHandsTheAccountBack()
        {
            Scalar("INSERT INTO accounts (AID, TID, Name) VALUES (411001, 411, 'Lina'), (411002, 411, 'Omar'), (401001, 401, 'Acme')");
            (string, string) Pick(FrmChooseAccount picker, string name)
            {
                picker.Show();
                picker.txtSearch.Text = name;
                return Opened(picker, ((Button)Find(picker, "btnChoose")).PerformClick).Single();
            }

            // With 1 as the third argument, picking a customer opens an invoice for that customer.
            Assert.Equal(("FrmManageInvoice", "Lina"),
                Pick(new FrmChooseAccount(State.View, TypeAccount.Customer, 1, MyInformation.Options.SalesID, false), "Lina"));
            // With 20 as the third argument, picking a supplier opens a voucher instead.
            Assert.Equal(("FrmManageVoucher", "Acme"),
                Pick(new FrmChooseAccount(State.View, TypeAccount.Supplier, 20, MyInformation.Options.CashID, false), "Acme"));

            // In Select state the picker opens no form and raises ChooseAccount with the chosen
            // account number, here Omar's 411002.
            var select = new FrmChooseAccount(State.Select, TypeAccount.Customer, 0, 0, true);
            var chosen = 0;
            select.ChooseAccount += (s, e) => chosen = e.Aid;
            select.Show();
            select.txtSearch.Text = "Omar";
            ((Button)Find(select, "btnChoose")).PerformClick();
            Assert.Equal(411002, chosen);
        }
    }
}
