/*
 * Builds a balance-sheet report for a chosen date range and currency. The Load handler styles the
 * three grids and names the two currency radio buttons. Each Search click opens one data context
 * and selects account entries. It sorts them into asset, liability and equity sections by the
 * leading digits of each account type's id, nets each type's balance in two currencies and binds
 * the three lists to the grids. The checked radio button decides which amount column each grid
 * shows and which currency the four total labels use.
 */
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Tools;
using Syncfusion.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms;
using System.Windows.Forms;

namespace DalnoTec.Reports
{
    /// <summary>
    /// Between searches the form keeps only the grids' data sources and the total label texts, and
    /// each Search replaces both.
    /// </summary>
    public class RptBalanceSheet : Office2010Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView gridAssets;
        private DataGridView gridLiabilities;
        private DataGridView gridEquity;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblAssets;
        private Label lblLiabilities;
        private Label lblTotalLiabilities;
        private Label lblEquity;
        private Label lblTotalEquity;
        private Label lblTotalAssets;
        private Label lblTotalLiabilitiesAndEquity;
        private System.Windows.Forms.Button btnClose;
        private TableLayoutPanel tableLayoutPanel3;
        private DateTimePicker dteTo;
        private Label lblFromDate;
        private Label lbltoDate;
        private DateTimePicker dteFrom;
        private Button btnSearch;
        private RadioButton radCur2;
        private RadioButton radCur1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls are created, and the Load and Search handlers attached, before the shared form
        /// style is applied.
        /// </summary>
        public RptBalanceSheet()
        {
            InitializeComponent();

            MyStyles.Office2010FormStyle(this, false, false, true);
        }

        /// <summary>
        /// One row per account type. Its read-only properties become the grid columns Id, Name,
        /// Amount1 and Amount2.
        /// </summary>
        public class ResultAccount
        {
            public int Id { get; }
            public string Name { get; }
            /// <summary>
            /// Net of each entry's Debit − Credit, converted with that entry's CurrRate. Shown when
            /// the first currency radio is checked.
            /// </summary>
            public double Amount1 { get; }

            /// <summary>
            /// Each entry's Amount1 term divided by that entry's own CurrRate2, so entries at
            /// different rates convert separately. Shown when the second radio is checked.
            /// </summary>
            public double Amount2 { get; }

            /// <summary>
            /// Values are set only here, so rows cannot be edited through the grid after binding.
            /// </summary>
            public ResultAccount (int id, string name, double amount1, double amount2)
            {
                Id = id;
                Name = name;
                Amount1 = amount1;
                Amount2 = amount2;
            }
        }
        /// <summary>
        /// Runs once before the form is first shown, so the radio labels hold currency names before
        /// any Search can use them in the totals.
        /// </summary>
        void RptBalanceSheet_Load(object sender, EventArgs e)
        {
            MyStyles.DataGridViewStyle(gridAssets, false);
            MyStyles.DataGridViewStyle(gridLiabilities, false);
            MyStyles.DataGridViewStyle(gridEquity, false);
            // Currencies needs at least two entries, or indexing throws during Load.
            radCur1.Text = MyInformation.Currencies[0].Name;
            radCur2.Text = MyInformation.Currencies[1].Name;
        }

        /// <summary>
        /// Every click rebuilds all three sections and all totals from the database, and nothing
        /// from an earlier search is reused.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Any failure is shown and logged. Grids assigned before the failure keep their new
            // data.
            try
            {
                // The grids bind to in-memory lists, so every query must finish inside this block
                // before the context is disposed.
                using (Entities dbContext = new Entities())
                {
                    // Rows with TranxID 12 or 13, and rows dated outside From–To (both days
                    // included), are left out of every section, so the sections match each other.
                    var entries = dbContext.saccounts.Where(s => s.TranxID != 13 && s.TranxID != 12 && s.Date >= dteFrom.Value.Date && s.Date <= dteTo.Value.Date);
                    // Get Assets
                    List<type_acc> dbTypes = dbContext.type_acc.ToList();

                    // Each type row is tested once against all prefixes, so a type id matching two
                    // asset prefixes is still listed only once.
                    var assetsTypes = new List<int>();
                    // Type ids are matched by the leading digits of their decimal text, so "2"
                    // covers 2, 21 and 215. Ids starting 42 or 46 count as assets only under 428
                    // and 468, so other 42x and 46x types fall in no section.
                    dbTypes.Where(s => s.TID.ToString().StartsWith("2")
                                   || s.TID.ToString().StartsWith("3")
                                   || s.TID.ToString().StartsWith("5")
                                   || s.TID.ToString().StartsWith("41")
                                   || s.TID.ToString().StartsWith("428")
                                   || s.TID.ToString().StartsWith("468")
                                   || s.TID.ToString().StartsWith("47"))
                        .ForEach(s => 
                        {
                            assetsTypes.Add(s.TID);
                        });

                    // Rows are loaded before grouping, and grouping reads each row's account type.
                    // Amount1 is the sum of (Debit − Credit) × CurrRate, and Amount2 divides each
                    // term by CurrRate2. Example: debit 100, credit 40, CurrRate 1500 and
                    // CurrRate2 1500 give Amount1 90000 and Amount2 60.
                    var assets = entries.Where(s => assetsTypes.Contains(s.account.type_acc.TID)).ToList()
                        .GroupBy(s => new { s.account.type_acc.TID, s.account.type_acc.Name }).Select(s => new ResultAccount(
                            s.Key.TID,
                            s.Key.Name,
                            s.Sum(p => (p.Debit - p.Credit) * p.CurrRate),
                            s.Sum(p => ((p.Debit - p.Credit) * p.CurrRate) / p.CurrRate2)
                        )).OrderBy(s => s.Id).ToList();

                    // Binding a list lets the grid generate one column per public property of
                    // ResultAccount. The column lookups by nameof further down depend on those
                    // generated names.
                    gridAssets.DataSource = assets;
                    // Get Liabilities
                    var liablitiesTypes = new List<int>();
                    // These prefixes must not overlap the asset prefixes, or a type would be
                    // counted on both sides.
                    dbTypes.Where(s => s.TID.ToString().StartsWith("40")
                                   || s.TID.ToString().StartsWith("43")
                                   || s.TID.ToString().StartsWith("44")
                                   || s.TID.ToString().StartsWith("45")
                                   || s.TID.ToString().StartsWith("48")
                                   || s.TID.ToString().StartsWith("49")
                                   || s.TID.ToString().StartsWith("421")
                                   || s.TID.ToString().StartsWith("461")
                                   || s.TID.ToString().StartsWith("463")
                                   || s.TID.ToString().StartsWith("465"))
                        .ForEach(s => 
                        {
                            liablitiesTypes.Add(s.TID);
                        });
                    // Liabilities use the same Debit − Credit sign as assets, so credit balances
                    // show as negative amounts.
                    var liablities = entries.Where(s => liablitiesTypes.Contains(s.account.type_acc.TID)).ToList()
                        .GroupBy(s => new { s.account.type_acc.TID, s.account.type_acc.Name }).Select(s => new ResultAccount(
                            s.Key.TID,
                            s.Key.Name,
                            s.Sum(p => (p.Debit - p.Credit) * p.CurrRate),
                            s.Sum(p => ((p.Debit - p.Credit) * p.CurrRate) / p.CurrRate2)
                        )).OrderBy(s => s.Id).ToList();

                    gridLiabilities.DataSource = liablities;
                    // Get Equity
                    var equityTypes = new List<int>();
                    // Equity takes every type id starting with 1. No asset or liability prefix
                    // starts with 1, so no type falls into two sections here.
                    dbTypes.Where(s => s.TID.ToString().StartsWith("1"))
                        .ForEach(s =>
                        {
                            equityTypes.Add(s.TID);
                        });
                    // Same grouping and currency conversion as the other two sections. The list is
                    // sorted before the current-result row is appended.
                    var equity = entries.Where(s => equityTypes.Contains(s.account.type_acc.TID)).ToList()
                        .GroupBy(s => new { s.account.type_acc.TID, s.account.type_acc.Name }).Select(s => new ResultAccount(
                            s.Key.TID,
                            s.Key.Name,
                            s.Sum(p => (p.Debit - p.Credit) * p.CurrRate),
                            s.Sum(p => ((p.Debit - p.Credit) * p.CurrRate) / p.CurrRate2)
                        )).OrderBy(s => s.Id).ToList();

                    // This filters on the entry's AID rather than the account type's TID. It nets
                    // every entry starting with 6 or 7 into one figure, with the same exclusions
                    // as the sections.
                    var resultOperations = entries.Where(s => s.AID.ToString().StartsWith("6") || s.AID.ToString().StartsWith("7")).ToList();
                    // Example: one entry with debit 500, credit 0 and CurrRate 1, and another with
                    // debit 0, credit 800 and CurrRate 1, give sumCur1 −300.
                    double sumCur1 = resultOperations.Sum(s => (s.Debit - s.Credit) * s.CurrRate);
                    // If no entry matches, both sums are 0 and the current-result row is still
                    // added with zero amounts.
                    double sumCur2 = resultOperations.Sum(s => ((s.Debit - s.Credit) * s.CurrRate) / s.CurrRate2);


                    // The current-result row is added after sorting, so it always comes last in
                    // the equity grid and is included in the equity total.
                    equity.Add(new ResultAccount(678, "Current Result", sumCur1, sumCur2));
                    // Bound only after the extra row is appended, so the grid shows it.
                    gridEquity.DataSource = equity;

                    // Formats
                    if (gridAssets.Columns[nameof(ResultAccount.Amount1)] != null)
                    {
                        // Column visibility follows the radio buttons only when Search runs.
                        // Switching currency afterwards changes nothing until the next search.
                        gridAssets.Columns[nameof(ResultAccount.Amount1)].Visible = radCur1.Checked;
                        // Amount1 shows no decimals and Amount2 shows two, while the total labels
                        // below use the same precision for both.
                        gridAssets.Columns[nameof(ResultAccount.Amount1)].DefaultCellStyle.Format = "N0";
                    }

                    // Each column is looked up by name and skipped when absent, so formatting one
                    // grid cannot stop the totals from being written.
                    if (gridAssets.Columns[nameof(ResultAccount.Amount2)] != null)
                    {
                        // Both radios share one panel, so checking one clears the other, and only
                        // one amount column is visible per grid.
                        gridAssets.Columns[nameof(ResultAccount.Amount2)].Visible = radCur2.Checked;
                        gridAssets.Columns[nameof(ResultAccount.Amount2)].DefaultCellStyle.Format = "N2";
                    }

                    if (gridLiabilities.Columns[nameof(ResultAccount.Amount1)] != null)
                    {
                        gridLiabilities.Columns[nameof(ResultAccount.Amount1)].Visible = radCur1.Checked;
                        gridLiabilities.Columns[nameof(ResultAccount.Amount1)].DefaultCellStyle.Format = "N0";
                    }

                    if (gridLiabilities.Columns[nameof(ResultAccount.Amount2)] != null)
                    {
                        gridLiabilities.Columns[nameof(ResultAccount.Amount2)].Visible = radCur2.Checked;
                        gridLiabilities.Columns[nameof(ResultAccount.Amount2)].DefaultCellStyle.Format = "N2";
                    }

                    // The equity grid gets the same visibility and format as the others, and the
                    // current-result row follows them.
                    if (gridEquity.Columns[nameof(ResultAccount.Amount1)] != null)
                    {
                        gridEquity.Columns[nameof(ResultAccount.Amount1)].Visible = radCur1.Checked;
                        gridEquity.Columns[nameof(ResultAccount.Amount1)].DefaultCellStyle.Format = "N0";
                    }

                    if (gridEquity.Columns[nameof(ResultAccount.Amount2)] != null)
                    {
                        gridEquity.Columns[nameof(ResultAccount.Amount2)].Visible = radCur2.Checked;
                        gridEquity.Columns[nameof(ResultAccount.Amount2)].DefaultCellStyle.Format = "N2";
                    }

                    // radCur1 starts checked, so totals default to the first currency. Liabilities
                    // plus equity, including the current result, is shown beside total assets for
                    // comparison.
                    if (radCur1.Checked)
                    {
                        // Totals are summed from the bound lists, not read back from the grids.
                        // Example: liabilities −4000 and equity −6000 show "Total Liabilities &
                        // Equity" as −10000.
                        double liablitiesSum = liablities.Sum(s => s.Amount1);
                        double equitySum = equity.Sum(s => s.Amount1);
                        // The currency name appended here is the radio text set in Load.
                        lblTotalAssets.Text = "Total Assets: " + CodeTecNumbers.SetCommas(assets.Sum(s => s.Amount1), 2d) + " " + radCur1.Text;
                        lblTotalLiabilities.Text = "Total Liabilities: " + CodeTecNumbers.SetCommas(liablitiesSum, 2d) + " " + radCur1.Text;
                        lblTotalEquity.Text = "Total Equity: " + CodeTecNumbers.SetCommas(equitySum, 2d) + " " + radCur1.Text;
                        lblTotalLiabilitiesAndEquity.Text = "Total Liabilities & Equity: " + CodeTecNumbers.SetCommas((liablitiesSum + equitySum), 2d) + " " + radCur1.Text;
                    }
                    else
                    {
                        // Same four labels as the branch above, but summed from Amount2 and
                        // labeled with the second currency.
                        double liablitiesSum = liablities.Sum(s => s.Amount2);
                        double equitySum = equity.Sum(s => s.Amount2);
                        lblTotalAssets.Text = "Total Assets: " + CodeTecNumbers.SetCommas(assets.Sum(s => s.Amount2), 2d) + " " + radCur2.Text;
                        lblTotalLiabilities.Text = "Total Liabilities: " + CodeTecNumbers.SetCommas(liablitiesSum, 2d) + " " + radCur2.Text;
                        lblTotalEquity.Text = "Total Equity: " + CodeTecNumbers.SetCommas(equitySum, 2d) + " " + radCur2.Text;
                        lblTotalLiabilitiesAndEquity.Text = "Total Liabilities & Equity: " + CodeTecNumbers.SetCommas((liablitiesSum + equitySum), 2d) + " " + radCur2.Text;
                    }
                }
            }
            catch (Exception ex) { MyInformation.Msg.ShowErrorMessageWithLog(ex, true); }
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base form dispose its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three stacked panels: a filter bar docked at the top, a close bar docked at the
        /// bottom and the report area filling the rest. The assets grid spans five rows on the
        /// left, while liabilities and equity stack on the right, so both total rows line up in the
        /// last row. The fill panel is added first, which puts it last in docking order so it takes
        /// only the space the two bars leave. The close button's Cancel result closes the form when
        /// it is shown with ShowDialog. Only Load and the Search click are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptBalanceSheet));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.gridAssets = new DataGridView();
            this.gridLiabilities = new DataGridView();
            this.gridEquity = new DataGridView();
            this.lblAssets = new Label();
            this.lblLiabilities = new Label();
            this.lblTotalLiabilities = new Label();
            this.lblEquity = new Label();
            this.lblTotalEquity = new Label();
            this.lblTotalLiabilitiesAndEquity = new Label();
            this.lblTotalAssets = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.radCur2 = new RadioButton();
            this.radCur1 = new RadioButton();
            this.lblFromDate = new Label();
            this.dteFrom = new DateTimePicker();
            this.lbltoDate = new Label();
            this.dteTo = new DateTimePicker();
            this.btnSearch = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAssets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLiabilities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEquity)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gridAssets, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gridLiabilities, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.gridEquity, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblAssets, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLiabilities, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalLiabilities, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblEquity, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalEquity, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalLiabilitiesAndEquity, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalAssets, 0, 6);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 60);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new Size(944, 386);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gridAssets
            // 
            this.gridAssets.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridAssets.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAssets.Location = new Point(3, 28);
            this.gridAssets.Name = "gridAssets";
            this.gridAssets.RowHeadersWidth = 51;
            this.tableLayoutPanel1.SetRowSpan(this.gridAssets, 5);
            this.gridAssets.RowTemplate.Height = 26;
            this.gridAssets.Size = new Size(456, 329);
            this.gridAssets.TabIndex = 0;
            // 
            // gridLiabilities
            // 
            this.gridLiabilities.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridLiabilities.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLiabilities.Location = new Point(485, 28);
            this.gridLiabilities.Name = "gridLiabilities";
            this.gridLiabilities.RowHeadersWidth = 51;
            this.gridLiabilities.RowTemplate.Height = 26;
            this.gridLiabilities.Size = new Size(456, 124);
            this.gridLiabilities.TabIndex = 0;
            // 
            // gridEquity
            // 
            this.gridEquity.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridEquity.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEquity.Location = new Point(485, 208);
            this.gridEquity.Name = "gridEquity";
            this.gridEquity.RowHeadersWidth = 51;
            this.gridEquity.RowTemplate.Height = 26;
            this.gridEquity.Size = new Size(456, 124);
            this.gridEquity.TabIndex = 0;
            // 
            // lblAssets
            // 
            this.lblAssets.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblAssets.AutoSize = true;
            this.lblAssets.BackColor = Color.FromArgb(192, 255, 255);
            this.lblAssets.Font = new Font("Tahoma", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAssets.Location = new Point(3, 0);
            this.lblAssets.Name = "lblAssets";
            this.lblAssets.Size = new Size(456, 25);
            this.lblAssets.TabIndex = 1;
            this.lblAssets.Text = "Assets";
            this.lblAssets.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLiabilities
            // 
            this.lblLiabilities.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblLiabilities.AutoSize = true;
            this.lblLiabilities.BackColor = Color.FromArgb(192, 255, 255);
            this.lblLiabilities.Font = new Font("Tahoma", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLiabilities.Location = new Point(485, 0);
            this.lblLiabilities.Name = "lblLiabilities";
            this.lblLiabilities.Size = new Size(456, 25);
            this.lblLiabilities.TabIndex = 1;
            this.lblLiabilities.Text = "Liabilities";
            this.lblLiabilities.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTotalLiabilities
            // 
            this.lblTotalLiabilities.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblTotalLiabilities.AutoSize = true;
            this.lblTotalLiabilities.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            this.lblTotalLiabilities.ForeColor = Color.Blue;
            this.lblTotalLiabilities.Location = new Point(485, 160);
            this.lblTotalLiabilities.Name = "lblTotalLiabilities";
            this.lblTotalLiabilities.Size = new Size(456, 14);
            this.lblTotalLiabilities.TabIndex = 1;
            this.lblTotalLiabilities.Text = "Total Liabilities";
            // 
            // lblEquity
            // 
            this.lblEquity.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblEquity.AutoSize = true;
            this.lblEquity.BackColor = Color.FromArgb(192, 255, 255);
            this.lblEquity.Font = new Font("Tahoma", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblEquity.Location = new Point(485, 180);
            this.lblEquity.Name = "lblEquity";
            this.lblEquity.Size = new Size(456, 25);
            this.lblEquity.TabIndex = 1;
            this.lblEquity.Text = "Owner's Equity";
            this.lblEquity.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTotalEquity
            // 
            this.lblTotalEquity.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblTotalEquity.AutoSize = true;
            this.lblTotalEquity.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            this.lblTotalEquity.ForeColor = Color.Blue;
            this.lblTotalEquity.Location = new Point(485, 340);
            this.lblTotalEquity.Name = "lblTotalEquity";
            this.lblTotalEquity.Size = new Size(456, 14);
            this.lblTotalEquity.TabIndex = 1;
            this.lblTotalEquity.Text = "Total Equity";
            // 
            // lblTotalLiabilitiesAndEquity
            // 
            this.lblTotalLiabilitiesAndEquity.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblTotalLiabilitiesAndEquity.AutoSize = true;
            this.lblTotalLiabilitiesAndEquity.BackColor = Color.FromArgb(255, 255, 192);
            this.lblTotalLiabilitiesAndEquity.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            this.lblTotalLiabilitiesAndEquity.ForeColor = Color.Blue;
            this.lblTotalLiabilitiesAndEquity.Location = new Point(485, 366);
            this.lblTotalLiabilitiesAndEquity.Name = "lblTotalLiabilitiesAndEquity";
            this.lblTotalLiabilitiesAndEquity.Size = new Size(456, 14);
            this.lblTotalLiabilitiesAndEquity.TabIndex = 1;
            this.lblTotalLiabilitiesAndEquity.Text = "Total Liabilities && Equity";
            // 
            // lblTotalAssets
            // 
            this.lblTotalAssets.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblTotalAssets.AutoSize = true;
            this.lblTotalAssets.BackColor = Color.FromArgb(255, 255, 192);
            this.lblTotalAssets.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            this.lblTotalAssets.ForeColor = Color.Blue;
            this.lblTotalAssets.Location = new Point(3, 366);
            this.lblTotalAssets.Name = "lblTotalAssets";
            this.lblTotalAssets.Size = new Size(456, 14);
            this.lblTotalAssets.TabIndex = 1;
            this.lblTotalAssets.Text = "Total Assets";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new Point(0, 446);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(944, 50);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnClose.BackColor = Color.White;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.ForeColor = Color.Red;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.img_Cancel;
            this.btnClose.Location = new Point(4, 3);
            this.btnClose.Margin = new Padding(4, 3, 4, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(180, 44);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.Controls.Add(this.radCur2, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.radCur1, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblFromDate, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.dteFrom, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbltoDate, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.dteTo, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnSearch, 4, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Top;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new Size(944, 60);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // radCur2
            // 
            this.radCur2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.radCur2.AutoSize = true;
            this.radCur2.Location = new Point(485, 34);
            this.radCur2.Name = "radCur2";
            this.radCur2.Size = new Size(225, 21);
            this.radCur2.TabIndex = 18;
            this.radCur2.Text = "Cur2";
            this.radCur2.UseVisualStyleBackColor = true;
            // 
            // radCur1
            // 
            this.radCur1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.radCur1.AutoSize = true;
            this.radCur1.Checked = true;
            this.radCur1.Location = new Point(485, 4);
            this.radCur1.Name = "radCur1";
            this.radCur1.Size = new Size(225, 21);
            this.radCur1.TabIndex = 17;
            this.radCur1.TabStop = true;
            this.radCur1.Text = "Cur1";
            this.radCur1.UseVisualStyleBackColor = true;
            // 
            // lblFromDate
            // 
            this.lblFromDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Font = new Font("Tahoma", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new Point(4, 6);
            this.lblFromDate.Margin = new Padding(4, 0, 4, 0);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new Size(223, 17);
            this.lblFromDate.TabIndex = 15;
            this.lblFromDate.Text = "From Date";
            this.lblFromDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dteFrom
            // 
            this.dteFrom.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dteFrom.Font = new Font("Tahoma", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dteFrom.Format = DateTimePickerFormat.Short;
            this.dteFrom.Location = new Point(235, 3);
            this.dteFrom.Margin = new Padding(4, 3, 4, 3);
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.Size = new Size(223, 23);
            this.dteFrom.TabIndex = 17;
            // 
            // lbltoDate
            // 
            this.lbltoDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lbltoDate.AutoSize = true;
            this.lbltoDate.Font = new Font("Tahoma", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbltoDate.Location = new Point(4, 36);
            this.lbltoDate.Margin = new Padding(4, 0, 4, 0);
            this.lbltoDate.Name = "lbltoDate";
            this.lbltoDate.Size = new Size(223, 17);
            this.lbltoDate.TabIndex = 16;
            this.lbltoDate.Text = "To Date";
            this.lbltoDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dteTo
            // 
            this.dteTo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dteTo.Font = new Font("Tahoma", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dteTo.Format = DateTimePickerFormat.Short;
            this.dteTo.Location = new Point(235, 33);
            this.dteTo.Margin = new Padding(4, 3, 4, 3);
            this.dteTo.Name = "dteTo";
            this.dteTo.Size = new Size(223, 23);
            this.dteTo.TabIndex = 18;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnSearch.BackColor = Color.White;
            this.btnSearch.Font = new Font("Tahoma", 10.2F, FontStyle.Bold);
            this.btnSearch.Image = global::DalnoTec.Properties.Resources.img_Search;
            this.btnSearch.ImeMode = ImeMode.NoControl;
            this.btnSearch.Location = new Point(716, 2);
            this.btnSearch.Margin = new Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.tableLayoutPanel3.SetRowSpan(this.btnSearch, 2);
            this.btnSearch.Size = new Size(225, 56);
            this.btnSearch.TabIndex = 19;
            this.btnSearch.TextAlign = ContentAlignment.BottomCenter;
            this.btnSearch.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.BtnSearch_Click);
            // 
            // RptBalanceSheet
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(944, 496);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RptBalanceSheet";
            this.Text = "Balance Sheet";
            this.Load += new EventHandler(this.RptBalanceSheet_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAssets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLiabilities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEquity)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
