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
    /// The invoice jobs of the menus (sales, returns, purchases, orders, stock adjustments, opening
    /// quantities), their edit from the Invoices list, the print preview and the trial's cap, on a
    /// database of their own; message boxes are closed and their texts kept.
    /// </summary>
    [Collection("Database")]
    public class InvoiceJobsTests
    {
        private const string Db = "dalnotec_test_invoices";

        public InvoiceJobsTests()
        {
            TestDb.Create(Db);
            MyInformation.ReportPathInvoices = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "frx", "Invoice.frx");
            using (var db = new Entities())
            {
                db.accounts.Add(new account { AID = 411001, TID = 411, Name = "Lina", Active = 1 });
                db.accounts.Add(new account { AID = 401001, TID = 401, Name = "Acme", Active = 1 });
                db.stocks.Add(new stock { Item = "A1", Description = "Pen", Category_ID = 1, Qty = 50, Sale_Price = 10, Cost_Price = 6 });
                db.stocks.Add(new stock { Item = "A2", Description = "Ink", Category_ID = 1, Qty = 30, Sale_Price = 20, Cost_Price = 12 });
                db.SaveChanges();
            }
        }

        private static List<string> _texts;

        // Runs the action; message boxes shown meanwhile are closed and their texts returned, and
        // every other form that opens on top is handed once to onForm. Runs may nest.
        private static List<string> Run(Action action, Action<Form> onForm = null)
        {
            var outer = _texts == null;
            if (outer) _texts = new List<string>();
            var texts = _texts;
            var start = texts.Count;
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (var boxes = new Timer { Interval = 50, Enabled = outer })
            using (var forms = new Timer { Interval = 100, Enabled = onForm != null })
            {
                boxes.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && seen.Add(f)).ToList())
                    {
                        texts.Add(Field<string>(box, "msgbox_text"));
                        box.Close();
                    }
                };
                forms.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name != "MessageBoxForm" && seen.Add(f)).ToList())
                        onForm(form);
                };
                try { action(); }
                finally { if (outer) _texts = null; }
            }
            return texts.Skip(start).ToList();
        }

        // Types the item code into the open invoice and finds it, as a user does; returns its grid row.
        private static DataGridViewRow Add(Form invoice, string item)
        {
            var strip = (ToolStrip)Find(invoice, "bindingNavigator1");
            strip.Items["bdgItem"].Text = item;
            strip.Items["bdgFind"].PerformClick();
            return ((DataGridView)Find(invoice, "dataGridView1")).Rows.Cast<DataGridViewRow>()
                .Single(r => (string)r.Cells["itemDataGridViewTextBoxColumn"].Value == item);
        }

        // Fills the open invoice: each item added with its quantity set in the grid, the discount
        // typed; then saves.
        private static List<string> FillAndSave(Form invoice, decimal discount, params (string Item, double Qty)[] lines)
        {
            foreach (var (item, qty) in lines) Add(invoice, item).Cells["qtyDataGridViewTextBoxColumn"].Value = qty;
            ((Syncfusion.Windows.Forms.Tools.CurrencyTextBox)Find(invoice, "txtDiscount")).DecimalValue = discount;
            return Run(((Button)Find(invoice, "btnSave")).PerformClick);
        }

        // Opens a new invoice of the type as its menu does, hands it to fill, then closes it.
        private static void NewInvoice(int tranxId, int aid, int aaid, Action<Form> fill) =>
            Run(() => new FrmManageInvoice(State.Insert, tranxId, aid, aaid).ShowDialog(), form => { fill(form); form.Close(); });

        [Fact]
        public void SalesInvoice_FromThePicker_PostsBalanceStockJournalAndLines()
        {
            var picker = new FrmChooseAccount(State.View, TypeAccount.Customer, 1, MyInformation.Options.SalesID, false);
            picker.Show();
            picker.txtSearch.Text = "Lina";
            List<string> texts = null;
            Run(((Button)Find(picker, "btnChoose")).PerformClick, form =>
            {
                texts = FillAndSave(form, 5, ("A1", 2), ("A2", 1));
                form.Close();
            });
            picker.Close();
            Assert.Equal(new[] { "Done successfully." }, texts);
            Assert.Equal(35d, Scalar("SELECT Balance FROM accounts WHERE AID = 411001"));
            Assert.Equal(-35d, Scalar("SELECT Balance FROM accounts WHERE AID = 701001"));
            Assert.Equal(48d, Scalar("SELECT Qty FROM stocks WHERE Item = 'A1'"));
            Assert.Equal(29d, Scalar("SELECT Qty FROM stocks WHERE Item = 'A2'"));
            Assert.Equal("1000001|1|411001|701001|35", Scalar("SELECT CONCAT_WS('|', TranxNb, TranxID, AID, AAID, Amount) FROM journals"));
            Assert.Equal("411001:35:0,701001:0:35", Scalar("SELECT GROUP_CONCAT(AID, ':', Debit, ':', Credit ORDER BY AID) FROM saccount WHERE TranxNb = '1000001'"));

            // Reopened from Invoices: one more A1, saved, then the English print preview.
            var list = new UcInvoice(State.View);
            var host = new Form();
            host.Controls.Add(list);
            host.Show();
            var grid = (GridGroupingControl)list.Controls.Find("gridGroupingControl1", true).Single();
            Assert.Equal("Sales", grid.Table.Records.Single().GetValue(grid.TableDescriptor.Columns["TypeEn"].MappingName));
            string[] preview = null;
            Run(grid.ContextMenuStrip.Items["tlEdit"].PerformClick, form =>
            {
                texts = FillAndSave(form, 5, ("A1", 3));
                texts.AddRange(Run(((Button)Find(form, "btnPrint")).PerformClick, shown =>
                {
                    if (shown.GetType().Name != "PreviewForm") return;
                    preview = shown.Controls.OfType<TextBox>().Single().Lines.Concat(shown.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(t => t.Text)).ToArray();
                    shown.Close();
                }));
                form.Close();
            });
            host.Close();
            Assert.Equal(new[] { "Done successfully." }, texts);
            Assert.Equal(45d, Scalar("SELECT Balance FROM accounts WHERE AID = 411001"));
            Assert.Equal(47d, Scalar("SELECT Qty FROM stocks WHERE Item = 'A1'"));
            Assert.Equal("411001:45:0,701001:0:45", Scalar("SELECT GROUP_CONCAT(AID, ':', Debit, ':', Credit ORDER BY AID) FROM saccount"));
            Assert.Equal(new[] { "DalnoTec", "Invoice", "45 LBP", "MyInvoice (1)", "MyItems (2)" }, preview.Where(l => !l.StartsWith("#") && !l.StartsWith("LCCurrency")));
        }

        // Each invoice type as its menu opens it (Clients/Suppliers through the picker against the
        // Options account, Stock menu on the stock account): one A1 at its default price.
        [Theory]
        [InlineData(2, 411001, 701001, -10d, 10d, 51d)] // return sales: customer credited, stock back
        [InlineData(3, 401001, 601001, -6d, 6d, 51d)]   // purchase at cost: supplier credited
        [InlineData(4, 401001, 601001, 6d, -6d, 49d)]   // return purchase
        [InlineData(12, 411001, 701001, 0d, 0d, 50d)]   // sales order: journal only
        [InlineData(5, 370001, 370001, 0d, 0d, 49d)]    // adjust out
        [InlineData(6, 370001, 370001, 0d, 0d, 51d)]    // adjust in
        [InlineData(7, 370001, 370001, 0d, 0d, 51d)]    // opening quantity
        public void OtherInvoiceTypes_MoveBalancesAndStockByType(int tranxId, int aid, int aaid, double balance1, double balance2, double stockA1)
        {
            List<string> texts = null;
            NewInvoice(tranxId, aid, aaid, form => texts = FillAndSave(form, 0, ("A1", 1)));
            Assert.Equal(new[] { "Done successfully." }, texts);
            Assert.Equal(balance1, Scalar($"SELECT Balance FROM accounts WHERE AID = {aid}"));
            Assert.Equal(balance2, Scalar($"SELECT Balance FROM accounts WHERE AID = {aaid}"));
            Assert.Equal(stockA1, Scalar("SELECT Qty FROM stocks WHERE Item = 'A1'"));
            var amount = tranxId >= 3 && tranxId <= 7 ? 6 : 10; // purchases and stock moves at cost
            Assert.Equal($"{tranxId}|{amount}|2|1", Scalar("SELECT CONCAT_WS('|', j.TranxID, j.Amount, COUNT(s.ID), COUNT(DISTINCT i.ID)) FROM journals j JOIN saccount s USING (TranxNb) JOIN items i USING (TranxNb)"));
        }

        // VAT (added to the lines, as the seeded options say) needs a VAT account and gets its own line.
        [Fact]
        public void Vat_IsRefusedWithoutAnAccountAndPostedOnItsOwnLine()
        {
            Scalar("UPDATE stocks SET VatPerc = 10 WHERE Item = 'A1'");
            MyInformation.Options.SalesVatID = 0; // no default VAT account for sales
            List<string> refused = null, saved = null;
            NewInvoice(1, 411001, 701001, form =>
            {
                refused = FillAndSave(form, 0, ("A1", 2));
                ((ComboBox)Find(form, "cbxVatAccount")).SelectedValue = 442001;
                saved = Run(((Button)Find(form, "btnSave")).PerformClick);
            });
            Assert.Equal(new[] { "Invoice has vat, please select vat account" }, refused);
            Assert.Equal(new[] { "Done successfully." }, saved);
            Assert.Equal("411001:22:0,442001:0:2,701001:0:20", Scalar("SELECT GROUP_CONCAT(AID, ':', Debit, ':', Credit ORDER BY AID) FROM saccount"));
            Assert.Equal("22|2|20", Scalar("SELECT CONCAT_WS('|', Total, Vat, Gross) FROM invoices"));
            Assert.Equal(-2d, Scalar("SELECT Balance FROM accounts WHERE AID = 442001"));
        }

        // Each line keeps its VAT alone, also when the prices include VAT.
        [Fact]
        public void VatIncluded_EachLineKeepsItsVat()
        {
            Scalar("UPDATE stocks SET VatPerc = 10 WHERE Item = 'A1'");
            MyInformation.Options.VatType = VatType.VatIncluded;
            NewInvoice(1, 411001, 701001, form =>
            {
                Add(form, "A1").Cells["unitPriceDataGridViewTextBoxColumn"].Value = 11d;
                FillAndSave(form, 0, ("A1", 1));
            });
            Assert.Equal("11|1|10", Scalar("SELECT CONCAT_WS('|', Total, ROUND(VatAmount), ROUND(NovTotal)) FROM items"));
        }

        // Account 2 and the VAT account switched, then saved twice: the amounts move once, to the new ones.
        [Fact]
        public void AccountsSwitched_ThenSavedTwice_PostOnceOnTheNewOnes()
        {
            Scalar("UPDATE stocks SET VatPerc = 10 WHERE Item = 'A2'");
            Scalar("INSERT INTO accounts (AID, TID, Name, Active) VALUES (701002, 701, 'Sales 2', 1)");
            NewInvoice(1, 411001, 701001, form =>
            {
                FillAndSave(form, 0, ("A2", 1));
                ((ComboBox)Find(form, "cbxAccount2")).SelectedValue = 701002;
                ((ComboBox)Find(form, "cbxVatAccount")).SelectedValue = 442002;
                Run(((Button)Find(form, "btnSave")).PerformClick);
                Run(((Button)Find(form, "btnSave")).PerformClick);
            });
            Assert.Equal("411001:22,442001:0,442002:-2,701001:0,701002:-20",
                Scalar("SELECT GROUP_CONCAT(AID, ':', Balance ORDER BY AID) FROM accounts WHERE AID IN (411001, 442001, 442002, 701001, 701002)"));
        }

        // Reopened, an invoice keeps its own VAT account (not the default) for the reversal and the new VAT.
        [Fact]
        public void Reopened_KeepsTheInvoicesOwnVatAccount()
        {
            Scalar("UPDATE stocks SET VatPerc = 10 WHERE Item = 'A2'");
            NewInvoice(1, 411001, 701001, form =>
            {
                ((ComboBox)Find(form, "cbxVatAccount")).SelectedValue = 442002;
                FillAndSave(form, 0, ("A2", 1));
            });
            Run(() => new FrmManageInvoice(State.Update, 1, 411001, 701001, (string)Scalar("SELECT TranxNb FROM invoices")).ShowDialog(), form =>
            {
                ((DataGridView)Find(form, "dataGridView1")).Rows[0].Cells["qtyDataGridViewTextBoxColumn"].Value = 2d;
                Run(((Button)Find(form, "btnSave")).PerformClick);
                form.Close();
            });
            Assert.Equal("442001:0,442002:-4", Scalar("SELECT GROUP_CONCAT(AID, ':', Balance ORDER BY AID) FROM accounts WHERE TID = 442"));
            Assert.Equal("442002", Scalar("SELECT GROUP_CONCAT(AID) FROM saccount WHERE AID LIKE '442%'"));
        }

        // Paid from the invoice, then saved again: both the receipt and the new total stay on the customer.
        [Fact]
        public void PaidFromTheInvoice_ThenSavedAgain_KeepsBothOnTheCustomer()
        {
            NewInvoice(1, 411001, 701001, form =>
            {
                FillAndSave(form, 0, ("A1", 2));
                Run(((Button)Find(form, "btnPay")).PerformClick, voucher =>
                {
                    Run(((Button)Find(voucher, "btnSave")).PerformClick);
                    voucher.Close();
                });
                ((DataGridView)Find(form, "dataGridView1")).Rows[0].Cells["qtyDataGridViewTextBoxColumn"].Value = 3d;
                Run(((Button)Find(form, "btnSave")).PerformClick);
            });
            Assert.Equal(10d, Scalar("SELECT Balance FROM accounts WHERE AID = 411001"));
            Assert.Equal(30d, Scalar("SELECT Amount FROM journals WHERE TranxID = 1"));
        }

        // A save that fails (its department was deleted meanwhile) leaves nothing behind: saved again,
        // new or reopened, the invoice posts once.
        [Fact]
        public void FailedSave_SavedAgain_PostsOnce()
        {
            Scalar("INSERT INTO departments (ID, Name, Notes) VALUES (2, 'Temp', ''), (3, 'Temp 2', '')");
            List<string> failed = new List<string>(), saved = new List<string>();
            void FailThenSave(Form form, int department, params (string, double)[] lines)
            {
                ((ComboBox)Find(form, "cbxDepartment")).SelectedValue = department;
                Scalar($"DELETE FROM departments WHERE ID = {department}");
                failed.AddRange(FillAndSave(form, 0, lines));
                ((ComboBox)Find(form, "cbxDepartment")).SelectedValue = 1;
                saved.AddRange(Run(((Button)Find(form, "btnSave")).PerformClick));
            }
            NewInvoice(1, 411001, 701001, form => FailThenSave(form, 2, ("A1", 1)));
            Assert.Equal(new[] { "Done successfully." }, saved);
            Assert.Equal(10d, Scalar("SELECT Balance FROM accounts WHERE AID = 411001"));
            Run(() => new FrmManageInvoice(State.Update, 1, 411001, 701001, (string)Scalar("SELECT TranxNb FROM invoices")).ShowDialog(), form =>
            {
                ((DataGridView)Find(form, "dataGridView1")).Rows[0].Cells["qtyDataGridViewTextBoxColumn"].Value = 2d;
                FailThenSave(form, 3);
                form.Close();
            });
            Assert.Equal(2, failed.Count);
            Assert.Equal(new[] { "Done successfully.", "Done successfully." }, saved);
            Assert.Equal(20d, Scalar("SELECT Balance FROM accounts WHERE AID = 411001"));
            Assert.Equal(48d, Scalar("SELECT Qty FROM stocks WHERE Item = 'A1'"));
            Assert.Equal("1000001|1|2|2|2", Scalar("SELECT CONCAT_WS('|', j.TranxNb, COUNT(DISTINCT i.ID), i.Qty, COUNT(DISTINCT s.ID), (SELECT NextAutoNb - 1000000 FROM nexts)) FROM journals j JOIN items i USING (TranxNb) JOIN saccount s USING (TranxNb)"));
        }

        // An invoice made from an appointment that was deleted meanwhile is still saved.
        [Fact]
        public void FromADeletedAppointment_TheInvoiceIsStillSaved()
        {
            Scalar("INSERT INTO schedules (ID, AID, ServiceID, Date, StartTime, EndTime) VALUES (1, 411001, 'A1', '2026-03-02', '2026-03-02 10:00', '2026-03-02 10:30')");
            schedule appointment;
            using (var db = new Entities()) appointment = db.schedules.Single();
            List<string> texts = null;
            Run(() => new FrmManageInvoice(State.Insert, 1, 411001, 701001) { Schedule = appointment }.ShowDialog(), form =>
            {
                Scalar("DELETE FROM schedules");
                texts = Run(((Button)Find(form, "btnSave")).PerformClick);
                form.Close();
            });
            Assert.Equal(new[] { "Done successfully." }, texts);
            Assert.Equal("A1", Scalar("SELECT GROUP_CONCAT(Item) FROM items"));
        }

        // In a foreign currency the lines keep the invoice's amounts and the balances move in local
        // currency at the invoice's rate.
        [Fact]
        public void ForeignCurrency_BalancesMoveAtTheRate()
        {
            NewInvoice(1, 411001, 701001, form =>
            {
                ((ComboBox)Find(form, "cbxCurr")).SelectedValue = 2;
                FillAndSave(form, 0, ("A1", 1));
            });
            Assert.Equal(15000d, Scalar("SELECT Balance FROM accounts WHERE AID = 411001"));
            Assert.Equal("411001:10:0:1500,701001:0:10:1500", Scalar("SELECT GROUP_CONCAT(AID, ':', Debit, ':', Credit, ':', CurrRate ORDER BY AID) FROM saccount WHERE CurrID = 2"));
        }

        // A purchase of an item that has no cost yet takes the typed price as the line's cost.
        [Fact]
        public void Purchase_OfAnItemWithoutCost_KeepsTheTypedPriceAsCost()
        {
            Scalar("UPDATE stocks SET Cost_Price = 0 WHERE Item = 'A2'");
            NewInvoice(3, 401001, 601001, form =>
            {
                Add(form, "A2").Cells["unitPriceDataGridViewTextBoxColumn"].Value = 8d;
                FillAndSave(form, 0, ("A2", 2));
            });
            Assert.Equal("16|8|8", Scalar("SELECT CONCAT_WS('|', i.Total, i.CostLC, s.Cost_Price) FROM items i JOIN stocks s ON s.Item = i.Item"));
        }

        // Importing an earlier invoice's lines copies them; the earlier invoice keeps its own.
        [Fact]
        public void ImportFromInvoice_CopiesTheLinesAndLeavesTheSourceWhole()
        {
            foreach (var import in new[] { false, true })
                NewInvoice(1, 411001, 701001, form =>
                {
                    if (import)
                        Run(Find(form, "btnOptions").ContextMenuStrip.Items["tlImportFromInvoice"].PerformClick,
                            picker => ((Button)Find(picker, "btnChoose")).PerformClick());
                    FillAndSave(form, 0, import ? new (string, double)[0] : new[] { ("A1", 2d) });
                });
            Assert.Equal("1000001:A1:2,1000002:A1:2", Scalar("SELECT GROUP_CONCAT(TranxNb, ':', Item, ':', Qty ORDER BY TranxNb) FROM items"));
            Assert.Equal(46d, Scalar("SELECT Qty FROM stocks WHERE Item = 'A1'"));
        }

        // Part of a name typed in the item box opens the picker filtered on it; the pick goes on the line.
        [Fact]
        public void ItemBox_PartOfAName_OpensThePickerFilteredOnIt()
        {
            List<string> texts = null, shown = null;
            NewInvoice(3, 401001, 601001, form =>
            {
                var strip = (ToolStrip)Find(form, "bindingNavigator1");
                strip.Items["bdgItem"].Text = "nk";
                texts = Run(strip.Items["bdgFind"].PerformClick, picker =>
                {
                    shown = Find<GridGroupingControl>(picker, "grid").Table.Records.Select(r => ((view_stock)r.GetData()).Item).ToList();
                    ((Button)Find(picker, "btnChoose")).PerformClick();
                });
                texts.AddRange(FillAndSave(form, 0));
            });
            Assert.Equal(new[] { "Done successfully." }, texts);
            Assert.Equal(new[] { "A2" }, shown);
            Assert.Equal("A2", Scalar("SELECT GROUP_CONCAT(Item) FROM items"));
        }

        // Orders never take stock: saved, edited and saved again, the quantity stays.
        [Fact]
        public void Order_EditedAndSavedAgain_LeavesStockAlone()
        {
            NewInvoice(13, 401001, 601001, form => FillAndSave(form, 0, ("A1", 6)));
            Run(() => new FrmManageInvoice(State.Update, 13, 401001, 601001, (string)Scalar("SELECT TranxNb FROM invoices")).ShowDialog(), form =>
            {
                ((DataGridView)Find(form, "dataGridView1")).Rows[0].Cells["qtyDataGridViewTextBoxColumn"].Value = 4d;
                Run(((Button)Find(form, "btnSave")).PerformClick);
                form.Close();
            });
            Assert.Equal(4d, Scalar("SELECT Qty FROM items"));
            Assert.Equal(50d, Scalar("SELECT Qty FROM stocks WHERE Item = 'A1'"));
        }

        // The trial: from the 20th journal on, new documents are refused; deletes ask for activation.
        [Fact]
        public void Trial_RefusesThe21stJournalAndAsksActivationToDelete()
        {
            NewInvoice(1, 411001, 701001, form => FillAndSave(form, 0, ("A1", 1)));
            void AddJournal(int i) => Scalar($"INSERT INTO journals (TranxNb, TranxID, Date, DueDate, CurrID, AID, AAID, UID) VALUES ('J{i}', 26, NOW(), NOW(), 1, 530001, 101001, 1)");
            for (var i = 2; i <= 19; i++) AddJournal(i);
            // Clients > Sales Invoice: the 20th journal may still be made, then the menu refuses.
            var main = new FrmMain();
            var opened = new List<string>();
            Action salesInvoice = () => main.mnuC_SalesInvoice_Click(null, EventArgs.Empty);
            Assert.Empty(Run(salesInvoice, form => { opened.Add(form.GetType().Name); form.Close(); }));
            AddJournal(20);
            Assert.Equal(new[] { "The trial limit of transactions has been reached.\r\nPlease activate the product to continue." },
                Run(salesInvoice, form => { opened.Add(form.GetType().Name); form.Close(); }));
            Assert.Equal(new[] { "FrmChooseAccount" }, opened);

            var list = new UcInvoice(State.View);
            var host = new Form();
            host.Controls.Add(list);
            host.Show();
            var grid = (GridGroupingControl)list.Controls.Find("gridGroupingControl1", true).Single();
            Assert.Equal(new[] { "Please activate the product to continue." }, Run(grid.ContextMenuStrip.Items["tlDelete"].PerformClick));
            host.Close();
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM invoices"));
        }
    }
}
