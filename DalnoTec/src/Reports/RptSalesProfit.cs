/*
 * Builds a per-item sales profit report. On load and on each search, the form queries item
 * transactions, filters them by optional dates and a chosen category level, and groups them by
 * item and description. It then computes quantity, averages, totals and profit for each group. The
 * rows become a data table behind the binding source shared by the grid and navigator, and the
 * summary boxes get overall sums. The grid's filter and sort strings pass to that binding source,
 * while the category type combo refills the list combo that supplies the ID Search filters on.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Reports
{
    public partial class RptSalesProfit : Office2010Form
    {
        /// <summary>
        /// Rounding digits for averages and totals, read from settings in Load before the first
        /// Search; until then it is 0.
        /// </summary>
        private int _decimalDigits;

        public RptSalesProfit()
        {
            InitializeComponent();

            MyStyles.Office2010FormStyle(this, true, false, true);
            MyStyles.DataGridViewStyle(dataGridView1, false);
            MyStyles.ControlDecimalStyle(tableLayoutPanel2, MyInformation.LcCurrencyName);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            CodeTecFunctions.OpenInExcel(dataGridView1);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void RptSales_Load(object sender, EventArgs e)
        {
            // The order matters: indexes 1, 2 and 3 map to category Type 1–3 when the list is
            // loaded and to Category_ID, SubCat1_ID and SubCat2_ID in Search. Setting
            // SelectedIndex to 0 raises SelectedIndexChanged, which disables and clears cbxList.
            cbxCategoryType.Items.Add("All types");
            cbxCategoryType.Items.Add("Category");
            cbxCategoryType.Items.Add("Subcategory 1");
            cbxCategoryType.Items.Add("Subcategory 2");
            cbxCategoryType.SelectedIndex = 0;

            // SelectedValue then yields the category ID that Search compares against.
            cbxList.DisplayMember = "Name";
            cbxList.ValueMember = "ID";

            _decimalDigits = MyInformation.SettingsOptions.CurrencyDecimalDigit;

            Search();
        }

        private void Search()
        {
            try
            {
                using (var dc = new Entities())
                {
                    // With no selection or no data source, SelectedValue is null and id becomes 0;
                    // under "All types" the category filters are skipped anyway.
                    var id = CodeTecNumbers.GetIntegerNumber(cbxList.SelectedValue ?? 0, false);
                    // Each Where passes everything through when its condition is off, e.g. an
                    // unchecked dteFrom admits every date. Rows whose CrQty + DrQty is 0 are
                    // dropped, which keeps the divisions by that sum below away from zero.
                    var b = dc.view_items
                        .Where(s => !dteFrom.Checked || s.Date >= dteFrom.Value.Date)
                        .Where(s => !dteTo.Checked || s.Date <= dteTo.Value.Date)
                        .Where(s => s.TranxID == 1 || s.TranxID == 2)
                        .Where(s => cbxCategoryType.SelectedIndex != 1 || s.Category_ID == id)
                        .Where(s => cbxCategoryType.SelectedIndex != 2 || s.SubCat1_ID == id)
                        .Where(s => cbxCategoryType.SelectedIndex != 3 || s.SubCat2_ID == id)
                        .Where(s => s.CrQty + s.DrQty != 0);

                    // Qty nets CrQty - DrQty. The factor (CrQty - DrQty) / (CrQty + DrQty) is +1
                    // when only CrQty is set and -1 when only DrQty is set. For example, CostLC
                    // 10, Qty 3, CrQty 0, DrQty 3 adds -30 to TotalCost. Averages are plain
                    // per-row means, and Profit and ProfitPercentage are placeholders filled
                    // below.
                    var q = b.GroupBy(s => new { s.Item, s.Description })
                        .Select(g => new
                        {
                            g.Key.Item, g.Key.Description, Qty = g.Sum(s => s.CrQty - s.DrQty),
                            AvgCost = Math.Round(g.Average(s => s.CostLC), _decimalDigits),
                            AvgPrice = Math.Round(g.Average(s => s.UnitPrice), _decimalDigits),
                            TotalCost = Math.Round(g.ToList().Sum(s => s.CostLC * s.Qty * (s.CrQty - s.DrQty) / (s.CrQty + s.DrQty)), _decimalDigits),
                            TotalSales = Math.Round(g.ToList().Sum(s => s.Total * s.CurrRate * (s.CrQty - s.DrQty) / (s.CrQty + s.DrQty)), _decimalDigits),
                            Profit = 0d, ProfitPercentage = 0d
                        }).OrderBy(g => g.Item).ToList();

                    // Copies into MyProfit, whose property names the grid columns bind to.
                    var myList = q.Select(s => new MyProfit
                    {
                        Item = s.Item, Description = s.Description, Qty = s.Qty, AvgCost = s.AvgCost, AvgPrice = s.AvgPrice,
                        TotalCost = s.TotalCost, TotalSales = s.TotalSales, Profit = s.TotalSales - s.TotalCost
                    }).ToList();

                    // Percentage stays 0 when there are no sales; sales 200 and cost 150 give 25.
                    myList.ForEach(s =>
                    {
                        s.Profit = s.TotalSales - s.TotalCost;
                        if (s.TotalSales != 0) s.ProfitPercentage = (s.TotalSales - s.TotalCost) / s.TotalSales * 100;
                    });

                    // Totals add already rounded per-item values, so they can differ slightly from
                    // rounding the raw sums.
                    txtQty.DoubleValue = myList.Sum(s => s.Qty);
                    txtCost.DecimalValue = (decimal) myList.Sum(s => s.TotalCost);
                    txtTotal.DecimalValue = (decimal)myList.Sum(s => s.TotalSales);
                    txtProfit.DecimalValue = (decimal) myList.Sum(s => s.TotalSales - s.TotalCost);

                    // Decimal division by zero throws, so the percentage is only computed when
                    // there are sales, and is 0 otherwise.
                    txtPercentage.PercentValue = txtTotal.DecimalValue != 0 ? (double) (txtProfit.DecimalValue / txtTotal.DecimalValue * 100) : 0d;

                    // A DataTable is bound so the binding source can apply the string Filter and
                    // Sort that the grid raises.
                    var list = new MyHelpers.SortableBindingList<MyProfit>(myList);
                    myProfitBindingSource.DataSource = CodeTecFunctions.ToDataTable<MyProfit>(list);
                    // Column formats use the currency digit setting and are reapplied after each
                    // search.
                    dataGridView1.Columns[qtyDataGridViewTextBoxColumn.Index].DefaultCellStyle.Format = $"N{MyInformation.SettingsOptions.CurrencyDecimalDigit}";
                    dataGridView1.Columns[avgCostDataGridViewTextBoxColumn.Index].DefaultCellStyle.Format = $"N{MyInformation.SettingsOptions.CurrencyDecimalDigit}";
                    dataGridView1.Columns[avgPriceDataGridViewTextBoxColumn.Index].DefaultCellStyle.Format = $"N{MyInformation.SettingsOptions.CurrencyDecimalDigit}";
                    dataGridView1.Columns[totalCostDataGridViewTextBoxColumn.Index].DefaultCellStyle.Format = $"N{MyInformation.SettingsOptions.CurrencyDecimalDigit}";
                    dataGridView1.Columns[totalSalesDataGridViewTextBoxColumn.Index].DefaultCellStyle.Format = $"N{MyInformation.SettingsOptions.CurrencyDecimalDigit}";
                    dataGridView1.Columns[profitDataGridViewTextBoxColumn.Index].DefaultCellStyle.Format = $"N{MyInformation.SettingsOptions.CurrencyDecimalDigit}";
                    dataGridView1.Columns[profitPercentageDataGridViewTextBoxColumn.Index].DefaultCellStyle.Format = $"N{MyInformation.SettingsOptions.CurrencyDecimalDigit}";
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void dataGridView1_FilterStringChanged(object sender, EventArgs e)
        {
            // Filtering works only because the data source is a DataTable-backed view.
            myProfitBindingSource.Filter = dataGridView1.FilterString;
        }

        private void dataGridView1_SortStringChanged(object sender, EventArgs e)
        {
            myProfitBindingSource.Sort = dataGridView1.SortString;
        }

        private void CbxCategoryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // "All types" disables the list; the branch below also clears its data source.
                cbxList.Enabled = cbxCategoryType.SelectedIndex != 0;
                Cursor.Current = Cursors.WaitCursor;
                using (var dc = new Entities())
                {
                    var typeIndex = cbxCategoryType.SelectedIndex;
                    // ToList loads the categories before the context is disposed, since the combo
                    // reads them later.
                    if (typeIndex == 1) cbxList.DataSource = dc.categories.Where(s => s.Type == 1).ToList();
                    else if (typeIndex == 2) cbxList.DataSource = dc.categories.Where(s => s.Type == 2).ToList();
                    else if (typeIndex == 3) cbxList.DataSource = dc.categories.Where(s => s.Type == 3).ToList();
                    else cbxList.DataSource = null;
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Resets the cursor here too, so a failed query does not leave the wait cursor
                // showing.
                Cursor.Current = Cursors.Default;
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The footer takes the summary box texts, so it shows the last Search totals
                // rather than the grid's current filter, and is printed only on the last page.
                var printer = new DgvPrinter
                {
                    Title = "Sales profit",
                    SubTitleSpacing = 15,
                    SubTitle = $"Date: {DateTime.Now.Date:MM/dd/yyyy}",
                    SubTitleFormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip,
                    PorportionalColumns = false,
                    ColumnWidth = DgvPrinter.ColumnWidthSetting.DataWidth,
                    TableAlignment = DgvPrinter.Alignment.Center,
                    HeaderCellAlignment = StringAlignment.Near,
                    CellAlignment = StringAlignment.Center,
                    PageNumbers = true,
                    PageNumberInHeader = true,
                    PageNumberAlignment = StringAlignment.Far,
                    PageNumberPrint = DgvPrinter.PrintLocation.All,
                    PageNumberOnSeparateLine = true,
                    Footer = $"Total Sales: {txtTotal.Text}{Environment.NewLine}Total Profit: {txtProfit.Text}",
                    FooterFont = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold),
                    FooterAlignment = StringAlignment.Far,
                    ShowTotalPageNumber = true,
                    FooterPrint = DgvPrinter.PrintLocation.LastOnly
                };
                printer.printDocument.DefaultPageSettings.Landscape = true;
                printer.PrintDataGridView(dataGridView1);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
    }
}
