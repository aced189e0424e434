/*
 * Builds a sales-and-purchases pivot report. Lines reads the invoice item lines of sales,
 * purchases and their returns in the date range, converts each to the local currency and makes
 * returns negative, giving flat PivotLine records. Search rebuilds the pivot layout on every run,
 * binds those records and shows the sales and purchase totals. The constructor hides the inherited
 * grid and puts the pivot control in its place, and Export passes the pivot itself to the Excel
 * export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Properties;
using DalnoTec.Reports;
using DalnoTec.Tools;
using Syncfusion.PivotAnalysis.Base;
using Syncfusion.Windows.Forms.PivotAnalysis;

namespace DalnoTec.Pivots
{
    /// <summary>One invoice line as the pivot reads it, in the local currency.</summary>
    public class PivotLine
    {
        /// <summary>
        /// Search maps pivot fields to these properties through nameof, so a rename carries over to
        /// the field mappings.
        /// </summary>
        public string Type { get; set; }
        public string Item { get; set; }
        public string Account { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public double Amount { get; set; }
    }

    /// <summary>
    /// Sales and purchases of the date range in a pivot: rows type then item or account (the
    /// filter list), columns year and month, cells the summed line totals.
    /// </summary>
    public class PivotSalesPurchases : RptBase
    {
        private PivotGridControl pivotGridControl1;

        public PivotSalesPurchases()
        {
            Name = nameof(PivotSalesPurchases);
            Text = "Sales and Purchases";
            lblFilter.Text = "Rows";
            lblFilter.Visible = cbxFilter.Visible = true;
            cbxFilter.Items.AddRange(new object[] { "Items", "Accounts" });
            cbxFilter.SelectedIndex = 0;
            // The inherited grid is hidden, and the pivot is brought to the front so that its fill
            // docking covers the report area.
            grid.Visible = false;
            pivotGridControl1 = new PivotGridControl { Dock = DockStyle.Fill, Name = "pivotGridControl1" };
            Controls.Add(pivotGridControl1);
            pivotGridControl1.BringToFront();
            pivotGridControl1.PivotStyle();
        }

        protected override void Search()
        {
            using (var ctx = new Entities())
            {
                var lines = Lines(ctx, From, To);
                // Search can run more than once, so the old layout is cleared first; otherwise
                // each search would add the same fields again.
                pivotGridControl1.PivotRows.Clear();
                pivotGridControl1.PivotColumns.Clear();
                pivotGridControl1.PivotCalculations.Clear();
                pivotGridControl1.PivotRows.Add(new PivotItem { FieldMappingName = nameof(PivotLine.Type), TotalHeader = Resources.msg_Type });
                // Index 1 is "Accounts"; any other index, including the default 0 ("Items"),
                // groups the rows by item.
                pivotGridControl1.PivotRows.Add(cbxFilter.SelectedIndex == 1
                    ? new PivotItem { FieldMappingName = nameof(PivotLine.Account), TotalHeader = "Account" }
                    : new PivotItem { FieldMappingName = nameof(PivotLine.Item), TotalHeader = "Item" });
                pivotGridControl1.PivotColumns.Add(new PivotItem { FieldMappingName = nameof(PivotLine.Year), TotalHeader = Resources.msg_Year });
                pivotGridControl1.PivotColumns.Add(new PivotItem { FieldMappingName = nameof(PivotLine.Month), TotalHeader = Resources.msg_Month });
                // The format follows the currency decimal setting; for example, 2 gives "N2".
                pivotGridControl1.PivotCalculations.Add(new PivotComputationInfo
                {
                    FieldName = nameof(PivotLine.Amount), Format = $"N{MyInformation.SettingsOptions.CurrencyDecimalDigit}", SummaryType = SummaryType.DoubleTotalSum
                });
                pivotGridControl1.ItemSource = lines;
                // These labels must match the Type strings that Lines writes, or a total comes out
                // as zero.
                ShowTotals(("Sales", lines.Where(s => s.Type == "Sales").Sum(s => s.Amount)), ("Purchases", lines.Where(s => s.Type == "Purchases").Sum(s => s.Amount)));
            }
        }

        protected override void Export()
        {
            MyFunctions.ExportPivotToExcel(pivotGridControl1);
        }

        /// <summary>
        /// The item lines of sales (1) and purchases (3) dated from..to (whole days), their returns
        /// (2, 4) counted negative, at each line's rate. Example: a sale line of 20 and a return
        /// line of 5 give Sales 15.
        /// </summary>
        public static List<PivotLine> Lines(Entities ctx, DateTime from, DateTime to)
        {
            // The end is midnight after the to-date, so lines timed late on the last day still
            // pass the Date < end test.
            var end = to.Date.AddDays(1);
            return ctx.view_items.Where(s => s.Date >= from && s.Date < end && s.TranxID >= 1 && s.TranxID <= 4).ToList()
                .Select(s => new PivotLine
                {
                    Type = s.TranxID <= 2 ? "Sales" : "Purchases", Item = s.Item, Account = s.Account, Year = s.Date.Year, Month = s.Date.Month,
                    Amount = s.Total * s.CurrRate * (s.TranxID == 2 || s.TranxID == 4 ? -1 : 1)
                }).ToList();
        }
    }
}
