/*
 * Builds the shared report window: a two-row top table with the date pickers, a hidden filter pair
 * and three buttons, a read-only grid and a bold totals label. A subclass calls SetColumns once to
 * make the columns and overrides Search to query with From and To. It then calls Bind with the
 * rows and, when it wants, ShowTotals. Exceptions from Search and Export are caught and passed to
 * ShowErrorMessageWithLog, so the window stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Reports
{
    /// <summary>
    /// The frame the list reports share: a date range (an unchecked picker leaves that side open),
    /// one filter list, Search, Export and Close, the grid and a totals line under it. A report
    /// names its columns with SetColumns and fills them in Search.
    /// </summary>
    public partial class RptBase : Office2010Form
    {
        protected TableLayoutPanel tblTop;
        protected Label lblFromDate;
        protected Label lblToDate;
        protected Label lblFilter;
        protected Label lblTotals;
        protected DateTimePicker dteFrom;
        protected DateTimePicker dteTo;
        protected ComboBox cbxFilter;
        protected Button btnSearch;
        protected Button btnExport;
        protected Button btnClose;
        protected DataGridView grid;

        public RptBase()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, false, true);
        }

        /// <summary>First day of the range; 1900 when the from-picker is unchecked.</summary>
        protected DateTime From => dteFrom.Checked ? dteFrom.Value.Date : new DateTime(1900, 1, 1);

        /// <summary>Last day of the range (whole day included); 2999 when the to-picker is unchecked.</summary>
        protected DateTime To => dteTo.Checked ? dteTo.Value.Date : new DateTime(2999, 12, 31);

        /// <summary>One grid column per property, in this order, then the grid style (header translations).</summary>
        protected void SetColumns(params string[] properties)
        {
            // Header text gets a space before each capital that does not start a word: "DueDate"
            // becomes "Due Date", and "AID" becomes "A I D".
            grid.AutoGenerateColumns = false;
            foreach (var p in properties)
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = p, DataPropertyName = p, HeaderText = Regex.Replace(p, @"(\B[A-Z])", " $1"), ReadOnly = true });
            MyStyles.DataGridViewStyle(grid, false);
        }

        /// <summary>Shows the rows; numbers with the currency digits, dates without their time.</summary>
        protected void Bind<T>(List<T> rows) where T : class
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                // The format follows each column's property type on T; a property that is missing
                // or of another type, such as double?, keeps the default style. With 2 currency
                // digits a double 1234.5 is formatted as N2, grouped by the current culture, e.g.
                // 1,234.50.
                var type = typeof(T).GetProperty(column.DataPropertyName)?.PropertyType;
                if (type == typeof(double))
                {
                    column.DefaultCellStyle.Format = $"N{MyInformation.SettingsOptions.CurrencyDecimalDigit}";
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (type == typeof(DateTime)) column.DefaultCellStyle.Format = "d";
            }
            grid.DataSource = new MyHelpers.SortableBindingList<T>(rows);
        }

        /// <summary>The totals line, e.g. "In: 15.00   Out: 12.00".</summary>
        protected void ShowTotals(params (string Name, double Value)[] totals)
        {
            // Each pair prints as name and value with the same currency digits as the grid, pairs
            // separated by three spaces.
            lblTotals.Text = string.Join("   ", totals.Select(t => $"{t.Name}: {t.Value.ToString($"N{MyInformation.SettingsOptions.CurrencyDecimalDigit}")}"));
        }

        /// <summary>
        /// Does nothing unless overridden; BtnSearch_Click calls it.
        /// </summary>
        protected virtual void Search() { }

        protected virtual void Export()
        {
            CodeTecFunctions.OpenInExcel(grid);
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is put back in finally, also when Search throws.
                Cursor.Current = Cursors.WaitCursor;
                Search();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Export();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The grid, the Fill control, is added first so it docks last and takes the space left
        /// between the top table and the totals label.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblTop = new TableLayoutPanel();
            this.lblFromDate = new Label();
            this.dteFrom = new DateTimePicker();
            this.lblToDate = new Label();
            this.dteTo = new DateTimePicker();
            this.lblFilter = new Label();
            this.cbxFilter = new ComboBox();
            this.btnSearch = new Button();
            this.btnExport = new Button();
            this.btnClose = new Button();
            this.grid = new DataGridView();
            this.lblTotals = new Label();
            this.tblTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // tblTop
            // 
            this.tblTop.ColumnCount = 7;
            this.tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tblTop.Controls.Add(this.lblFromDate, 0, 0);
            this.tblTop.Controls.Add(this.dteFrom, 1, 0);
            this.tblTop.Controls.Add(this.lblToDate, 0, 1);
            this.tblTop.Controls.Add(this.dteTo, 1, 1);
            this.tblTop.Controls.Add(this.lblFilter, 2, 0);
            this.tblTop.Controls.Add(this.cbxFilter, 3, 0);
            this.tblTop.Controls.Add(this.btnSearch, 4, 0);
            this.tblTop.Controls.Add(this.btnExport, 5, 0);
            this.tblTop.Controls.Add(this.btnClose, 6, 0);
            this.tblTop.SetRowSpan(this.btnSearch, 2);
            this.tblTop.SetRowSpan(this.btnExport, 2);
            this.tblTop.SetRowSpan(this.btnClose, 2);
            this.tblTop.Dock = DockStyle.Top;
            this.tblTop.Name = "tblTop";
            this.tblTop.RowCount = 2;
            this.tblTop.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblTop.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblTop.Size = new Size(944, 64);
            // 
            // lblFromDate
            // 
            this.lblFromDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Text = "From Date";
            // 
            // dteFrom
            // 
            this.dteFrom.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dteFrom.Format = DateTimePickerFormat.Short;
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.ShowCheckBox = true;
            this.dteFrom.Value = new DateTime(DateTime.Today.Year, 1, 1);
            // 
            // lblToDate
            // 
            this.lblToDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Text = "To Date";
            // 
            // dteTo
            // 
            this.dteTo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dteTo.Format = DateTimePickerFormat.Short;
            this.dteTo.Name = "dteTo";
            this.dteTo.ShowCheckBox = true;
            // 
            // lblFilter
            // 
            this.lblFilter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Visible = false;
            // 
            // cbxFilter
            // 
            this.cbxFilter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxFilter.Name = "cbxFilter";
            this.cbxFilter.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = DockStyle.Fill;
            this.btnSearch.Image = global::DalnoTec.Properties.Resources.img_Search;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Search";
            this.btnSearch.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSearch.Click += new EventHandler(this.BtnSearch_Click);
            // 
            // btnExport
            // 
            this.btnExport.Dock = DockStyle.Fill;
            this.btnExport.Image = global::DalnoTec.Properties.Resources.img_Excel;
            this.btnExport.Name = "btnExport";
            this.btnExport.Text = "Export";
            this.btnExport.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnExport.Click += new EventHandler(this.BtnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.img_Close;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            // 
            // lblTotals
            // 
            this.lblTotals.Dock = DockStyle.Bottom;
            this.lblTotals.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblTotals.Name = "lblTotals";
            this.lblTotals.Size = new Size(944, 32);
            this.lblTotals.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // RptBase
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(944, 560);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lblTotals);
            this.Controls.Add(this.tblTop);
            this.Name = "RptBase";
            this.tblTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
