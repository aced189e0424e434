using System.Data;

namespace DalnoTec.Reports
{
    partial class RptSalesProfit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public class MyProfit
        {
            public string Item { get; set; }

            public string Description { get; set; }

            public double Qty { get; set; }

            public double AvgCost { get; set; }

            public double AvgPrice { get; set; }

            public double TotalCost { get; set; }

            public double TotalSales { get; set; }

            public double Profit { get; set; }

            public double ProfitPercentage { get; set; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptSalesProfit));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.dteTo = new System.Windows.Forms.DateTimePicker();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.dteFrom = new System.Windows.Forms.DateTimePicker();
            this.cbxCategoryType = new System.Windows.Forms.ComboBox();
            this.cbxList = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtCost = new Syncfusion.Windows.Forms.Tools.CurrencyEdit();
            this.txtTotal = new Syncfusion.Windows.Forms.Tools.CurrencyEdit();
            this.txtProfit = new Syncfusion.Windows.Forms.Tools.CurrencyEdit();
            this.txtQty = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtPercentage = new Syncfusion.Windows.Forms.Tools.PercentTextBox();
            this.dataGridView1 = new ADGV.AdvancedDataGridView();
            this.myProfitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.itemDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avgCostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avgPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalCostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalSalesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profitPercentageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost.TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfit.TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myProfitBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.dteTo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnExport, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFromDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblToDate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dteFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbxCategoryType, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbxList, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPrint, 7, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.img_Close;
            this.btnClose.Name = "btnClose";
            this.tableLayoutPanel1.SetRowSpan(this.btnClose, 2);
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // dteTo
            // 
            resources.ApplyResources(this.dteTo, "dteTo");
            this.tableLayoutPanel1.SetColumnSpan(this.dteTo, 2);
            this.dteTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteTo.Name = "dteTo";
            this.dteTo.ShowCheckBox = true;
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.Name = "btnExport";
            this.tableLayoutPanel1.SetRowSpan(this.btnExport, 2);
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            // 
            // lblToDate
            // 
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.Name = "lblToDate";
            // 
            // dteFrom
            // 
            resources.ApplyResources(this.dteFrom, "dteFrom");
            this.tableLayoutPanel1.SetColumnSpan(this.dteFrom, 2);
            this.dteFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.ShowCheckBox = true;
            // 
            // cbxCategoryType
            // 
            resources.ApplyResources(this.cbxCategoryType, "cbxCategoryType");
            this.tableLayoutPanel1.SetColumnSpan(this.cbxCategoryType, 2);
            this.cbxCategoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCategoryType.FormattingEnabled = true;
            this.cbxCategoryType.Name = "cbxCategoryType";
            this.cbxCategoryType.SelectedIndexChanged += new System.EventHandler(this.CbxCategoryType_SelectedIndexChanged);
            // 
            // cbxList
            // 
            resources.ApplyResources(this.cbxList, "cbxList");
            this.cbxList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbxList.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tableLayoutPanel1.SetColumnSpan(this.cbxList, 2);
            this.cbxList.FormattingEnabled = true;
            this.cbxList.Name = "cbxList";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.Image = global::DalnoTec.Properties.Resources.img_Search;
            this.btnSearch.Name = "btnSearch";
            this.tableLayoutPanel1.SetRowSpan(this.btnSearch, 2);
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.Image = global::DalnoTec.Properties.Resources.img_Print;
            this.btnPrint.Name = "btnPrint";
            this.tableLayoutPanel1.SetRowSpan(this.btnPrint, 2);
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.txtCost, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtTotal, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtProfit, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTotal, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtQty, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtPercentage, 8, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // txtCost
            // 
            resources.ApplyResources(this.txtCost, "txtCost");
            this.txtCost.BeforeTouchSize = new System.Drawing.Size(125, 27);
            // 
            // txtCost.CalculatorButton
            // 
            this.txtCost.CalculatorButton.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCost.CalculatorButton.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Vista;
            this.txtCost.CalculatorButton.Image = ((System.Drawing.Image)(resources.GetObject("txtCost.CalculatorButton.Image")));
            this.txtCost.CalculatorButton.Name = "";
            this.txtCost.CalculatorButton.PreferredWidth = 24;
            this.txtCost.CalculatorButton.TabIndex = ((int)(resources.GetObject("txtCost.CalculatorButton.TabIndex")));
            this.txtCost.CalculatorButton.ThemeName = "WindowsXP";
            this.txtCost.Name = "txtCost";
            this.txtCost.ShowCalculator = false;
            // 
            // 
            // 
            this.txtCost.TextBox.BeforeTouchSize = new System.Drawing.Size(128, 26);
            this.txtCost.TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCost.TextBox.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtCost.TextBox.Location = ((System.Drawing.Point)(resources.GetObject("txtCost.TextBox.Location")));
            this.txtCost.TextBox.Name = "";
            this.txtCost.TextBox.ReadOnly = true;
            this.txtCost.TextBox.Size = ((System.Drawing.Size)(resources.GetObject("txtCost.TextBox.Size")));
            this.txtCost.TextBox.TabIndex = ((int)(resources.GetObject("txtCost.TextBox.TabIndex")));
            this.txtCost.TextBox.Text = resources.GetString("txtCost.TextBox.Text");
            this.txtCost.TextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCost.TextBox.TextAlign")));
            // 
            // txtTotal
            // 
            resources.ApplyResources(this.txtTotal, "txtTotal");
            this.txtTotal.BeforeTouchSize = new System.Drawing.Size(125, 27);
            // 
            // txtTotal.CalculatorButton
            // 
            this.txtTotal.CalculatorButton.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtTotal.CalculatorButton.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Vista;
            this.txtTotal.CalculatorButton.Image = ((System.Drawing.Image)(resources.GetObject("txtTotal.CalculatorButton.Image")));
            this.txtTotal.CalculatorButton.Name = "";
            this.txtTotal.CalculatorButton.PreferredWidth = 24;
            this.txtTotal.CalculatorButton.TabIndex = ((int)(resources.GetObject("txtTotal.CalculatorButton.TabIndex")));
            this.txtTotal.CalculatorButton.ThemeName = "WindowsXP";
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ShowCalculator = false;
            // 
            // 
            // 
            this.txtTotal.TextBox.BeforeTouchSize = new System.Drawing.Size(128, 26);
            this.txtTotal.TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotal.TextBox.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtTotal.TextBox.Location = ((System.Drawing.Point)(resources.GetObject("txtTotal.TextBox.Location")));
            this.txtTotal.TextBox.Name = "";
            this.txtTotal.TextBox.ReadOnly = true;
            this.txtTotal.TextBox.Size = ((System.Drawing.Size)(resources.GetObject("txtTotal.TextBox.Size")));
            this.txtTotal.TextBox.TabIndex = ((int)(resources.GetObject("txtTotal.TextBox.TabIndex")));
            this.txtTotal.TextBox.Text = resources.GetString("txtTotal.TextBox.Text");
            this.txtTotal.TextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTotal.TextBox.TextAlign")));
            // 
            // txtProfit
            // 
            resources.ApplyResources(this.txtProfit, "txtProfit");
            this.txtProfit.BeforeTouchSize = new System.Drawing.Size(125, 27);
            // 
            // txtProfit.CalculatorButton
            // 
            this.txtProfit.CalculatorButton.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtProfit.CalculatorButton.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Vista;
            this.txtProfit.CalculatorButton.Image = ((System.Drawing.Image)(resources.GetObject("txtProfit.CalculatorButton.Image")));
            this.txtProfit.CalculatorButton.Name = "";
            this.txtProfit.CalculatorButton.PreferredWidth = 24;
            this.txtProfit.CalculatorButton.TabIndex = ((int)(resources.GetObject("txtProfit.CalculatorButton.TabIndex")));
            this.txtProfit.CalculatorButton.ThemeName = "WindowsXP";
            this.txtProfit.Name = "txtProfit";
            this.txtProfit.ShowCalculator = false;
            // 
            // 
            // 
            this.txtProfit.TextBox.BeforeTouchSize = new System.Drawing.Size(128, 26);
            this.txtProfit.TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProfit.TextBox.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtProfit.TextBox.Location = ((System.Drawing.Point)(resources.GetObject("txtProfit.TextBox.Location")));
            this.txtProfit.TextBox.Name = "";
            this.txtProfit.TextBox.ReadOnly = true;
            this.txtProfit.TextBox.Size = ((System.Drawing.Size)(resources.GetObject("txtProfit.TextBox.Size")));
            this.txtProfit.TextBox.TabIndex = ((int)(resources.GetObject("txtProfit.TextBox.TabIndex")));
            this.txtProfit.TextBox.Text = resources.GetString("txtProfit.TextBox.Text");
            this.txtProfit.TextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtProfit.TextBox.TextAlign")));
            // 
            // txtQty
            // 
            resources.ApplyResources(this.txtQty, "txtQty");
            this.txtQty.BeforeTouchSize = new System.Drawing.Size(128, 26);
            this.txtQty.DoubleValue = 0D;
            this.txtQty.Name = "txtQty";
            this.txtQty.ReadOnly = true;
            // 
            // txtPercentage
            // 
            resources.ApplyResources(this.txtPercentage, "txtPercentage");
            this.txtPercentage.BeforeTouchSize = new System.Drawing.Size(128, 26);
            this.txtPercentage.Name = "txtPercentage";
            this.txtPercentage.ReadOnly = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoGenerateContextFilters = true;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.qtyDataGridViewTextBoxColumn,
            this.avgCostDataGridViewTextBoxColumn,
            this.avgPriceDataGridViewTextBoxColumn,
            this.totalCostDataGridViewTextBoxColumn,
            this.totalSalesDataGridViewTextBoxColumn,
            this.profitDataGridViewTextBoxColumn,
            this.profitPercentageDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.myProfitBindingSource;
            this.dataGridView1.DateWithTime = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.TimeFilter = false;
            this.dataGridView1.SortStringChanged += new System.EventHandler(this.dataGridView1_SortStringChanged);
            this.dataGridView1.FilterStringChanged += new System.EventHandler(this.dataGridView1_FilterStringChanged);
            // 
            // myProfitBindingSource
            // 
            this.myProfitBindingSource.DataSource = typeof(RptSalesProfit.MyProfit);
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.BindingSource = this.myProfitBindingSource;
            this.bindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            resources.ApplyResources(this.bindingNavigator1, "bindingNavigator1");
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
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
            // itemDataGridViewTextBoxColumn
            // 
            this.itemDataGridViewTextBoxColumn.DataPropertyName = "Item";
            resources.ApplyResources(this.itemDataGridViewTextBoxColumn, "itemDataGridViewTextBoxColumn");
            this.itemDataGridViewTextBoxColumn.Name = "itemDataGridViewTextBoxColumn";
            this.itemDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // qtyDataGridViewTextBoxColumn
            // 
            this.qtyDataGridViewTextBoxColumn.DataPropertyName = "Qty";
            resources.ApplyResources(this.qtyDataGridViewTextBoxColumn, "qtyDataGridViewTextBoxColumn");
            this.qtyDataGridViewTextBoxColumn.Name = "qtyDataGridViewTextBoxColumn";
            this.qtyDataGridViewTextBoxColumn.ReadOnly = true;
            this.qtyDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // avgCostDataGridViewTextBoxColumn
            // 
            this.avgCostDataGridViewTextBoxColumn.DataPropertyName = "AvgCost";
            resources.ApplyResources(this.avgCostDataGridViewTextBoxColumn, "avgCostDataGridViewTextBoxColumn");
            this.avgCostDataGridViewTextBoxColumn.Name = "avgCostDataGridViewTextBoxColumn";
            this.avgCostDataGridViewTextBoxColumn.ReadOnly = true;
            this.avgCostDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // avgPriceDataGridViewTextBoxColumn
            // 
            this.avgPriceDataGridViewTextBoxColumn.DataPropertyName = "AvgPrice";
            resources.ApplyResources(this.avgPriceDataGridViewTextBoxColumn, "avgPriceDataGridViewTextBoxColumn");
            this.avgPriceDataGridViewTextBoxColumn.Name = "avgPriceDataGridViewTextBoxColumn";
            this.avgPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.avgPriceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // totalCostDataGridViewTextBoxColumn
            // 
            this.totalCostDataGridViewTextBoxColumn.DataPropertyName = "TotalCost";
            resources.ApplyResources(this.totalCostDataGridViewTextBoxColumn, "totalCostDataGridViewTextBoxColumn");
            this.totalCostDataGridViewTextBoxColumn.Name = "totalCostDataGridViewTextBoxColumn";
            this.totalCostDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalCostDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // totalSalesDataGridViewTextBoxColumn
            // 
            this.totalSalesDataGridViewTextBoxColumn.DataPropertyName = "TotalSales";
            resources.ApplyResources(this.totalSalesDataGridViewTextBoxColumn, "totalSalesDataGridViewTextBoxColumn");
            this.totalSalesDataGridViewTextBoxColumn.Name = "totalSalesDataGridViewTextBoxColumn";
            this.totalSalesDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalSalesDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // profitDataGridViewTextBoxColumn
            // 
            this.profitDataGridViewTextBoxColumn.DataPropertyName = "Profit";
            resources.ApplyResources(this.profitDataGridViewTextBoxColumn, "profitDataGridViewTextBoxColumn");
            this.profitDataGridViewTextBoxColumn.Name = "profitDataGridViewTextBoxColumn";
            this.profitDataGridViewTextBoxColumn.ReadOnly = true;
            this.profitDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // profitPercentageDataGridViewTextBoxColumn
            // 
            this.profitPercentageDataGridViewTextBoxColumn.DataPropertyName = "ProfitPercentage";
            resources.ApplyResources(this.profitPercentageDataGridViewTextBoxColumn, "profitPercentageDataGridViewTextBoxColumn");
            this.profitPercentageDataGridViewTextBoxColumn.Name = "profitPercentageDataGridViewTextBoxColumn";
            this.profitPercentageDataGridViewTextBoxColumn.ReadOnly = true;
            this.profitPercentageDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // RptSalesProfit 
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bindingNavigator1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RptSalesProfit";
            this.Load += new System.EventHandler(this.RptSales_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost.TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfit.TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myProfitBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DateTimePicker dteTo;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker dteFrom;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Syncfusion.Windows.Forms.Tools.CurrencyEdit txtCost;
        private Syncfusion.Windows.Forms.Tools.CurrencyEdit txtTotal;
        private Syncfusion.Windows.Forms.Tools.CurrencyEdit txtProfit;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtQty;
        private Syncfusion.Windows.Forms.Tools.PercentTextBox txtPercentage;
        private ADGV.AdvancedDataGridView dataGridView1;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ComboBox cbxCategoryType;
        private System.Windows.Forms.BindingSource myProfitBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn avgCostDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn avgPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalCostDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalSalesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn profitDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn profitPercentageDataGridViewTextBoxColumn;
        private System.Windows.Forms.ComboBox cbxList;
        private System.Windows.Forms.Button btnPrint;
        #endregion
    }
}
