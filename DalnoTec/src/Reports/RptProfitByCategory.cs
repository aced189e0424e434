/*
 * Builds a profit report for one category. Loading fills the category list and two currency
 * labels. Each Search press queries journals for the chosen category and date range, gathers
 * income and expense view rows that share their transaction numbers, and binds both to filterable
 * grids. Expense credits are scaled by the category percentage on each journal's account, and both
 * lists are summed into sales, costs and profit in two currencies. Each search opens its own data
 * context, and the header filter and sort handlers act on the DataTable that the last search
 * bound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;
using CodeTecLib;
using GemBox.Spreadsheet;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Reports
{
    /// <summary>
    /// The fields below are created and wired in InitializeComponent. It also hooks Load, the
    /// search click and the four grid header events to the handlers in this class.
    /// </summary>
    public class RptProfitByCategory : Office2010Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private DateTimePicker dteTo;
        private Label lblFromDate;
        private DateTimePicker dteFrom;
        private System.Windows.Forms.ComboBox cbxCategory;
        private Label lblCategory;
        private Button btnClose;
        private Button btnSearch;
        private TabControl tabControl1;
        private TabPage tabGeneral;
        private TabPage tabSales;
        private TabPage tabCosts;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblSales;
        private TextBox txtSales1;
        private Label lblCosts;
        private Label lblTotal;
        private TextBox txtCosts1;
        private TextBox txtTotal1;
        private Label lblCurrency1;
        private Label lblCurrency2;
        private TextBox txtSales2;
        private TextBox txtCosts2;
        private TextBox txtTotal2;
        /// <summary>
        /// Feeds the income grid and its navigator. The designer gives it the view_saccounts type
        /// so the columns exist before any search, and each search then swaps in a DataTable.
        /// </summary>
        private BindingSource BdgViewSaccountsIncome;
        private ADGV.AdvancedDataGridView GridIncome;
        private BindingNavigator BdgNavIncome;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ADGV.AdvancedDataGridView GridExpense;
        private BindingNavigator BdgNavExpense;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        /// <summary>
        /// Expense counterpart of the income binding source, filled the same way by the search.
        /// </summary>
        private BindingSource BdgViewSaccountsExpense;
        /// <summary>
        /// Income grid columns bind by DataPropertyName to view_saccounts properties, and the set
        /// ending in 1 belongs to the expense grid. Their Programmatic sort mode leaves sorting to
        /// the header sort string handlers.
        /// </summary>
        private DataGridViewTextBoxColumn tranxNbDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn refDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn typeArDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn typeEnDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn aIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn accountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn debitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn creditDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn notesDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dueDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn currencyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn rateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn departmentDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn contactDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tranxNbDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn refDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn typeArDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn typeEnDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn aIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn accountDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn debitDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn creditDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn notesDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dueDateDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn currencyDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn rateDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn departmentDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn contactDataGridViewTextBoxColumn1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Styles need the grids and controls that InitializeComponent creates, so they are applied
        /// after it.
        /// </summary>
        public RptProfitByCategory()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
            MyStyles.DataGridViewStyle(GridIncome, false);
            MyStyles.DataGridViewStyle(GridExpense, false);
        }

        /// <summary>
        /// Runs once when the form loads. Any failure, whether from the database or the currency
        /// list, is reported through the shared message helper, and the form stays open with
        /// whatever was set before the failure.
        /// </summary>
        private void RptProfitByCategory_Load(object sender, EventArgs e)
        {
            try
            {
                cbxCategory.DisplayMember = "Name";
                cbxCategory.ValueMember = "ID";
                // Only categories with Type 1 are listed. DisplayMember and ValueMember are set
                // before DataSource so that the binding uses them from the start.
                cbxCategory.DataSource = new Entities().categories.Where(s => s.Type == 1).OrderBy(s => s.Name).ToList();
                // At least two currencies must be loaded. With fewer, this throws and the catch
                // below shows and logs the error.
                lblCurrency1.Text = MyInformation.Currencies[0].Name;
                lblCurrency2.Text = MyInformation.Currencies[1].Name;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Rebuilds both grids and all six totals on every press. Nothing is kept between searches,
        /// so changing the pickers or the category has no effect until the button is pressed again.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The journal account and category links read in the loop below are read while
                // this context is still open, which is why all the work happens inside this using
                // block.
                using (var context = new Entities())
                {
                    // An empty combo gives a null SelectedValue, which becomes 0. The search then
                    // returns and the previous results stay on screen.
                    var id = (cbxCategory.SelectedValue ?? 0).GetIntegerNumber();
                    if (id <= 0) return;

                    // Both date bounds are inclusive and compare against the picker's date part.
                    // An unchecked picker leaves that side of the range open.
                    var journals = context.journals.
                        Where(s => !dteFrom.Checked || s.Date >= dteFrom.Value.Date).
                        Where(s => !dteTo.Checked || s.Date <= dteTo.Value.Date).
                        Where(s => s.TranxID != 13 && s.TranxID != 12).
                        Where(s => s.account.account_category.Any(p => p.CategoryId == id)).ToList();

                    // ToList runs first, so the TranxNb match against the journals happens in
                    // memory. Every view row with TranxID 1 or 2 is loaded before that match, which keeps
                    // the lines of the journal's own account (the client's side).
                    var incoms = context.view_saccounts.Where(s => s.TranxID == 1 || s.TranxID == 2).ToList().
                        Where(s => journals.Any(p => p.TranxNb == s.TranxNb && p.AID == s.AID)).ToList();
                    // The sortable list serves only as the input to ToDataTable and to the income
                    // totals loop further down.
                    var incomesCategories = new MyHelpers.SortableBindingList<view_saccounts>(incoms);
                    // The grids are bound to a DataTable so that the Filter and Sort strings from
                    // the grid headers can be applied by the BindingSource.
                    BdgViewSaccountsIncome.DataSource = incomesCategories.ToDataTable();

                    // Only view rows with TranxID of at least 20 and a positive credit count as
                    // expenses.
                    var expenses = context.view_saccounts.Where(s => s.TranxID >= 20 && s.Credit > 0).ToList().
                        Where(s => journals.Select(p => p.TranxNb).Contains(s.TranxNb)).ToList();

                    // An expense row is added once for each journal that shares its TranxNb.
                    var list = new List<view_saccounts>();
                    // For each journal, the matching expense rows are scaled by that journal's
                    // account share in the chosen category. For example, Credit 200 with one link
                    // of Percentage 25 becomes 50, and a null Percentage leaves it at 200. Only
                    // Credit is scaled; Debit stays as loaded.
                    foreach (var row in journals)
                    {
                        // Matching here uses TranxNb alone, unlike the income match that also
                        // checks AID, so every expense line of the transaction is taken whatever
                        // its account.
                        var l = expenses.Where(s => s.TranxNb == row.TranxNb);
                        foreach (var sAccount in l)
                        {
                            // If the account has several links to the chosen category, each
                            // non-null percentage multiplies in turn, so 50 and 50 turn 200 into
                            // 50.
                            var cat = row.account.account_category.Where(s => s.CategoryId == id);
                            foreach (var c in cat)
                                if (c.Percentage != null)
                                    sAccount.Credit *= (double)c.Percentage / 100;
                            // The row is added by reference, so a row matched by two journals is
                            // scaled on each pass and listed twice.
                            list.Add(sAccount);
                        }
                    }
                    // Built from the scaled rows, so the expense grid shows the same credits that
                    // the totals use.
                    var expensesCategories = new MyHelpers.SortableBindingList<view_saccounts>(list);
                    BdgViewSaccountsExpense.DataSource = expensesCategories.ToDataTable();

                    // Totals come from the full lists, not from the grids, so column filters in
                    // the grids never change them.
                    double income1 = 0;
                    // The 1 variables fill the column under the first currency label and the 2
                    // variables fill the column under the second.
                    double cost1 = 0;
                    double income2 = 0;
                    double cost2 = 0;
                    foreach (var row in incomesCategories)
                    {
                        // Income is debit minus credit. Rate converts it to the main currency and
                        // dividing by Rate2 gives the secondary one. For example, Debit 100,
                        // Credit 0, Rate 1500 and Rate2 1500 give 150000 and 100.
                        income1 += ((row.Debit - row.Credit) * row.Rate);
                        // The expression is computed as a double, so a Rate2 of zero gives
                        // infinity or NaN in the secondary total instead of an exception.
                        income2 += ((row.Debit - row.Credit) * row.Rate / row.Rate2);
                    }
                    foreach (var row in expensesCategories)
                    {
                        // Cost takes credit minus debit, so a credited expense counts as positive
                        // cost.
                        cost1 += ((row.Credit - row.Debit) * row.Rate);
                        // For example, a scaled Credit of 50 with Debit 0, Rate 1500 and Rate2
                        // 1500 adds 75000 to cost1 and 50 to cost2.
                        cost2 += ((row.Credit - row.Debit) * row.Rate / row.Rate2);
                    }
                    // Values are shown unrounded in the current culture's number format.
                    txtCosts1.Text = cost1.ToString();
                    txtCosts2.Text = cost2.ToString();
                    txtSales1.Text = income1.ToString();
                    txtSales2.Text = income2.ToString();
                    // Profit is sales minus costs for each currency. With no income and no expense
                    // rows, every box shows 0.
                    txtTotal1.Text = (income1 - cost1).ToString();
                    txtTotal2.Text = (income2 - cost2).ToString();
                }
            }
            catch (Exception ex)
            {
                // Bindings and boxes are set one step at a time, so a failure partway leaves some
                // earlier grid contents and totals in place.
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Header filters are passed straight to the BindingSource. This works only while its
        /// source is the DataTable set in the search.
        /// </summary>
        private void GridIncome_FilterStringChanged(object sender, EventArgs e)
        {
            BdgViewSaccountsIncome.Filter = GridIncome.FilterString;
        }

        private void GridIncome_SortStringChanged(object sender, EventArgs e)
        {
            BdgViewSaccountsIncome.Sort = GridIncome.SortString;
        }

        private void GridExpense_FilterStringChanged(object sender, EventArgs e)
        {
            // Expense grid counterpart of the income handlers, with the same dependence on the
            // DataTable source.
            BdgViewSaccountsExpense.Filter = GridExpense.FilterString;
        }

        private void GridExpense_SortStringChanged(object sender, EventArgs e)
        {
            BdgViewSaccountsExpense.Sort = GridExpense.SortString;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two binding sources and two navigators created with it in
            // InitializeComponent, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptProfitByCategory));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dteFrom = new System.Windows.Forms.DateTimePicker();
            this.dteTo = new System.Windows.Forms.DateTimePicker();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cbxCategory = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal1 = new System.Windows.Forms.TextBox();
            this.lblCosts = new System.Windows.Forms.Label();
            this.txtCosts1 = new System.Windows.Forms.TextBox();
            this.txtSales1 = new System.Windows.Forms.TextBox();
            this.lblSales = new System.Windows.Forms.Label();
            this.lblCurrency1 = new System.Windows.Forms.Label();
            this.lblCurrency2 = new System.Windows.Forms.Label();
            this.txtSales2 = new System.Windows.Forms.TextBox();
            this.txtCosts2 = new System.Windows.Forms.TextBox();
            this.txtTotal2 = new System.Windows.Forms.TextBox();
            this.tabSales = new System.Windows.Forms.TabPage();
            this.GridIncome = new ADGV.AdvancedDataGridView();
            this.tranxNbDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeArDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeEnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dueDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.departmentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BdgViewSaccountsIncome = new System.Windows.Forms.BindingSource(this.components);
            this.BdgNavIncome = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.tabCosts = new System.Windows.Forms.TabPage();
            this.GridExpense = new ADGV.AdvancedDataGridView();
            this.tranxNbDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeArDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeEnDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aIDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notesDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dueDateDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currencyDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rateDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.departmentDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BdgViewSaccountsExpense = new System.Windows.Forms.BindingSource(this.components);
            this.BdgNavExpense = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabSales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgViewSaccountsIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgNavIncome)).BeginInit();
            this.BdgNavIncome.SuspendLayout();
            this.tabCosts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridExpense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgViewSaccountsExpense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgNavExpense)).BeginInit();
            this.BdgNavExpense.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFromDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dteFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dteTo, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCategory, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbxCategory, 6, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.img_Close;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.Image = global::DalnoTec.Properties.Resources.img_Search;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            // 
            // dteFrom
            // 
            resources.ApplyResources(this.dteFrom, "dteFrom");
            this.tableLayoutPanel1.SetColumnSpan(this.dteFrom, 2);
            this.dteFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.ShowCheckBox = true;
            // 
            // dteTo
            // 
            resources.ApplyResources(this.dteTo, "dteTo");
            this.tableLayoutPanel1.SetColumnSpan(this.dteTo, 2);
            this.dteTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteTo.Name = "dteTo";
            this.dteTo.ShowCheckBox = true;
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // cbxCategory
            // 
            resources.ApplyResources(this.cbxCategory, "cbxCategory");
            this.tableLayoutPanel1.SetColumnSpan(this.cbxCategory, 2);
            this.cbxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCategory.FormattingEnabled = true;
            this.cbxCategory.Name = "cbxCategory";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabSales);
            this.tabControl1.Controls.Add(this.tabCosts);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblTotal, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtTotal1, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblCosts, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtCosts1, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtSales1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblSales, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblCurrency1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCurrency2, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtSales2, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtCosts2, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtTotal2, 4, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.ForeColor = System.Drawing.Color.Blue;
            this.lblTotal.Name = "lblTotal";
            // 
            // txtTotal1
            // 
            resources.ApplyResources(this.txtTotal1, "txtTotal1");
            this.tableLayoutPanel2.SetColumnSpan(this.txtTotal1, 2);
            this.txtTotal1.Name = "txtTotal1";
            this.txtTotal1.ReadOnly = true;
            // 
            // lblCosts
            // 
            resources.ApplyResources(this.lblCosts, "lblCosts");
            this.lblCosts.ForeColor = System.Drawing.Color.Red;
            this.lblCosts.Name = "lblCosts";
            // 
            // txtCosts1
            // 
            resources.ApplyResources(this.txtCosts1, "txtCosts1");
            this.tableLayoutPanel2.SetColumnSpan(this.txtCosts1, 2);
            this.txtCosts1.Name = "txtCosts1";
            this.txtCosts1.ReadOnly = true;
            // 
            // txtSales1
            // 
            resources.ApplyResources(this.txtSales1, "txtSales1");
            this.tableLayoutPanel2.SetColumnSpan(this.txtSales1, 2);
            this.txtSales1.Name = "txtSales1";
            this.txtSales1.ReadOnly = true;
            // 
            // lblSales
            // 
            resources.ApplyResources(this.lblSales, "lblSales");
            this.lblSales.ForeColor = System.Drawing.Color.Green;
            this.lblSales.Name = "lblSales";
            // 
            // lblCurrency1
            // 
            resources.ApplyResources(this.lblCurrency1, "lblCurrency1");
            this.tableLayoutPanel2.SetColumnSpan(this.lblCurrency1, 3);
            this.lblCurrency1.ForeColor = System.Drawing.Color.Black;
            this.lblCurrency1.Name = "lblCurrency1";
            // 
            // lblCurrency2
            // 
            resources.ApplyResources(this.lblCurrency2, "lblCurrency2");
            this.tableLayoutPanel2.SetColumnSpan(this.lblCurrency2, 2);
            this.lblCurrency2.ForeColor = System.Drawing.Color.Black;
            this.lblCurrency2.Name = "lblCurrency2";
            // 
            // txtSales2
            // 
            resources.ApplyResources(this.txtSales2, "txtSales2");
            this.tableLayoutPanel2.SetColumnSpan(this.txtSales2, 2);
            this.txtSales2.Name = "txtSales2";
            this.txtSales2.ReadOnly = true;
            // 
            // txtCosts2
            // 
            resources.ApplyResources(this.txtCosts2, "txtCosts2");
            this.tableLayoutPanel2.SetColumnSpan(this.txtCosts2, 2);
            this.txtCosts2.Name = "txtCosts2";
            this.txtCosts2.ReadOnly = true;
            // 
            // txtTotal2
            // 
            resources.ApplyResources(this.txtTotal2, "txtTotal2");
            this.tableLayoutPanel2.SetColumnSpan(this.txtTotal2, 2);
            this.txtTotal2.Name = "txtTotal2";
            this.txtTotal2.ReadOnly = true;
            // 
            // tabSales
            // 
            this.tabSales.Controls.Add(this.GridIncome);
            this.tabSales.Controls.Add(this.BdgNavIncome);
            resources.ApplyResources(this.tabSales, "tabSales");
            this.tabSales.Name = "tabSales";
            this.tabSales.UseVisualStyleBackColor = true;
            // 
            // GridIncome
            // 
            this.GridIncome.AllowUserToAddRows = false;
            this.GridIncome.AllowUserToDeleteRows = false;
            this.GridIncome.AutoGenerateColumns = false;
            this.GridIncome.AutoGenerateContextFilters = true;
            this.GridIncome.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridIncome.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tranxNbDataGridViewTextBoxColumn,
            this.refDataGridViewTextBoxColumn,
            this.typeArDataGridViewTextBoxColumn,
            this.typeEnDataGridViewTextBoxColumn,
            this.aIDDataGridViewTextBoxColumn,
            this.accountDataGridViewTextBoxColumn,
            this.debitDataGridViewTextBoxColumn,
            this.creditDataGridViewTextBoxColumn,
            this.notesDataGridViewTextBoxColumn,
            this.dateDataGridViewTextBoxColumn,
            this.dueDateDataGridViewTextBoxColumn,
            this.currencyDataGridViewTextBoxColumn,
            this.rateDataGridViewTextBoxColumn,
            this.departmentDataGridViewTextBoxColumn,
            this.contactDataGridViewTextBoxColumn});
            this.GridIncome.DataSource = this.BdgViewSaccountsIncome;
            this.GridIncome.DateWithTime = false;
            resources.ApplyResources(this.GridIncome, "GridIncome");
            this.GridIncome.Name = "GridIncome";
            this.GridIncome.ReadOnly = true;
            this.GridIncome.RowHeadersVisible = false;
            this.GridIncome.RowTemplate.Height = 24;
            this.GridIncome.TimeFilter = false;
            this.GridIncome.SortStringChanged += new System.EventHandler(this.GridIncome_SortStringChanged);
            this.GridIncome.FilterStringChanged += new System.EventHandler(this.GridIncome_FilterStringChanged);
            // 
            // tranxNbDataGridViewTextBoxColumn
            // 
            this.tranxNbDataGridViewTextBoxColumn.DataPropertyName = "TranxNb";
            resources.ApplyResources(this.tranxNbDataGridViewTextBoxColumn, "tranxNbDataGridViewTextBoxColumn");
            this.tranxNbDataGridViewTextBoxColumn.Name = "tranxNbDataGridViewTextBoxColumn";
            this.tranxNbDataGridViewTextBoxColumn.ReadOnly = true;
            this.tranxNbDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // refDataGridViewTextBoxColumn
            // 
            this.refDataGridViewTextBoxColumn.DataPropertyName = "Ref";
            resources.ApplyResources(this.refDataGridViewTextBoxColumn, "refDataGridViewTextBoxColumn");
            this.refDataGridViewTextBoxColumn.Name = "refDataGridViewTextBoxColumn";
            this.refDataGridViewTextBoxColumn.ReadOnly = true;
            this.refDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // typeArDataGridViewTextBoxColumn
            // 
            this.typeArDataGridViewTextBoxColumn.DataPropertyName = "TypeAr";
            resources.ApplyResources(this.typeArDataGridViewTextBoxColumn, "typeArDataGridViewTextBoxColumn");
            this.typeArDataGridViewTextBoxColumn.Name = "typeArDataGridViewTextBoxColumn";
            this.typeArDataGridViewTextBoxColumn.ReadOnly = true;
            this.typeArDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // typeEnDataGridViewTextBoxColumn
            // 
            this.typeEnDataGridViewTextBoxColumn.DataPropertyName = "TypeEn";
            resources.ApplyResources(this.typeEnDataGridViewTextBoxColumn, "typeEnDataGridViewTextBoxColumn");
            this.typeEnDataGridViewTextBoxColumn.Name = "typeEnDataGridViewTextBoxColumn";
            this.typeEnDataGridViewTextBoxColumn.ReadOnly = true;
            this.typeEnDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // aIDDataGridViewTextBoxColumn
            // 
            this.aIDDataGridViewTextBoxColumn.DataPropertyName = "AID";
            resources.ApplyResources(this.aIDDataGridViewTextBoxColumn, "aIDDataGridViewTextBoxColumn");
            this.aIDDataGridViewTextBoxColumn.Name = "aIDDataGridViewTextBoxColumn";
            this.aIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.aIDDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // accountDataGridViewTextBoxColumn
            // 
            this.accountDataGridViewTextBoxColumn.DataPropertyName = "Account";
            resources.ApplyResources(this.accountDataGridViewTextBoxColumn, "accountDataGridViewTextBoxColumn");
            this.accountDataGridViewTextBoxColumn.Name = "accountDataGridViewTextBoxColumn";
            this.accountDataGridViewTextBoxColumn.ReadOnly = true;
            this.accountDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // debitDataGridViewTextBoxColumn
            // 
            this.debitDataGridViewTextBoxColumn.DataPropertyName = "Debit";
            resources.ApplyResources(this.debitDataGridViewTextBoxColumn, "debitDataGridViewTextBoxColumn");
            this.debitDataGridViewTextBoxColumn.Name = "debitDataGridViewTextBoxColumn";
            this.debitDataGridViewTextBoxColumn.ReadOnly = true;
            this.debitDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // creditDataGridViewTextBoxColumn
            // 
            this.creditDataGridViewTextBoxColumn.DataPropertyName = "Credit";
            resources.ApplyResources(this.creditDataGridViewTextBoxColumn, "creditDataGridViewTextBoxColumn");
            this.creditDataGridViewTextBoxColumn.Name = "creditDataGridViewTextBoxColumn";
            this.creditDataGridViewTextBoxColumn.ReadOnly = true;
            this.creditDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // notesDataGridViewTextBoxColumn
            // 
            this.notesDataGridViewTextBoxColumn.DataPropertyName = "Notes";
            resources.ApplyResources(this.notesDataGridViewTextBoxColumn, "notesDataGridViewTextBoxColumn");
            this.notesDataGridViewTextBoxColumn.Name = "notesDataGridViewTextBoxColumn";
            this.notesDataGridViewTextBoxColumn.ReadOnly = true;
            this.notesDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dateDataGridViewTextBoxColumn
            // 
            this.dateDataGridViewTextBoxColumn.DataPropertyName = "Date";
            resources.ApplyResources(this.dateDataGridViewTextBoxColumn, "dateDataGridViewTextBoxColumn");
            this.dateDataGridViewTextBoxColumn.Name = "dateDataGridViewTextBoxColumn";
            this.dateDataGridViewTextBoxColumn.ReadOnly = true;
            this.dateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dueDateDataGridViewTextBoxColumn
            // 
            this.dueDateDataGridViewTextBoxColumn.DataPropertyName = "DueDate";
            resources.ApplyResources(this.dueDateDataGridViewTextBoxColumn, "dueDateDataGridViewTextBoxColumn");
            this.dueDateDataGridViewTextBoxColumn.Name = "dueDateDataGridViewTextBoxColumn";
            this.dueDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.dueDateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // currencyDataGridViewTextBoxColumn
            // 
            this.currencyDataGridViewTextBoxColumn.DataPropertyName = "Currency";
            resources.ApplyResources(this.currencyDataGridViewTextBoxColumn, "currencyDataGridViewTextBoxColumn");
            this.currencyDataGridViewTextBoxColumn.Name = "currencyDataGridViewTextBoxColumn";
            this.currencyDataGridViewTextBoxColumn.ReadOnly = true;
            this.currencyDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // rateDataGridViewTextBoxColumn
            // 
            this.rateDataGridViewTextBoxColumn.DataPropertyName = "Rate";
            resources.ApplyResources(this.rateDataGridViewTextBoxColumn, "rateDataGridViewTextBoxColumn");
            this.rateDataGridViewTextBoxColumn.Name = "rateDataGridViewTextBoxColumn";
            this.rateDataGridViewTextBoxColumn.ReadOnly = true;
            this.rateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // departmentDataGridViewTextBoxColumn
            // 
            this.departmentDataGridViewTextBoxColumn.DataPropertyName = "Department";
            resources.ApplyResources(this.departmentDataGridViewTextBoxColumn, "departmentDataGridViewTextBoxColumn");
            this.departmentDataGridViewTextBoxColumn.Name = "departmentDataGridViewTextBoxColumn";
            this.departmentDataGridViewTextBoxColumn.ReadOnly = true;
            this.departmentDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // contactDataGridViewTextBoxColumn
            // 
            this.contactDataGridViewTextBoxColumn.DataPropertyName = "Contact";
            resources.ApplyResources(this.contactDataGridViewTextBoxColumn, "contactDataGridViewTextBoxColumn");
            this.contactDataGridViewTextBoxColumn.Name = "contactDataGridViewTextBoxColumn";
            this.contactDataGridViewTextBoxColumn.ReadOnly = true;
            this.contactDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // BdgViewSaccountsIncome
            // 
            this.BdgViewSaccountsIncome.DataSource = typeof(DalnoTec.Data.view_saccounts);
            // 
            // BdgNavIncome
            // 
            this.BdgNavIncome.AddNewItem = null;
            this.BdgNavIncome.BindingSource = this.BdgViewSaccountsIncome;
            this.BdgNavIncome.CountItem = this.bindingNavigatorCountItem;
            this.BdgNavIncome.DeleteItem = null;
            this.BdgNavIncome.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.BdgNavIncome.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            resources.ApplyResources(this.BdgNavIncome, "BdgNavIncome");
            this.BdgNavIncome.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.BdgNavIncome.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.BdgNavIncome.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.BdgNavIncome.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.BdgNavIncome.Name = "BdgNavIncome";
            this.BdgNavIncome.PositionItem = this.bindingNavigatorPositionItem;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            // 
            // tabCosts
            // 
            this.tabCosts.Controls.Add(this.GridExpense);
            this.tabCosts.Controls.Add(this.BdgNavExpense);
            resources.ApplyResources(this.tabCosts, "tabCosts");
            this.tabCosts.Name = "tabCosts";
            this.tabCosts.UseVisualStyleBackColor = true;
            // 
            // GridExpense
            // 
            this.GridExpense.AllowUserToAddRows = false;
            this.GridExpense.AllowUserToDeleteRows = false;
            this.GridExpense.AutoGenerateColumns = false;
            this.GridExpense.AutoGenerateContextFilters = true;
            this.GridExpense.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridExpense.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tranxNbDataGridViewTextBoxColumn1,
            this.refDataGridViewTextBoxColumn1,
            this.typeArDataGridViewTextBoxColumn1,
            this.typeEnDataGridViewTextBoxColumn1,
            this.aIDDataGridViewTextBoxColumn1,
            this.accountDataGridViewTextBoxColumn1,
            this.debitDataGridViewTextBoxColumn1,
            this.creditDataGridViewTextBoxColumn1,
            this.notesDataGridViewTextBoxColumn1,
            this.dateDataGridViewTextBoxColumn1,
            this.dueDateDataGridViewTextBoxColumn1,
            this.currencyDataGridViewTextBoxColumn1,
            this.rateDataGridViewTextBoxColumn1,
            this.departmentDataGridViewTextBoxColumn1,
            this.contactDataGridViewTextBoxColumn1});
            this.GridExpense.DataSource = this.BdgViewSaccountsExpense;
            this.GridExpense.DateWithTime = false;
            resources.ApplyResources(this.GridExpense, "GridExpense");
            this.GridExpense.Name = "GridExpense";
            this.GridExpense.ReadOnly = true;
            this.GridExpense.RowHeadersVisible = false;
            this.GridExpense.RowTemplate.Height = 24;
            this.GridExpense.TimeFilter = false;
            this.GridExpense.SortStringChanged += new System.EventHandler(this.GridExpense_SortStringChanged);
            this.GridExpense.FilterStringChanged += new System.EventHandler(this.GridExpense_FilterStringChanged);
            // 
            // tranxNbDataGridViewTextBoxColumn1
            // 
            this.tranxNbDataGridViewTextBoxColumn1.DataPropertyName = "TranxNb";
            resources.ApplyResources(this.tranxNbDataGridViewTextBoxColumn1, "tranxNbDataGridViewTextBoxColumn1");
            this.tranxNbDataGridViewTextBoxColumn1.Name = "tranxNbDataGridViewTextBoxColumn1";
            this.tranxNbDataGridViewTextBoxColumn1.ReadOnly = true;
            this.tranxNbDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // refDataGridViewTextBoxColumn1
            // 
            this.refDataGridViewTextBoxColumn1.DataPropertyName = "Ref";
            resources.ApplyResources(this.refDataGridViewTextBoxColumn1, "refDataGridViewTextBoxColumn1");
            this.refDataGridViewTextBoxColumn1.Name = "refDataGridViewTextBoxColumn1";
            this.refDataGridViewTextBoxColumn1.ReadOnly = true;
            this.refDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // typeArDataGridViewTextBoxColumn1
            // 
            this.typeArDataGridViewTextBoxColumn1.DataPropertyName = "TypeAr";
            resources.ApplyResources(this.typeArDataGridViewTextBoxColumn1, "typeArDataGridViewTextBoxColumn1");
            this.typeArDataGridViewTextBoxColumn1.Name = "typeArDataGridViewTextBoxColumn1";
            this.typeArDataGridViewTextBoxColumn1.ReadOnly = true;
            this.typeArDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // typeEnDataGridViewTextBoxColumn1
            // 
            this.typeEnDataGridViewTextBoxColumn1.DataPropertyName = "TypeEn";
            resources.ApplyResources(this.typeEnDataGridViewTextBoxColumn1, "typeEnDataGridViewTextBoxColumn1");
            this.typeEnDataGridViewTextBoxColumn1.Name = "typeEnDataGridViewTextBoxColumn1";
            this.typeEnDataGridViewTextBoxColumn1.ReadOnly = true;
            this.typeEnDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // aIDDataGridViewTextBoxColumn1
            // 
            this.aIDDataGridViewTextBoxColumn1.DataPropertyName = "AID";
            resources.ApplyResources(this.aIDDataGridViewTextBoxColumn1, "aIDDataGridViewTextBoxColumn1");
            this.aIDDataGridViewTextBoxColumn1.Name = "aIDDataGridViewTextBoxColumn1";
            this.aIDDataGridViewTextBoxColumn1.ReadOnly = true;
            this.aIDDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // accountDataGridViewTextBoxColumn1
            // 
            this.accountDataGridViewTextBoxColumn1.DataPropertyName = "Account";
            resources.ApplyResources(this.accountDataGridViewTextBoxColumn1, "accountDataGridViewTextBoxColumn1");
            this.accountDataGridViewTextBoxColumn1.Name = "accountDataGridViewTextBoxColumn1";
            this.accountDataGridViewTextBoxColumn1.ReadOnly = true;
            this.accountDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // debitDataGridViewTextBoxColumn1
            // 
            this.debitDataGridViewTextBoxColumn1.DataPropertyName = "Debit";
            resources.ApplyResources(this.debitDataGridViewTextBoxColumn1, "debitDataGridViewTextBoxColumn1");
            this.debitDataGridViewTextBoxColumn1.Name = "debitDataGridViewTextBoxColumn1";
            this.debitDataGridViewTextBoxColumn1.ReadOnly = true;
            this.debitDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // creditDataGridViewTextBoxColumn1
            // 
            this.creditDataGridViewTextBoxColumn1.DataPropertyName = "Credit";
            resources.ApplyResources(this.creditDataGridViewTextBoxColumn1, "creditDataGridViewTextBoxColumn1");
            this.creditDataGridViewTextBoxColumn1.Name = "creditDataGridViewTextBoxColumn1";
            this.creditDataGridViewTextBoxColumn1.ReadOnly = true;
            this.creditDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // notesDataGridViewTextBoxColumn1
            // 
            this.notesDataGridViewTextBoxColumn1.DataPropertyName = "Notes";
            resources.ApplyResources(this.notesDataGridViewTextBoxColumn1, "notesDataGridViewTextBoxColumn1");
            this.notesDataGridViewTextBoxColumn1.Name = "notesDataGridViewTextBoxColumn1";
            this.notesDataGridViewTextBoxColumn1.ReadOnly = true;
            this.notesDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dateDataGridViewTextBoxColumn1
            // 
            this.dateDataGridViewTextBoxColumn1.DataPropertyName = "Date";
            resources.ApplyResources(this.dateDataGridViewTextBoxColumn1, "dateDataGridViewTextBoxColumn1");
            this.dateDataGridViewTextBoxColumn1.Name = "dateDataGridViewTextBoxColumn1";
            this.dateDataGridViewTextBoxColumn1.ReadOnly = true;
            this.dateDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dueDateDataGridViewTextBoxColumn1
            // 
            this.dueDateDataGridViewTextBoxColumn1.DataPropertyName = "DueDate";
            resources.ApplyResources(this.dueDateDataGridViewTextBoxColumn1, "dueDateDataGridViewTextBoxColumn1");
            this.dueDateDataGridViewTextBoxColumn1.Name = "dueDateDataGridViewTextBoxColumn1";
            this.dueDateDataGridViewTextBoxColumn1.ReadOnly = true;
            this.dueDateDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // currencyDataGridViewTextBoxColumn1
            // 
            this.currencyDataGridViewTextBoxColumn1.DataPropertyName = "Currency";
            resources.ApplyResources(this.currencyDataGridViewTextBoxColumn1, "currencyDataGridViewTextBoxColumn1");
            this.currencyDataGridViewTextBoxColumn1.Name = "currencyDataGridViewTextBoxColumn1";
            this.currencyDataGridViewTextBoxColumn1.ReadOnly = true;
            this.currencyDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // rateDataGridViewTextBoxColumn1
            // 
            this.rateDataGridViewTextBoxColumn1.DataPropertyName = "Rate";
            resources.ApplyResources(this.rateDataGridViewTextBoxColumn1, "rateDataGridViewTextBoxColumn1");
            this.rateDataGridViewTextBoxColumn1.Name = "rateDataGridViewTextBoxColumn1";
            this.rateDataGridViewTextBoxColumn1.ReadOnly = true;
            this.rateDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // departmentDataGridViewTextBoxColumn1
            // 
            this.departmentDataGridViewTextBoxColumn1.DataPropertyName = "Department";
            resources.ApplyResources(this.departmentDataGridViewTextBoxColumn1, "departmentDataGridViewTextBoxColumn1");
            this.departmentDataGridViewTextBoxColumn1.Name = "departmentDataGridViewTextBoxColumn1";
            this.departmentDataGridViewTextBoxColumn1.ReadOnly = true;
            this.departmentDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // contactDataGridViewTextBoxColumn1
            // 
            this.contactDataGridViewTextBoxColumn1.DataPropertyName = "Contact";
            resources.ApplyResources(this.contactDataGridViewTextBoxColumn1, "contactDataGridViewTextBoxColumn1");
            this.contactDataGridViewTextBoxColumn1.Name = "contactDataGridViewTextBoxColumn1";
            this.contactDataGridViewTextBoxColumn1.ReadOnly = true;
            this.contactDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // BdgViewSaccountsExpense
            // 
            this.BdgViewSaccountsExpense.DataSource = typeof(DalnoTec.Data.view_saccounts);
            // 
            // BdgNavExpense
            // 
            this.BdgNavExpense.AddNewItem = null;
            this.BdgNavExpense.BindingSource = this.BdgViewSaccountsExpense;
            this.BdgNavExpense.CountItem = this.toolStripLabel1;
            this.BdgNavExpense.DeleteItem = null;
            this.BdgNavExpense.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.BdgNavExpense.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator1,
            this.toolStripTextBox1,
            this.toolStripLabel1,
            this.toolStripSeparator2,
            this.toolStripButton3,
            this.toolStripButton4});
            resources.ApplyResources(this.BdgNavExpense, "BdgNavExpense");
            this.BdgNavExpense.MoveFirstItem = this.toolStripButton1;
            this.BdgNavExpense.MoveLastItem = this.toolStripButton4;
            this.BdgNavExpense.MoveNextItem = this.toolStripButton3;
            this.BdgNavExpense.MovePreviousItem = this.toolStripButton2;
            this.BdgNavExpense.Name = "BdgNavExpense";
            this.BdgNavExpense.PositionItem = this.toolStripTextBox1;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripTextBox1
            // 
            resources.ApplyResources(this.toolStripTextBox1, "toolStripTextBox1");
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.Name = "toolStripButton4";
            // 
            // RptProfitByCategory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RptProfitByCategory";
            this.Load += new System.EventHandler(this.RptProfitByCategory_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabSales.ResumeLayout(false);
            this.tabSales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgViewSaccountsIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgNavIncome)).EndInit();
            this.BdgNavIncome.ResumeLayout(false);
            this.BdgNavIncome.PerformLayout();
            this.tabCosts.ResumeLayout(false);
            this.tabCosts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridExpense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgViewSaccountsExpense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BdgNavExpense)).EndInit();
            this.BdgNavExpense.ResumeLayout(false);
            this.BdgNavExpense.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
