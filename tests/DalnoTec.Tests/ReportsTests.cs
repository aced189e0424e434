/*
 * Seed fills the database through Entities with a department Shop, three accounts, two of them
 * categorised, two stock items and five journals. Invoice and Voucher build each journal with its
 * invoice or voucher and two ledger lines of equal debit and credit. Seed also stores one saved
 * report and writes its .frx file to the temp folder. Search opens a report form, sets the date
 * range and an optional filter, clicks Search and returns the grid's bound rows with the totals
 * label, disposing the form afterwards. Each test compares the rows, joined into strings, and the
 * totals text with figures worked out from the seeded amounts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Pivots;
using DalnoTec.Reports;
using DalnoTec.Tools;
using Xunit;
using static DalnoTec.Tests.TestDb;

namespace DalnoTec.Tests
{
    /// <summary>
    /// The reports of the Reports menu, opened and searched as a user does, on a database holding
    /// two sales (20 and 30), one purchase (20), a receipt of 15 for the first sale and a payment
    /// of 12 to the supplier.
    /// </summary>
    [Collection("Database")]
    public class ReportsTests
    {
        private const string Db = "dalnotec_test_reports";
        /// <summary>
        /// Base date of the seed; the journals fall on April 20, May 2, May 10, May 15 and May 20,
        /// all inside the April to May search range.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 5, 2);

        /// <summary>
        /// Each test gets a newly seeded database.
        /// </summary>
        public ReportsTests() => Seed(Db);

        // Also the data of ExistingReportsTests.
        internal static void Seed(string db)
        {
            TestDb.Create(db);
            using (var ctx = new Entities())
            {
                // Saved at once so that shop.ID holds the key generated for the department, which
                // the payment voucher uses.
                var shop = ctx.departments.Add(new department { Name = "Shop" });
                ctx.SaveChanges();
                ctx.accounts.Add(new account { AID = 411001, TID = 411, Name = "Client A", Active = 1 });
                ctx.accounts.Add(new account { AID = 411002, TID = 411, Name = "Client B", Active = 1 });
                ctx.accounts.Add(new account { AID = 401001, TID = 401, Name = "Supplier", Active = 1 });
                ctx.account_category.Add(new account_category { AccountId = 411001, category = new category { Name = "Clients", Type = 1 } });
                ctx.account_category.Add(new account_category { AccountId = 401001, category = new category { Name = "Suppliers", Type = 1 } });
                // Quantities 3 and 4 at costs 4 and 15 and prices 10 and 30 give the stock totals:
                // quantity 7, cost 3*4+4*15=72, sale 3*10+4*30=150.
                ctx.stocks.Add(new stock { Item = "A1", Description = "Item A", Category_ID = 1, Qty = 3, Cost_Price = 4, Sale_Price = 10 });
                ctx.stocks.Add(new stock { Item = "A2", Description = "Item B", Category_ID = 1, Qty = 4, Cost_Price = 15, Sale_Price = 30 });
                // Sale 1000001 is 2 of A1 at 10 = 20 to Client A, sale 1000002 is 1 of A2 at 30 to
                // Client B, and purchase 1000003 is 5 of A1 at 4 = 20 from the supplier.
                ctx.journals.Add(Invoice("1000001", 1, Day, 411001, 701001, "A1", 2, 10));
                ctx.journals.Add(Invoice("1000002", 1, Day.AddDays(8), 411002, 701001, "A2", 1, 30));
                ctx.journals.Add(Invoice("1000003", 3, Day.AddDays(-12), 401001, 601001, "A1", 5, 4));
                // A receipt of 15 naming invoice 1000001 in department 1, and a payment of 12
                // naming no invoice in Shop.
                ctx.journals.Add(Voucher("1000004", 22, Day.AddDays(13), 411001, 15, "1000001", 1));
                ctx.journals.Add(Voucher("1000005", 20, Day.AddDays(18), 401001, 12, "", shop.ID));
                // The saved report points at the temp file written below, which holds a single
                // empty page.
                ctx.reports.Add(new report { Name = "Mine", Path = Path.Combine(Path.GetTempPath(), "ReportsTests.frx") });
                ctx.SaveChanges();
            }
            File.WriteAllText(Path.Combine(Path.GetTempPath(), "ReportsTests.frx"), "<Report><ReportPage Name=\"Page1\" /></Report>");
        }

        /// <summary>
        /// One ledger line; currency, contact and the rates are set to 1, and the due date equals
        /// the date.
        /// </summary>
        private static saccount Line(int tranxId, int aid, double debit, double credit, DateTime date, int dept) =>
            new saccount { TranxID = tranxId, AID = aid, Debit = debit, Credit = credit, Date = date, DueDate = date, CurrID = 1, CurrRate = 1, CurrRate2 = 1, Dept_ID = dept, Contact_ID = 1 };

        // A sale (1) or sales order (12) debits the client and credits sales; a purchase (3) debits purchases, credits the supplier.
        internal static journal Invoice(string nb, int tranxId, DateTime date, int aid, int aaid, string code, double qty, double price)
        {
            // Sales and sales orders move stock out through CrQty; any other type moves it in
            // through DrQty.
            var sale = tranxId == 1 || tranxId == 12;
            var j = new journal { TranxNb = nb, TranxID = tranxId, Date = date, DueDate = date, Amount = qty * price, CurrID = 1, CurrRate = 1, CurrRate2 = 1, AID = aid, AAID = aaid, UID = 1 };
            j.invoice = new invoice { TranxID = tranxId, Date = date, DueDate = date, AID = aid, AAID = aaid, CurrID = 1, CurrRate = 1, CurrRate2 = 1, Total = qty * price, UID = 1, Dept_ID = 1, Contact_ID = 1, Closed = 1 };
            j.invoice.items.Add(new item { TranxNb = nb, TranxID = tranxId, Date = date, Item1 = code, Qty = qty, CurrID = 1, CurrRate = 1, UnitPrice = price, Total = qty * price, CrQty = sale ? qty : 0, DrQty = sale ? 0 : qty, AID = aid, UID = 1, Dept_ID = 1, Contact_ID = 1 });
            // The debit goes to the client on a sale and to aaid on a purchase, and the credit to
            // the other, both for qty*price, e.g. 5*4=20 for 1000003.
            j.saccounts.Add(Line(tranxId, sale ? aid : aaid, qty * price, 0, date, 1));
            j.saccounts.Add(Line(tranxId, sale ? aaid : aid, 0, qty * price, date, 1));
            return j;
        }

        // A receipt (22) debits the cash and credits the account; a payment (20) the other way round.
        private static journal Voucher(string nb, int tranxId, DateTime date, int aid, double amount, string invoiceNb, int dept)
        {
            var receipt = tranxId == 22;
            // The counter account of every voucher is 530001.
            var j = new journal { TranxNb = nb, TranxID = tranxId, Date = date, DueDate = date, Amount = amount, CurrID = 1, CurrRate = 1, CurrRate2 = 1, AID = aid, AAID = 530001, UID = 1 };
            j.voucher = new voucher { TranxID = tranxId, Date = date, DueDate = date, Amount = amount, AID = aid, AAID = 530001, CurrID = 1, CurrRate = 1, CurrRate2 = 1, UID = 1, Dept_ID = dept, Contact_ID = 1, InvoiceNb = invoiceNb };
            // Receipt 1000004 debits 530001 and credits 411001 by 15; payment 1000005 debits
            // 401001 and credits 530001 by 12.
            j.saccounts.Add(Line(tranxId, receipt ? 530001 : aid, amount, 0, date, dept));
            j.saccounts.Add(Line(tranxId, receipt ? aid : 530001, 0, amount, date, dept));
            return j;
        }

        // Shows the report, searches April-May 2024 (after picking filter entry `filter`), returns the grid's rows and the totals line.
        private static (List<T> Rows, string Totals) Search<T>(Form form, int filter = -1, Action<Form> more = null)
        {
            // The using disposes the form only after the rows and the totals have been read.
            using (form)
            {
                form.Show();
                Find<DateTimePicker>(form, "dteFrom").Value = new DateTime(2024, 4, 1);
                Find<DateTimePicker>(form, "dteTo").Value = new DateTime(2024, 5, 31);
                // A negative filter leaves the combo box at its default entry.
                if (filter >= 0) Find<ComboBox>(form, "cbxFilter").SelectedIndex = filter;
                Find<Button>(form, "btnSearch").PerformClick();
                // Rows are null when the grid's source is not an IEnumerable<T>; the pivot test
                // reads its data through more instead.
                var rows = (Find<DataGridView>(form, "grid").DataSource as IEnumerable<T>)?.ToList();
                // more runs while the form is still open.
                more?.Invoke(form);
                return (rows, Find<Label>(form, "lblTotals").Text);
            }
        }

        [Fact]
        public void CashFlowByCategoryGroupsTheCashByTheCounterAccountsCategory()
        {
            var (rows, totals) = Search<CashFlowRow>(new RptCashFlowByCategory());
            // The receipt of 15 falls to Client A's category Clients and the payment of 12 to the
            // supplier's Suppliers, so the net is 15-12=3.
            Assert.Equal(new[] { "Clients 15 0", "Suppliers 0 12" }, rows.Select(s => $"{s.Group} {s.MoneyIn} {s.MoneyOut}"));
            Assert.Equal("In: 15.00   Out: 12.00   Net: 3.00", totals);
        }

        [Fact]
        public void CashFlowByDepartmentGroupsTheCashByDepartment()
        {
            var (rows, _) = Search<CashFlowRow>(new RptCashFlowByDepartment());
            // Grouped by the vouchers' departments: the receipt's department 1 shows as General
            // and the payment's as Shop.
            Assert.Equal(new[] { "General 15 0", "Shop 0 12" }, rows.Select(s => $"{s.Group} {s.MoneyIn} {s.MoneyOut}"));
        }

        [Fact]
        public void ItemsListsTheMovesOfTheChosenItemWithTotals()
        {
            // With filter entry 1 the rows are those of A1: 5 bought at 4 in 1000003 and 2 sold at
            // 10 in 1000001, leaving 3.
            var (rows, totals) = Search<ItemMove>(new RptItems(), 1);
            Assert.Equal(new[] { "Purchase 5 0 4", "Sales 0 2 10" }, rows.Select(s => $"{s.Type} {s.QtyIn} {s.QtyOut} {s.Price}"));
            Assert.Equal("In: 5.00   Out: 2.00   Balance: 3.00", totals);
        }

        [Fact]
        public void StockPricesListsPricesQuantitiesAndValues()
        {
            var (rows, totals) = Search<StockPrice>(new RptStockPrices());
            Assert.Equal(new[] { "A1 3 4 10", "A2 4 15 30" }, rows.Select(s => $"{s.Item} {s.Qty} {s.CostPrice} {s.SalePrice}"));
            Assert.Equal("Qty: 7.00   Cost: 72.00   Sale: 150.00", totals);
        }

        [Fact]
        public void UnpaidInvoicesSubtractTheVouchersThatPayThem()
        {
            var (rows, totals) = Search<UnpaidInvoice>(new RptUnpaidInvoices(0, 0));
            // The purchase of April 20 comes first. Of 1000001's 20, receipt 1000004 paid 15, and
            // the payment 1000005 names no invoice, so 1000003 stays unpaid: 20+20+30=70 and
            // 70-15=55.
            Assert.Equal(new[] { "1000003 20 0", "1000001 20 15", "1000002 30 0" }, rows.Select(s => $"{s.TranxNb} {s.Total} {s.Paid}"));
            Assert.Equal("Total: 70.00   Paid: 15.00   Remainder: 55.00", totals);
            // Called directly with 0 and 3 over a two-year range, Unpaid returns only the purchase
            // 1000003.
            using (var ctx = new Entities()) Assert.Equal(new[] { "1000003" }, RptUnpaidInvoices.Unpaid(ctx, 0, 3, Day.AddYears(-1), Day.AddYears(1)).Select(s => s.TranxNb));
        }

        [Fact]
        public void PivotSumsSalesAndPurchasesByMonth()
        {
            // Filled by the more callback, which reads the pivot's inner grid before Search
            // disposes the form.
            DataTable table = null;
            var (_, totals) = Search<object>(new PivotSalesPurchases(), 0,
                f => table = (DataTable)Find<Control>(f, "pivotGridControl1").Controls.OfType<DataGridView>().Single().DataSource);
            // The first three rows, joined with "|", hold 20 for the purchase of A1 and 20 and 30
            // for the sales of A1 and A2; the totals are sales 20+30=50 and purchases 20.
            Assert.Equal(new[] { "Purchases|A1|20|0|20", "Sales|A1|0|20|20", "Sales|A2|0|30|30" },
                table.Rows.Cast<DataRow>().Take(3).Select(r => string.Join("|", r.ItemArray)));
            Assert.Equal("Sales: 50.00   Purchases: 20.00", totals);
        }

        [Fact]
        public void MoreReportsShowsTheChosenReportWithTheRangesData()
        {
            var shown = new List<string>();
            // The report preview opens as a form of type PreviewForm. Every 100 ms while the
            // message loop runs, e.g. under a modal preview, the timer records the preview's tab
            // titles and closes it so the test can go on.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms first, since closing one changes
                    // Application.OpenForms.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "PreviewForm").ToList())
                    {
                        shown.AddRange(f.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text));
                        f.Close();
                    }
                };
                timer.Start();
                var (rows, _) = Search<report>(new FrmReports());
                Assert.Equal("Mine", rows.Single().Name);
            }
            // The tab titles carry the counts in the range: three invoices and two vouchers, all
            // between April 20 and May 20.
            Assert.Contains("MyInvoices (3)", shown);
            Assert.Contains("MyVouchers (2)", shown);
        }
    }
}
