/*
 * Opens the older report forms on a seeded database and compares what they show with figures
 * traced from the seed. The constructor builds on ReportsTests.Seed, adds the therapist, the
 * service item, Client B's profile, the service sale and the order, then sets the two .frx report
 * paths. xUnit constructs the class for each test, so this seeding runs before every test. Grids
 * and boxes are read through Field. FastReport previews are read by Preview, whose timer scrapes
 * the preview window and closes it together with any message boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Reports;
using DalnoTec.Tools;
using Xunit;
using static DalnoTec.Tests.TestDb;

namespace DalnoTec.Tests
{
    /// <summary>
    /// The reports of the first commit, opened as the Reports menu opens them, on the data of
    /// ReportsTests (sales 1000001 of 20 to Client A on 2 May and 1000002 of 30 to Client B on 10 May,
    /// purchase 1000003 of 20 on 20 April, receipt 1000004 of 15 from Client A on 15 May, payment
    /// 1000005 of 12 to the supplier on 20 May) plus a service sale 1000006 of 40 to Client B by
    /// therapist Dr Sam on 25 May (Client B's referral: Web), a sales order 1000007 of 100 to Client A
    /// on 26 May, and the supplier's link to its category weighted 50%.
    /// </summary>
    [Collection("Database")]
    public class ExistingReportsTests
    {
        private const string Db = "dalnotec_test_oldreports";
        /// <summary>
        /// 25 May 2024 is the service sale's date; the sales order is dated the day after.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 5, 25);

        public ExistingReportsTests()
        {
            ReportsTests.Seed(Db);
            using (var ctx = new Entities())
            {
                // Type 409 account that the service sale names as its therapist through Doctor_ID.
                ctx.accounts.Add(new account { AID = 409001, TID = 409, Name = "Dr Sam", Active = 1 });
                ctx.stocks.Add(new stock { Item = "S1", Description = "Session", Category_ID = 1, IsService = 1, Sale_Price = 40 });
                // Client B's (411002) profile carries the referral "Web" that the referral report
                // filters on.
                ctx.profiles.Add(new profile { AID = 411002, StartDate = Day, DOB = Day, Referral = "Web" });
                var service = ReportsTests.Invoice("1000006", 1, Day, 411002, 701001, "S1", 1, 40);
                service.invoice.Doctor_ID = 409001;
                ctx.journals.Add(service);
                // Type 12, the sales order of 10 A1 at 10 to Client A. The balance tests expect
                // its 100 to be left out of every balance.
                ctx.journals.Add(ReportsTests.Invoice("1000007", 12, Day.AddDays(1), 411001, 701001, "A1", 10, 10));
                // The 50% weight halves what the supplier's category counts of its payment: 12
                // paid gives the 6 asserted in ProfitByCategory.
                ctx.account_category.Single(s => s.AccountId == 401001).Percentage = 50;
                ctx.SaveChanges();
                // The invoice editor keeps the item's cost price on each sold line.
                foreach (var i in ctx.items.Where(s => s.TranxID == 1).ToList()) i.CostLC = ctx.stocks.Single(s => s.Item == i.Item1).Cost_Price;
                // The first save must store the items before the query above can read them back
                // from the database, hence two saves.
                ctx.SaveChanges();
            }
            // Both report paths point at the frx folder in the test output directory.
            var frx = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "frx");
            MyInformation.ReportPathTrialBalance = Path.Combine(frx, "TrialBalance.frx");
            MyInformation.ReportPathSalesBy = Path.Combine(frx, "Sales.frx");
        }

        private static void Dates(Form form, DateTime from, DateTime to)
        {
            Field<DateTimePicker>(form, "dteFrom").Value = from;
            Field<DateTimePicker>(form, "dteTo").Value = to;
        }

        /// <summary>
        /// A DataRow is read by column and any other row by reflected property; the values are
        /// joined by spaces, so AID 401001, Debit 12, Credit 0 gives "401001 12 0".
        /// </summary>
        private static string Row(object row, params string[] fields) =>
            string.Join(" ", fields.Select(f => row is DataRow r ? r[f] : row.GetType().GetProperty(f).GetValue(row)));

        // Clicks the button; the FastReport preview it opens is read (header lines, then each tab's
        // rows as the given fields) and closed. Message boxes shown meanwhile are closed too.
        private static List<string> Preview(Button button, params string[] fields)
        {
            var shown = new List<string>();
            // The timer starts before the click because PerformClick blocks in the modal preview
            // until a tick closes it. Each tick reads every preview or message box then open.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "PreviewForm" || f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        if (f.GetType().Name == "PreviewForm")
                        {
                            // The text box holds the visible pages' filled texts; these are the
                            // header lines searched with Contains.
                            shown.AddRange(f.Controls.OfType<TextBox>().Single().Lines);
                            foreach (TabPage p in f.Controls.OfType<TabControl>().Single().TabPages)
                                shown.AddRange(new[] { p.Text }.Concat(((IList)p.Controls.OfType<DataGridView>().Single().DataSource).Cast<object>().Select(r => Row(r, fields))));
                        }
                        else shown.Add(Field<string>(f, "msgbox_text"));
                        f.Close();
                    }
                };
                timer.Start();
                button.PerformClick();
            }
            return shown;
        }

        [Fact]
        public void TrialBalanceListsEachAccountsMovesInTheRangeAndItsBalanceBefore()
        {
            using (var form = new RptTrialBalance())
            {
                form.Show();
                Dates(form, new DateTime(2024, 5, 5), new DateTime(2024, 5, 31));
                Field<RadioButton>(form, "radNumber").Checked = true;
                var shown = Preview(Field<Button>(form, "btnEn"), "AID", "Debit", "Credit", "Balance", "OldBalance");
                // Balance is the range's debit less credit, and OldBalance is what stood before 5
                // May. Client A had 20 from the 2 May sale, then received 15, giving "0 15 -15
                // 20". Client B's 30 and 40 make 70, and the 26 May order adds nothing.
                Assert.Equal(new[] { "MySaccounts (5)", "401001 12 0 12 -20", "411001 0 15 -15 20", "411002 70 0 70 0", "530001 15 12 3 0", "701001 0 70 -70 -20" },
                    shown.SkipWhile(l => !l.StartsWith("MySaccounts")));
                // ToShortDateString gives 05/05/2024 in both day-first and month-first cultures,
                // so this line holds in either.
                Assert.Contains("From date: 05/05/2024", shown);

                // By type (customers), only the debit balances, on the Arabic page.
                Field<RadioButton>(form, "radType").Checked = true;
                Field<ComboBox>(form, "cbxType").SelectedValue = 411;
                Field<RadioButton>(form, "radPosBalance").Checked = true;
                // With positive balances only, 411001 (net -15 in the range) drops and 411002 (70)
                // stays.
                shown = Preview(Field<Button>(form, "btnAr"), "AID", "Balance");
                Assert.Equal(new[] { "MySaccounts (1)", "411002 70" }, shown.SkipWhile(l => !l.StartsWith("MySaccounts")));
                // The Arabic header names the type's account range, 4110000 to 4119999, and the
                // currency LBP.
                Assert.Contains("الحسابات من 4110000 إلى 4119999 - المبالغ بـ LBP", shown);
            }
        }

        [Fact]
        public void BalanceSheetSumsAssetsLiabilitiesAndTheCurrentResultLeavingOrdersOut()
        {
            using (var form = new RptBalanceSheet())
            {
                form.Show();
                Dates(form, new DateTime(2024, 4, 1), new DateTime(2024, 5, 31));
                Field<Button>(form, "btnSearch").PerformClick();
                string Grid(string name) => string.Join(", ", ((IEnumerable)Field<DataGridView>(form, name).DataSource).Cast<object>().Select(r => Row(r, "Id", "Name", "Amount1")));
                // Customers: Client A 20 - 15 = 5 plus Client B 70 gives 75. Cash is 15 - 12 = 3.
                // The supplier is -20 + 12 = -8. The result is sales -90 plus the 20 purchase,
                // -70. Without leaving the order out, customers would show 175.
                Assert.Equal("411 Customer 75, 530 Cash 3", Grid("gridAssets"));
                Assert.Equal("401 Supplier -8", Grid("gridLiabilities"));
                Assert.Equal("678 Current Result -70", Grid("gridEquity"));
                Assert.Equal("Total Assets: 78.00 LBP", Field<Label>(form, "lblTotalAssets").Text);
                Assert.Equal("Total Liabilities & Equity: -78.00 LBP", Field<Label>(form, "lblTotalLiabilitiesAndEquity").Text);

                // 1 to 12 May holds only the first two sales.
                Dates(form, new DateTime(2024, 5, 1), new DateTime(2024, 5, 12));
                Field<Button>(form, "btnSearch").PerformClick();
                Assert.Equal("411 Customer 50", Grid("gridAssets"));
                // -50 is the two sales' credits alone, since the April purchase falls outside the
                // range.
                Assert.Equal("678 Current Result -50", Grid("gridEquity"));
            }
        }

        [Fact]
        public void SalesProfitGivesEachItemsCostSalesAndMargin()
        {
            using (var form = new RptSalesProfit())
            {
                form.Show();
                Dates(form, new DateTime(2024, 4, 1), new DateTime(2024, 5, 31));
                Field<Button>(form, "btnSearch").PerformClick();
                // Each row reads item, qty, average cost, average price, total cost, total sales,
                // profit and percent. For A1: 2 sold at 10 with cost 4 gives cost 8, sales 20,
                // profit 12, and 12 / 20 = 60%. S1 has no cost, so its 40 is all profit (100%).
                Assert.Equal(new[] { "A1 2 4 10 8 20 12 60", "A2 1 15 30 15 30 15 50", "S1 1 0 40 0 40 40 100" },
                    Field<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => Row(r.DataBoundItem is DataRowView v ? v.Row : r.DataBoundItem,
                        "Item", "Qty", "AvgCost", "AvgPrice", "TotalCost", "TotalSales", "Profit", "ProfitPercentage")));
                // Profit is 12 + 15 + 40 = 67; sales are 20 + 30 + 40 = 90.
                Assert.Equal(67m, Field<Syncfusion.Windows.Forms.Tools.CurrencyEdit>(form, "txtProfit").DecimalValue);
                Assert.Equal(90m, Field<Syncfusion.Windows.Forms.Tools.CurrencyEdit>(form, "txtTotal").DecimalValue);
            }
        }

        [Fact]
        public void ProfitByCategoryTakesTheCategorysSalesAndItsWeightedPayments()
        {
            using (var form = new RptProfitByCategory())
            {
                form.Show();
                Dates(form, new DateTime(2024, 4, 1), new DateTime(2024, 5, 31));
                string Search(string category)
                {
                    Field<ComboBox>(form, "cbxCategory").Text = category;
                    Field<Button>(form, "btnSearch").PerformClick();
                    return $"{Field<TextBox>(form, "txtSales1").Text} {Field<TextBox>(form, "txtCosts1").Text} {Field<TextBox>(form, "txtTotal1").Text}";
                }
                Assert.StartsWith("20 ", Search("Clients"));
                // Suppliers have no sales, and the 12 paid, weighted 50%, gives costs of 6 and a
                // total of -6.
                Assert.Equal("0 6 -6", Search("Suppliers"));
            }
        }

        [Fact]
        public void ProfitAndLossSumsTheAccountGroupsLeavingOrdersOut()
        {
            using (var form = new RptProfit())
            {
                form.Show();
                Field<Button>(form, "btnSearch").PerformClick();
                double V(string box) => Field<Syncfusion.Windows.Forms.Tools.DoubleTextBox>(form, box).DoubleValue;
                // Coming is customers 75 plus cash 3, that is 78, and profit is 78 less the
                // supplier's 8, that is 70.
                Assert.Equal(new[] { 75d, 8, 3, 78, 70 }, new[] { "txtCustomer", "txtSupplier", "txtCash", "txtComing", "txtProfit" }.Select(V));
                // Sales of 90 less purchases of 20 give 70, matching the balance-side profit.
                Assert.Equal(new[] { 90d, 20, 70, 70 }, new[] { "txtSales", "txtPurchase", "txtSalesPurchaseTotals", "txtNetProfit" }.Select(V));
            }
        }

        [Fact]
        public void SalesByTherapistAndByReferralPreviewTheServiceSales()
        {
            using (var form = new RptSalesBy())
            {
                form.Show();
                Field<RadioButton>(form, "radTherapist").Checked = true;
                // Only 1000006 has a therapist, so there is a single row: Dr Sam, S1, one visit,
                // 40.
                Assert.Equal(new[] { "MyTherapist (1)", "Dr Sam S1 1 40" },
                    Preview(Field<Button>(form, "btnPrint"), "Therapist", "Item", "Visit", "Amount").SkipWhile(l => !l.StartsWith("MyTherapist")));

                // Client A has no referral.
                Field<RadioButton>(form, "radReferral").Checked = true;
                Field<CheckBox>(form, "chkReferral").Checked = true;
                Field<TextBox>(form, "txtReferral").Text = "Web";
                // Only Client B's profile carries "Web", so one account is listed.
                Assert.Equal(new[] { "MyAccounts (1)", "Client B Web" },
                    Preview(Field<Button>(form, "btnPrint"), "Name", "Referral").SkipWhile(l => !l.StartsWith("MyAccounts")));
            }
        }
            [Fact]
        public void AccountCardListsTheLedgerWithRunningBalancesAndTheMonthlyPivot()
        {
            List<view_accounts> accounts;
            // Descending AID puts 411002 first and 401001 second, the order that MoveNext and
            // MovePrevious walk below.
            using (var ctx = new Entities()) accounts = ctx.view_accounts.Where(s => s.AID == 411002 || s.AID == 401001).OrderByDescending(s => s.AID).ToList();
            var source = new BindingSource { DataSource = accounts };
            using (var form = new Others.FrmDetailsAccount(source))
            {
                form.Show();
                string Ledger() => string.Join(", ", Field<Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl>(form, "gridTranx").Table.Records.Cast<Syncfusion.Grouping.Record>()
                    .Select(r => $"{((view_saccounts)r.GetData()).TranxNb} {r.GetValue("myBalance")}"));
                // The pivot is read through the DataGridView it holds, one "|"-joined line per
                // row.
                string Pivot() => string.Join(", ", ((DataTable)Field<Control>(form, "pivotGridControl1").Controls.OfType<DataGridView>().Single().DataSource).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
                string Items(string list) => string.Join(", ", ((IEnumerable<view_items>)Field<BindingSource>(form, list).DataSource).Select(s => s.Item));
                Assert.Equal("1000002 30, 1000006 70", Ledger());
                Assert.Equal("Sales|70|70, Total|70|70", Pivot());
                // The two item lists split Client B's lines: S1 from the service sale in one and
                // A2 from the goods sale in the other.
                Assert.Equal("S1", Items("viewitemsBindingSource1"));
                Assert.Equal("A2", Items("viewitemsBindingSource"));

                // The navigator's next account, the supplier.
                source.MoveNext();
                Assert.Equal("1000003 -20, 1000005 -8", Ledger());
                // Columns are April, May and the total: the purchase is -20 in April, the payment
                // 12 in May, and the total comes to -8.
                Assert.Equal("Pay|0|12|12, Purchase|-20|0|-20, Total|-20|12|-8", Pivot());

                // Back to the client after its service sale was edited elsewhere: the card shows the new amount.
                Scalar("UPDATE saccount SET Debit = 50 WHERE TranxNb = '1000006' AND AID = 411002");
                source.MovePrevious();
                Assert.Equal("1000002 30, 1000006 80", Ledger());
            }
        }
}
}
