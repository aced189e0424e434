/*
 * Every picker follows the same flow. On Load the subclass's LoadRows runs once and its list is
 * kept in _all. Each change of the search box rebuilds Rows.DataSource from _all, and the grid,
 * bound to Rows, shows only the matches. A pick passes Rows.Current to the subclass's Choose.
 * Errors from loading or choosing are logged and shown, and the picker stays open.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace DalnoTec.Choose
{
    /// <summary>
    /// Base of the pickers: a search box over a grid of rows. The rows whose shown columns contain
    /// the search text stay in the grid. Enter, Choose or a double-click hands the current row to
    /// Choose(row); the picker then closes, on Enter only when CloseOnEnter says so. Escape closes.
    /// </summary>
    public abstract class FrmChoose : Office2010Form
    {
        public TextBox txtSearch;
        protected GridGroupingControl Grid;
        protected BindingSource Rows;
        protected Button BtnChoose;
        protected Button BtnClose;
        private readonly string[] _columns;
        private IList _all;

        protected FrmChoose(string caption, params string[] columns)
        {
            _columns = columns;
            InitializeComponent();
            Text = caption;
            Uc.UcLists.AddColumns(Grid, new[] { "Balance", "Total", "Sale_Price" }, new string[0], columns);
            Grid.AllowProportionalColumnSizing = true;
            MyStyles.Office2010FormStyle(this);
            MyStyles.GridGroupingControlStyle(Grid);
        }

        protected abstract IList LoadRows();

        protected abstract void Choose(object row);

        protected virtual bool CloseOnEnter => true;

        private void Filter()
        {
            if (_all == null) return; // a caller's search text set before the rows load; Load filters
            var text = txtSearch.Text.Trim();
            // An empty search gives back _all itself. Otherwise a row stays when any listed
            // column, read by reflection, contains the text in any case: "abc" matches a Name of
            // "XABCY". A column the row type lacks reads as an empty string and never matches.
            Rows.DataSource = string.IsNullOrEmpty(text)
                ? _all
                : _all.Cast<object>().Where(r => _columns.Any(c =>
                        Convert.ToString(r.GetType().GetProperty(c)?.GetValue(r))?
                            .IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0))
                    .ToList();
        }

        private void Pick(bool byEnter)
        {
            try
            {
                // An empty grid has no current row, so nothing is chosen.
                if (Rows.Current == null) return;
                Choose(Rows.Current);
                // The button and a double-click always close the picker. Enter closes it only when
                // CloseOnEnter is true. An exception from Choose skips the close.
                if (!byEnter || CloseOnEnter) Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                Pick(true);
                return true;
            }

            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            // Down in the search box moves into the grid and onto the next record.
            if (keyData == Keys.Down && txtSearch.Focused)
            {
                Grid.Focus();
                Grid.RecordNavigationControl.NavigationBar.MoveNext();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmChoose_Load(object sender, EventArgs e)
        {
            try
            {
                _all = LoadRows();
                Filter();
                // SelectAll lets typing replace a search text that the caller preset.
                txtSearch.SelectAll();
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void InitializeComponent()
        {
            txtSearch = new TextBox { Name = "txtSearch", Dock = DockStyle.Fill };
            BtnChoose = new Button { Name = "btnChoose", Text = "Choose", Dock = DockStyle.Fill };
            BtnClose = new Button { Name = "btnClose", Text = "Close", Dock = DockStyle.Fill };
            var tblTop = new TableLayoutPanel { Dock = DockStyle.Top, Height = 34, ColumnCount = 4 };
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tblTop.Controls.Add(new Label { Text = "Search", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            tblTop.Controls.Add(txtSearch, 1, 0);
            tblTop.Controls.Add(BtnChoose, 2, 0);
            tblTop.Controls.Add(BtnClose, 3, 0);
            Rows = new BindingSource();
            Grid = new GridGroupingControl { Name = "grid", Dock = DockStyle.Fill, DataSource = Rows };
            Grid.TableControlCellDoubleClick += (s, e) => Pick(false);
            txtSearch.TextChanged += (s, e) => Filter();
            BtnChoose.Click += (s, e) => Pick(false);
            BtnClose.Click += (s, e) => Close();
            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(Grid);
            Controls.Add(tblTop);
            Load += FrmChoose_Load;
        }
    }
}
