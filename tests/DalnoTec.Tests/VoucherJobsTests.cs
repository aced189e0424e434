/*
 * Exercises the voucher editor end to end against its own fresh database. Pay, expense and income
 * vouchers post debit and credit rows and move account balances, a receipt opened from the account
 * picker is linked to an invoice, and an existing payment is edited. Run is the driver every test
 * shares: a WinForms timer keeps ticking inside the modal loops a click starts, answers message
 * boxes Yes, and hands each new modal form to a callback once before closing it. The other two
 * tests seed an invoice, a journal entry and a payment through ThreeKinds, then filter, reopen,
 * hide columns in and export the Journals and Statements lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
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
    /// Vouchers (pay, receipt, expense, income) and the Journals/Statements lists that reopen them,
    /// on a database of their own; message boxes and the dialogs opened on top are answered.
    /// </summary>
    [Collection("Database")]
    public class VoucherJobsTests
    {
        private const string Db = "dalnotec_test_vouchers";

        /// <summary>
        /// A fresh database per test instance matters here because the assertions compare absolute
        /// balances that every earlier save adds to.
        /// </summary>
        public VoucherJobsTests() => TestDb.Create(Db);

        // Runs the action; each new form shown meanwhile is handed to onForm once (its type name is
        // kept), message boxes are answered Yes and their texts kept, then every form is closed.
        private static List<string> Run(Action action, Action<Form> onForm = null)
        {
            // Holds message box texts and the type names of the forms handed to onForm in the
            // order seen, and callers assert on both in the one list.
            var seen = new List<string>();
            // Forms open before the action, such as the voucher being saved or the host form, are
            // never answered or closed by the timer.
            var before = Application.OpenForms.Cast<Form>().ToList();
            // A form that was already handed to onForm is only closed on later ticks and is never
            // handed over a second time.
            var handled = new HashSet<Form>();
            // A tick can arrive while onForm is still running inside nested modal loops, and busy
            // makes such a tick return at once instead of handling the same forms again.
            var busy = false;
            // Exceptions from onForm, including failed assertions, are thrown on a timer tick
            // outside action's call stack. They are kept here and rethrown once action returns, so
            // they reach the test.
            Exception failed = null;
            void Answer(Form form)
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    seen.Add(Field<string>(form, "msgbox_text"));
                    // Setting DialogResult on a modal form ends its ShowDialog, which is how the
                    // Yes gets back to the code that asked.
                    form.DialogResult = DialogResult.Yes;
                }
                else if (before.Contains(form)) { }
                else if (!handled.Add(form)) form.Close(); // a close asked during a nested message box can be lost
                else
                {
                    seen.Add(form.GetType().Name);
                    // The form is closed even when onForm throws, so the modal loop it runs in
                    // ends and action can return.
                    try { onForm?.Invoke(form); }
                    finally { form.Close(); }
                }
            }
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (busy) return;
                    busy = true;
                    // Only visible modal forms are taken. The list is copied before the loop
                    // because closing a form changes OpenForms.
                    try { Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList().ForEach(Answer); }
                    catch (Exception ex) { failed = ex; }
                    busy = false;
                };
                timer.Start();
                // While action waits in the modal loops of the dialogs it opens, the timer keeps
                // ticking there, and that is what lets it answer them.
                action();
            }
            if (failed != null) throw failed;
            return seen;
        }

        /// <summary>
        /// Sets the amount and clicks Save through Run, returning the box texts and form names
        /// seen. Without close the form stays open and can be saved again, as the edit below does.
        /// </summary>
        private static List<string> Save(FrmManageVoucher form, decimal amount, bool close = false)
        {
            if (!form.Visible) form.Show();
            form.txtAmount.DecimalValue = amount;
            var seen = Run(Find<Button>(form, "btnSave").PerformClick);
            if (close) form.Close();
            return seen;
        }

        /// <summary>
        /// The balance comes back from MySQL boxed as a double, so it is unboxed directly.
        /// </summary>
        private static double Balance(int aid) => (double)Scalar($"SELECT Balance FROM accounts WHERE AID = {aid}");

        [Fact]
        public void Vouchers_PostBothSidesOfPayReceiptExpenseAndIncome_AndMoveTheBalances()
        {
            // Acme and Lina are added by SQL because the recreated database lacks them and the
            // vouchers refer to them by AID.
            Scalar("INSERT INTO accounts (AID, TID, Name, Active) VALUES (401001, 401, 'Acme', 1), (411001, 411, 'Lina', 1)");
            var pay = new FrmManageVoucher(State.Insert, 20, 401001, 530001);
            // A type 20 voucher from Acme against 530001 debits Acme 100 and credits 530001 100,
            // as the rows below show.
            Assert.Contains("Done successfully.", Save(pay, 100));
            pay.Close();
            Assert.Equal(100d, Balance(401001));
            Assert.Equal(100d, Scalar("SELECT Debit FROM saccount WHERE AID = 401001 AND TranxID = 20"));
            Assert.Equal(100d, Scalar("SELECT Credit FROM saccount WHERE AID = 530001 AND TranxID = 20"));

            // An expense of 50 against cash, checked below through account 626001.
            Save(new FrmManageVoucher(State.Insert, 24, MyInformation.Options.ExpensesID, MyInformation.Options.CashID), 50, true);
            // Income in the second currency: the balances move by the amount at its rate (1500).
            var income = new FrmManageVoucher(State.Insert, 25, MyInformation.Options.IncomeID, MyInformation.Options.CashID);
            income.Show();
            Find<ComboBox>(income, "cbxCurr").SelectedIndex = 1;
            Save(income, 70, true);
            Assert.Equal(50d, Balance(626001));
            // The income side is credited at the rate, giving −70 × 1500 = −105000, while the
            // saccount row keeps the entered 70 alongside CurrRate 1500.
            Assert.Equal(-70d * 1500, Balance(778001));
            Assert.Equal(70d, Scalar("SELECT Debit FROM saccount WHERE AID = 530001 AND TranxID = 25 AND CurrRate = 1500"));
            // 530001 after three vouchers: −100 for the payment, −50 for the expense and +70 ×
            // 1500 = 105000 for the income.
            Assert.Equal(-100d - 50 + 105000, Balance(530001));
            // A zero amount saves nothing.
            Assert.Empty(Save(new FrmManageVoucher(State.Insert, 24, MyInformation.Options.ExpensesID, MyInformation.Options.CashID), 0, true));
            // Three vouchers stand, pay, expense and income; the zero-amount save showed no
            // message box and added no row.
            Assert.Equal(3L, Scalar("SELECT COUNT(*) FROM vouchers"));
            // Against a 101 account (Capital) the sides are swapped: the paid account is credited.
            Save(new FrmManageVoucher(State.Insert, 20, 401001, 101001), 10, true);
            // Capital rises to 10 and Acme, credited this time, drops from 100 to 90.
            Assert.Equal(10d, Balance(101001));
            Assert.Equal(90d, Balance(401001));

            // A receipt as the main menu starts it: the account picker opens the voucher, linked to Lina's invoice.
            using (var db = new Entities())
            {
                // Lina's invoice 900 for 300, which the receipt picks up below.
                var sale = new journal { TranxNb = "900", TranxID = 1, Date = DateTime.Today, DueDate = DateTime.Today, Amount = 300, CurrID = 1, CurrRate = 1, AID = 411001, AAID = 701001, UID = 1 };
                sale.invoice = new invoice { TranxID = 1, Date = DateTime.Today, DueDate = DateTime.Today, AID = 411001, AAID = 701001, CurrID = 1, CurrRate = 1, Total = 300, UID = 1, Dept_ID = 1, Contact_ID = 1 };
                db.journals.Add(sale);
                db.SaveChanges();
            }
            // Type 22 opens a receipt. The search narrows the picker to Lina, and choosing her
            // opens the voucher as a modal form that Run hands to the callback.
            var picker = new Choose.FrmChooseAccount(State.View, TypeAccount.None, 22, MyInformation.Options.CashID, true);
            picker.Show();
            picker.txtSearch.Text = "Lina";
            Run(Find<Button>(picker, "btnChoose").PerformClick, f =>
            {
                var receipt = (FrmManageVoucher)f;
                // A nested Run: the voucher's own Choose opens FrmChooseInvoice, whose Choose is
                // clicked at once. The expected list holds only that form, so no message box may
                // appear.
                Assert.Equal(new[] { "FrmChooseInvoice" }, Run(Find<Button>(receipt, "btnChoose").PerformClick, c => Find<Button>(c, "btnChoose").PerformClick()));
                Assert.Equal("900", receipt.txtInvID.Text);
                Assert.Equal(1, Find<DataGridView>(receipt, "dataGridView1").Rows.Count);
                // Saved while still modal inside the outer callback; the outer Run closes it when
                // the callback returns.
                Save(receipt, 300);
            });
            picker.Close();
            Assert.Equal("900", Scalar("SELECT InvoiceNb FROM vouchers WHERE TranxID = 22 AND AID = 411001"));
            // Lina is credited the 300 and ends at −300, while 530001 adds 300 on top of −150 +
            // 105000.
            Assert.Equal(-300d, Balance(411001));
            Assert.Equal(-150d + 105000 + 300, Balance(530001));

            // The payment reopened, its second account switched from Cash to Capital (101) and saved
            // twice: Cash gets back its credit once, and the payment now credits Acme.
            var edit = new FrmManageVoucher(State.Update, 20, 401001, 530001, (string)Scalar("SELECT TranxNb FROM vouchers WHERE TranxID = 20 AND AAID = 530001"));
            edit.Show();
            Find<ComboBox>(edit, "cbxAccount2").SelectedValue = 101001;
            Save(edit, 100);
            Save(edit, 100, true);
            // Acme loses its original debit of 100 and takes a credit of 100: 90 − 200 = −110.
            // Cash ends 100 higher, a single reversal despite two saves, and Capital ends at 10 +
            // 100 = 110.
            Assert.Equal(new[] { -110d, -50d + 105000 + 300, 110 }, new[] { 401001, 530001, 101001 }.Select(Balance));
        }

        // An invoice ten days back, a journal entry today and a payment voucher today.
        private static void ThreeKinds()
        {
            // Acme is inserted here as well, because each test starts from an empty database.
            Scalar("INSERT INTO accounts (AID, TID, Name, Active) VALUES (401001, 401, 'Acme', 1)");
            var old = DateTime.Today.AddDays(-10);
            using (var db = new Entities())
            {
                var sale = new journal { TranxNb = "900", TranxID = 1, Date = old, DueDate = old, Amount = 300, CurrID = 1, CurrRate = 1, AID = 530001, AAID = 701001, UID = 1 };
                sale.invoice = new invoice { TranxID = 1, Date = old, DueDate = old, AID = 530001, AAID = 701001, CurrID = 1, CurrRate = 1, Total = 300, UID = 1, Dept_ID = 1, Contact_ID = 1 };
                // The sale's only saccount row is dated ten days back, so it appears in the lists
                // only once From reaches back to that day.
                sale.saccounts.Add(new saccount { AID = 530001, Debit = 300, TranxID = 1, Date = old, DueDate = old, CurrID = 1, CurrRate = 1, Dept_ID = 1, Contact_ID = 1 });
                var entry = new journal { TranxNb = "901", TranxID = 26, Date = DateTime.Today, DueDate = DateTime.Today, Amount = 5, CurrID = 1, CurrRate = 1, AID = 530001, AAID = 101001, UID = 1 };
                entry.saccounts.Add(new saccount { AID = 101001, Credit = 5, TranxID = 26, Date = DateTime.Today, DueDate = DateTime.Today, CurrID = 1, CurrRate = 1, Dept_ID = 1, Contact_ID = 1 });
                db.journals.Add(sale);
                db.journals.Add(entry);
                db.SaveChanges();
            }
            // The payment is saved through the voucher form and gets the number 1000001 that the
            // lists show.
            Save(new FrmManageVoucher(State.Insert, 20, 401001, 530001), 100, true);
        }

        // Shows the list, picks the row of the transaction and clicks the context menu's item.
        private static List<string> Menu(UserControl list, string source, string tranxNb, string item, Action<Form> onForm = null)
        {
            var rows = Field<BindingSource>(list, source);
            // Moving the BindingSource Position selects the row that the context menu's edit item
            // acts on.
            rows.Position = rows.List.Cast<object>().ToList().FindIndex(r => (string)r.GetType().GetProperty("TranxNb").GetValue(r) == tranxNb);
            return Run(Field<ToolStripMenuItem>(list, item).PerformClick, onForm);
        }

        /// <summary>
        /// TranxNb is read by reflection because the two lists bind different row types. Distinct
        /// folds the several rows one transaction can have into one number.
        /// </summary>
        private static IEnumerable<string> Listed(UserControl list, string source) =>
            Field<BindingSource>(list, source).List.Cast<object>().Select(r => (string)r.GetType().GetProperty("TranxNb").GetValue(r)).Distinct().OrderBy(n => n);

        [Fact]
        public void JournalsAndStatements_FilterByDate_AndEditOpensTheRightEditor()
        {
            ThreeKinds();
            var host = new Form();
            var journals = new UcJournals();
            var statements = new UcStatements();
            host.Controls.Add(journals);
            host.Controls.Add(statements);
            host.Show();
            foreach (var (list, source) in new (UserControl, string)[] { (journals, "viewjournalsBindingSource"), (statements, "BdgViewSaccounts") })
            {
                // By default only today's transactions show: the payment 1000001 and entry 901,
                // not invoice 900 from ten days back.
                Assert.Equal(new[] { "1000001", "901" }, Listed(list, source));
                Find<DateTimePicker>(list, "dteFrom").Value = DateTime.Today.AddDays(-10);
                Find<Button>(list, "btnSearch").PerformClick();
                Assert.Equal(new[] { "1000001", "900", "901" }, Listed(list, source));
                Find<DateTimePicker>(list, "dteFrom").Value = DateTime.Today;
                Find<Button>(list, "btnClear").PerformClick();
                // Clear lists all three again even though From was set back to today.
                Assert.Equal(3, Listed(list, source).Count());

                // Edit opens the editor that matches the kind of transaction: invoice 900 opens an
                // invoice form and entry 901 a journal form.
                Assert.Contains("FrmManageInvoice", Menu(list, source, "900", "tlEditTranx"));
                Assert.Contains("FrmManageJournal", Menu(list, source, "901", "tlEditTranx"));
            }

            // Reopened from the journals, the payment is changed to 150: the balances follow and the change is logged.
            var seen = Menu(journals, "viewjournalsBindingSource", "1000001", "tlEditTranx", f =>
            {
                // The reopened voucher shows the saved 100 before it is changed.
                Assert.Equal(100m, ((FrmManageVoucher)f).txtAmount.DecimalValue);
                Save((FrmManageVoucher)f, 150);
            });
            Assert.Equal(new[] { "FrmManageVoucher" }, seen);
            // The balances are replaced by the new amount rather than added to it: Acme goes to
            // 150, not 250.
            Assert.Equal(150d, Balance(401001));
            Assert.Equal(-150d, Balance(530001));
            Assert.Equal("150", Scalar("SELECT ToValue FROM histories WHERE TypeId = 9"));
            Assert.Contains("FrmManageVoucher", Menu(statements, "BdgViewSaccounts", "1000001", "tlEditTranx"));
            host.Close();
        }

        [Fact]
        public void Journals_HiddenColumnsStayHiddenNextTime_AndTheListExportsToASpreadsheet()
        {
            ThreeKinds();
            var host = new Form();
            var journals = new UcJournals();
            host.Controls.Add(journals);
            host.Show();
            // Account1 must be visible before the column chooser runs, or the hide below would
            // prove nothing.
            var grid = Find<GridGroupingControl>(journals, "gridGroupingControl1");
            Assert.Contains("Account1", grid.TableDescriptor.VisibleColumns.Cast<GridVisibleColumnDescriptor>().Select(c => c.Name));
            Run(Field<ToolStripMenuItem>(journals, "tlColumnsVisibility").PerformClick, f =>
            {
                var columns = Find<CheckedListBox>(f, "chkColumns");
                columns.SetItemChecked(columns.Items.IndexOf("Account1"), false);
                Find<Button>(f, "btnOk").PerformClick();
            });
            // Unchecking Account1 and pressing OK stores it in the in-memory hidden list and
            // writes the same value to the XML settings file.
            Assert.Contains("Account1", MyInformation.SettingsLists.JournalHiddenColumns.Split(','));
            Assert.Equal(MyInformation.SettingsLists.JournalHiddenColumns, MyFunctions.ReadXml<MyXml.MyLists>().JournalHiddenColumns);
            var again = new UcJournals();
            host.Controls.Add(again);
            // A list built afterwards reads the hidden columns and leaves Account1 out.
            Assert.DoesNotContain("Account1", Find<GridGroupingControl>(again, "gridGroupingControl1").TableDescriptor.VisibleColumns.Cast<GridVisibleColumnDescriptor>().Select(c => c.Name));

            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vouchers-journals.xlsx");
            // The old file is deleted first, so the length check can only pass if this export
            // wrote it.
            System.IO.File.Delete(file);
            // Run fills in the save dialog through the callback and collects the success message
            // box that follows.
            var seen = Run(Find<Button>(journals, "btnExport").PerformClick, f =>
            {
                // Mono's save dialog: the file name box is the combo box left empty.
                f.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = file;
                f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
            Assert.Contains("Done successfully.", seen);
            Assert.True(new System.IO.FileInfo(file).Length > 0);
            host.Close();
            // Writes default list settings over the saved file, undoing the hidden column that
            // this test stored.
            MyFunctions.WriteXml(new MyXml.MyLists());
        }
    }
}
