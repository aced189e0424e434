namespace DalnoTec.Reports
{
    partial class RptProfit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptProfit));
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dteTo = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dteFrom = new System.Windows.Forms.DateTimePicker();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblHelp = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab1 = new System.Windows.Forms.TabPage();
            this.tblProfit = new System.Windows.Forms.TableLayoutPanel();
            this.lblCustomerDivider = new System.Windows.Forms.Label();
            this.lblCapital = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblBank = new System.Windows.Forms.Label();
            this.lblCash = new System.Windows.Forms.Label();
            this.lblComing = new System.Windows.Forms.Label();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.lblNetToPay = new System.Windows.Forms.Label();
            this.lblSupplierDivider = new System.Windows.Forms.Label();
            this.lblDivider = new System.Windows.Forms.Label();
            this.txtProfit = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtSupplier = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtNetToPay = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.lblProfit = new System.Windows.Forms.Label();
            this.txtCustomer = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtBank = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtCash = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtCapital = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtComing = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.tab2 = new System.Windows.Forms.TabPage();
            this.tblComingProfit = new System.Windows.Forms.TableLayoutPanel();
            this.lblSales = new System.Windows.Forms.Label();
            this.lblPurchases = new System.Windows.Forms.Label();
            this.lblSalesPurchaseTotals = new System.Windows.Forms.Label();
            this.lblExpenses = new System.Windows.Forms.Label();
            this.lblIncomeExpenseTotal = new System.Windows.Forms.Label();
            this.lblSalesPurchaseDivider = new System.Windows.Forms.Label();
            this.lblUpperTotal = new System.Windows.Forms.Label();
            this.lblIncomeExpenseDivider = new System.Windows.Forms.Label();
            this.lblComingDivider = new System.Windows.Forms.Label();
            this.txtSales = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtPurchase = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtSalesPurchaseTotals = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtIncomeExpenseTotal = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtExpense = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.lblIncomes = new System.Windows.Forms.Label();
            this.txtIncome = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.lblWorker = new System.Windows.Forms.Label();
            this.lblNet = new System.Windows.Forms.Label();
            this.txtWorker = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtNetProfit = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab1.SuspendLayout();
            this.tblProfit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetToPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComing)).BeginInit();
            this.tab2.SuspendLayout();
            this.tblComingProfit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesPurchaseTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeExpenseTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetProfit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.Name = "lblFrom";
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // dteTo
            // 
            resources.ApplyResources(this.dteTo, "dteTo");
            this.dteTo.Checked = false;
            this.dteTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteTo.Name = "dteTo";
            this.dteTo.ShowCheckBox = true;
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.Image = global::DalnoTec.Properties.Resources.img_Search;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dteFrom
            // 
            resources.ApplyResources(this.dteFrom, "dteFrom");
            this.dteFrom.Checked = false;
            this.dteFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.ShowCheckBox = true;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.ForeColor = System.Drawing.Color.Red;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblHelp
            // 
            resources.ApplyResources(this.lblHelp, "lblHelp");
            this.lblHelp.Image = global::DalnoTec.Properties.Resources.img_Help;
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblHelp, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblFrom, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dteTo, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTo, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.dteFrom, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSearch, 4, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab1);
            this.tabControl1.Controls.Add(this.tab2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tab1
            // 
            this.tab1.Controls.Add(this.tblProfit);
            resources.ApplyResources(this.tab1, "tab1");
            this.tab1.Name = "tab1";
            this.tab1.UseVisualStyleBackColor = true;
            // 
            // tblProfit
            // 
            resources.ApplyResources(this.tblProfit, "tblProfit");
            this.tblProfit.Controls.Add(this.lblCustomerDivider, 0, 4);
            this.tblProfit.Controls.Add(this.lblCapital, 0, 3);
            this.tblProfit.Controls.Add(this.lblCustomer, 0, 0);
            this.tblProfit.Controls.Add(this.lblBank, 0, 1);
            this.tblProfit.Controls.Add(this.lblCash, 0, 2);
            this.tblProfit.Controls.Add(this.lblComing, 0, 5);
            this.tblProfit.Controls.Add(this.lblSupplier, 3, 3);
            this.tblProfit.Controls.Add(this.lblNetToPay, 3, 5);
            this.tblProfit.Controls.Add(this.lblSupplierDivider, 3, 4);
            this.tblProfit.Controls.Add(this.lblDivider, 0, 6);
            this.tblProfit.Controls.Add(this.txtProfit, 2, 7);
            this.tblProfit.Controls.Add(this.txtSupplier, 4, 3);
            this.tblProfit.Controls.Add(this.txtNetToPay, 4, 5);
            this.tblProfit.Controls.Add(this.lblProfit, 1, 7);
            this.tblProfit.Controls.Add(this.txtCustomer, 1, 0);
            this.tblProfit.Controls.Add(this.txtBank, 1, 1);
            this.tblProfit.Controls.Add(this.txtCash, 1, 2);
            this.tblProfit.Controls.Add(this.txtCapital, 1, 3);
            this.tblProfit.Controls.Add(this.txtComing, 1, 5);
            this.tblProfit.Name = "tblProfit";
            // 
            // lblCustomerDivider
            // 
            resources.ApplyResources(this.lblCustomerDivider, "lblCustomerDivider");
            this.lblCustomerDivider.BackColor = System.Drawing.Color.Black;
            this.tblProfit.SetColumnSpan(this.lblCustomerDivider, 2);
            this.lblCustomerDivider.Name = "lblCustomerDivider";
            // 
            // lblCapital
            // 
            resources.ApplyResources(this.lblCapital, "lblCapital");
            this.lblCapital.ForeColor = System.Drawing.Color.Green;
            this.lblCapital.Name = "lblCapital";
            // 
            // lblCustomer
            // 
            resources.ApplyResources(this.lblCustomer, "lblCustomer");
            this.lblCustomer.ForeColor = System.Drawing.Color.Green;
            this.lblCustomer.Name = "lblCustomer";
            // 
            // lblBank
            // 
            resources.ApplyResources(this.lblBank, "lblBank");
            this.lblBank.ForeColor = System.Drawing.Color.Green;
            this.lblBank.Name = "lblBank";
            // 
            // lblCash
            // 
            resources.ApplyResources(this.lblCash, "lblCash");
            this.lblCash.ForeColor = System.Drawing.Color.Green;
            this.lblCash.Name = "lblCash";
            // 
            // lblComing
            // 
            resources.ApplyResources(this.lblComing, "lblComing");
            this.lblComing.ForeColor = System.Drawing.Color.Green;
            this.lblComing.Name = "lblComing";
            // 
            // lblSupplier
            // 
            resources.ApplyResources(this.lblSupplier, "lblSupplier");
            this.lblSupplier.ForeColor = System.Drawing.Color.Red;
            this.lblSupplier.Name = "lblSupplier";
            // 
            // lblNetToPay
            // 
            resources.ApplyResources(this.lblNetToPay, "lblNetToPay");
            this.lblNetToPay.ForeColor = System.Drawing.Color.Red;
            this.lblNetToPay.Name = "lblNetToPay";
            // 
            // lblSupplierDivider
            // 
            resources.ApplyResources(this.lblSupplierDivider, "lblSupplierDivider");
            this.lblSupplierDivider.BackColor = System.Drawing.Color.Black;
            this.tblProfit.SetColumnSpan(this.lblSupplierDivider, 2);
            this.lblSupplierDivider.Name = "lblSupplierDivider";
            // 
            // lblDivider
            // 
            resources.ApplyResources(this.lblDivider, "lblDivider");
            this.lblDivider.BackColor = System.Drawing.Color.Black;
            this.tblProfit.SetColumnSpan(this.lblDivider, 5);
            this.lblDivider.Name = "lblDivider";
            // 
            // txtProfit
            // 
            resources.ApplyResources(this.txtProfit, "txtProfit");
            this.txtProfit.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.tblProfit.SetColumnSpan(this.txtProfit, 2);
            this.txtProfit.DoubleValue = 0D;
            this.txtProfit.Name = "txtProfit";
            this.txtProfit.ReadOnly = true;
            // 
            // txtSupplier
            // 
            resources.ApplyResources(this.txtSupplier, "txtSupplier");
            this.txtSupplier.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtSupplier.DoubleValue = 0D;
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.ReadOnly = true;
            // 
            // txtNetToPay
            // 
            resources.ApplyResources(this.txtNetToPay, "txtNetToPay");
            this.txtNetToPay.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtNetToPay.DoubleValue = 0D;
            this.txtNetToPay.Name = "txtNetToPay";
            this.txtNetToPay.ReadOnly = true;
            // 
            // lblProfit
            // 
            resources.ApplyResources(this.lblProfit, "lblProfit");
            this.lblProfit.ForeColor = System.Drawing.Color.Blue;
            this.lblProfit.Name = "lblProfit";
            // 
            // txtCustomer
            // 
            resources.ApplyResources(this.txtCustomer, "txtCustomer");
            this.txtCustomer.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtCustomer.DoubleValue = 0D;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.ReadOnly = true;
            // 
            // txtBank
            // 
            resources.ApplyResources(this.txtBank, "txtBank");
            this.txtBank.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtBank.DoubleValue = 0D;
            this.txtBank.Name = "txtBank";
            this.txtBank.ReadOnly = true;
            // 
            // txtCash
            // 
            resources.ApplyResources(this.txtCash, "txtCash");
            this.txtCash.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtCash.DoubleValue = 0D;
            this.txtCash.Name = "txtCash";
            this.txtCash.ReadOnly = true;
            // 
            // txtCapital
            // 
            resources.ApplyResources(this.txtCapital, "txtCapital");
            this.txtCapital.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtCapital.DoubleValue = 0D;
            this.txtCapital.Name = "txtCapital";
            this.txtCapital.ReadOnly = true;
            // 
            // txtComing
            // 
            resources.ApplyResources(this.txtComing, "txtComing");
            this.txtComing.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtComing.DoubleValue = 0D;
            this.txtComing.Name = "txtComing";
            this.txtComing.ReadOnly = true;
            // 
            // tab2
            // 
            this.tab2.Controls.Add(this.tblComingProfit);
            resources.ApplyResources(this.tab2, "tab2");
            this.tab2.Name = "tab2";
            this.tab2.UseVisualStyleBackColor = true;
            // 
            // tblComingProfit
            // 
            resources.ApplyResources(this.tblComingProfit, "tblComingProfit");
            this.tblComingProfit.Controls.Add(this.lblSales, 0, 0);
            this.tblComingProfit.Controls.Add(this.lblPurchases, 0, 1);
            this.tblComingProfit.Controls.Add(this.lblSalesPurchaseTotals, 0, 3);
            this.tblComingProfit.Controls.Add(this.lblExpenses, 3, 1);
            this.tblComingProfit.Controls.Add(this.lblIncomeExpenseTotal, 3, 3);
            this.tblComingProfit.Controls.Add(this.lblSalesPurchaseDivider, 0, 2);
            this.tblComingProfit.Controls.Add(this.lblUpperTotal, 0, 4);
            this.tblComingProfit.Controls.Add(this.lblIncomeExpenseDivider, 3, 2);
            this.tblComingProfit.Controls.Add(this.lblComingDivider, 0, 6);
            this.tblComingProfit.Controls.Add(this.txtSales, 1, 0);
            this.tblComingProfit.Controls.Add(this.txtPurchase, 1, 1);
            this.tblComingProfit.Controls.Add(this.txtSalesPurchaseTotals, 1, 3);
            this.tblComingProfit.Controls.Add(this.txtIncomeExpenseTotal, 4, 3);
            this.tblComingProfit.Controls.Add(this.txtExpense, 4, 1);
            this.tblComingProfit.Controls.Add(this.lblIncomes, 3, 0);
            this.tblComingProfit.Controls.Add(this.txtIncome, 4, 0);
            this.tblComingProfit.Controls.Add(this.lblWorker, 1, 5);
            this.tblComingProfit.Controls.Add(this.lblNet, 1, 7);
            this.tblComingProfit.Controls.Add(this.txtWorker, 2, 5);
            this.tblComingProfit.Controls.Add(this.txtNetProfit, 2, 7);
            this.tblComingProfit.Name = "tblComingProfit";
            // 
            // lblSales
            // 
            resources.ApplyResources(this.lblSales, "lblSales");
            this.lblSales.ForeColor = System.Drawing.Color.Green;
            this.lblSales.Name = "lblSales";
            // 
            // lblPurchases
            // 
            resources.ApplyResources(this.lblPurchases, "lblPurchases");
            this.lblPurchases.ForeColor = System.Drawing.Color.Red;
            this.lblPurchases.Name = "lblPurchases";
            // 
            // lblSalesPurchaseTotals
            // 
            resources.ApplyResources(this.lblSalesPurchaseTotals, "lblSalesPurchaseTotals");
            this.lblSalesPurchaseTotals.ForeColor = System.Drawing.Color.Purple;
            this.lblSalesPurchaseTotals.Name = "lblSalesPurchaseTotals";
            // 
            // lblExpenses
            // 
            resources.ApplyResources(this.lblExpenses, "lblExpenses");
            this.lblExpenses.ForeColor = System.Drawing.Color.Red;
            this.lblExpenses.Name = "lblExpenses";
            // 
            // lblIncomeExpenseTotal
            // 
            resources.ApplyResources(this.lblIncomeExpenseTotal, "lblIncomeExpenseTotal");
            this.lblIncomeExpenseTotal.ForeColor = System.Drawing.Color.Purple;
            this.lblIncomeExpenseTotal.Name = "lblIncomeExpenseTotal";
            // 
            // lblSalesPurchaseDivider
            // 
            resources.ApplyResources(this.lblSalesPurchaseDivider, "lblSalesPurchaseDivider");
            this.lblSalesPurchaseDivider.BackColor = System.Drawing.Color.Black;
            this.tblComingProfit.SetColumnSpan(this.lblSalesPurchaseDivider, 2);
            this.lblSalesPurchaseDivider.Name = "lblSalesPurchaseDivider";
            // 
            // lblUpperTotal
            // 
            resources.ApplyResources(this.lblUpperTotal, "lblUpperTotal");
            this.lblUpperTotal.BackColor = System.Drawing.Color.Black;
            this.tblComingProfit.SetColumnSpan(this.lblUpperTotal, 5);
            this.lblUpperTotal.Name = "lblUpperTotal";
            // 
            // lblIncomeExpenseDivider
            // 
            resources.ApplyResources(this.lblIncomeExpenseDivider, "lblIncomeExpenseDivider");
            this.lblIncomeExpenseDivider.BackColor = System.Drawing.Color.Black;
            this.tblComingProfit.SetColumnSpan(this.lblIncomeExpenseDivider, 2);
            this.lblIncomeExpenseDivider.Name = "lblIncomeExpenseDivider";
            // 
            // lblComingDivider
            // 
            resources.ApplyResources(this.lblComingDivider, "lblComingDivider");
            this.lblComingDivider.BackColor = System.Drawing.Color.Black;
            this.tblComingProfit.SetColumnSpan(this.lblComingDivider, 5);
            this.lblComingDivider.Name = "lblComingDivider";
            // 
            // txtSales
            // 
            resources.ApplyResources(this.txtSales, "txtSales");
            this.txtSales.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtSales.DoubleValue = 0D;
            this.txtSales.Name = "txtSales";
            this.txtSales.ReadOnly = true;
            // 
            // txtPurchase
            // 
            resources.ApplyResources(this.txtPurchase, "txtPurchase");
            this.txtPurchase.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtPurchase.DoubleValue = 0D;
            this.txtPurchase.Name = "txtPurchase";
            this.txtPurchase.ReadOnly = true;
            // 
            // txtSalesPurchaseTotals
            // 
            resources.ApplyResources(this.txtSalesPurchaseTotals, "txtSalesPurchaseTotals");
            this.txtSalesPurchaseTotals.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtSalesPurchaseTotals.DoubleValue = 0D;
            this.txtSalesPurchaseTotals.Name = "txtSalesPurchaseTotals";
            this.txtSalesPurchaseTotals.ReadOnly = true;
            // 
            // txtIncomeExpenseTotal
            // 
            resources.ApplyResources(this.txtIncomeExpenseTotal, "txtIncomeExpenseTotal");
            this.txtIncomeExpenseTotal.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtIncomeExpenseTotal.DoubleValue = 0D;
            this.txtIncomeExpenseTotal.Name = "txtIncomeExpenseTotal";
            this.txtIncomeExpenseTotal.ReadOnly = true;
            // 
            // txtExpense
            // 
            resources.ApplyResources(this.txtExpense, "txtExpense");
            this.txtExpense.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtExpense.DoubleValue = 0D;
            this.txtExpense.Name = "txtExpense";
            this.txtExpense.ReadOnly = true;
            // 
            // lblIncomes
            // 
            resources.ApplyResources(this.lblIncomes, "lblIncomes");
            this.lblIncomes.ForeColor = System.Drawing.Color.Green;
            this.lblIncomes.Name = "lblIncomes";
            // 
            // txtIncome
            // 
            resources.ApplyResources(this.txtIncome, "txtIncome");
            this.txtIncome.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.txtIncome.DoubleValue = 0D;
            this.txtIncome.Name = "txtIncome";
            this.txtIncome.ReadOnly = true;
            // 
            // lblWorker
            // 
            resources.ApplyResources(this.lblWorker, "lblWorker");
            this.lblWorker.Name = "lblWorker";
            // 
            // lblNet
            // 
            resources.ApplyResources(this.lblNet, "lblNet");
            this.lblNet.ForeColor = System.Drawing.Color.Blue;
            this.lblNet.Name = "lblNet";
            // 
            // txtWorker
            // 
            resources.ApplyResources(this.txtWorker, "txtWorker");
            this.txtWorker.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.tblComingProfit.SetColumnSpan(this.txtWorker, 2);
            this.txtWorker.DoubleValue = 0D;
            this.txtWorker.Name = "txtWorker";
            this.txtWorker.ReadOnly = true;
            // 
            // txtNetProfit
            // 
            resources.ApplyResources(this.txtNetProfit, "txtNetProfit");
            this.txtNetProfit.BeforeTouchSize = new System.Drawing.Size(235, 23);
            this.tblComingProfit.SetColumnSpan(this.txtNetProfit, 2);
            this.txtNetProfit.DoubleValue = 0D;
            this.txtNetProfit.Name = "txtNetProfit";
            this.txtNetProfit.ReadOnly = true;
            // 
            // RptProfit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "RptProfit";
            this.Load += new System.EventHandler(this.rptProfit_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tab1.ResumeLayout(false);
            this.tblProfit.ResumeLayout(false);
            this.tblProfit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetToPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComing)).EndInit();
            this.tab2.ResumeLayout(false);
            this.tblComingProfit.ResumeLayout(false);
            this.tblComingProfit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesPurchaseTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeExpenseTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetProfit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dteFrom;
        private System.Windows.Forms.DateTimePicker dteTo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab1;
        private System.Windows.Forms.TableLayoutPanel tblProfit;
        private System.Windows.Forms.Label lblCustomerDivider;
        private System.Windows.Forms.Label lblCapital;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.Label lblCash;
        private System.Windows.Forms.Label lblComing;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.Label lblNetToPay;
        private System.Windows.Forms.Label lblProfit;
        private System.Windows.Forms.Label lblSupplierDivider;
        private System.Windows.Forms.Label lblDivider;
        private System.Windows.Forms.TabPage tab2;
        private System.Windows.Forms.TableLayoutPanel tblComingProfit;
        private System.Windows.Forms.Label lblSales;
        private System.Windows.Forms.Label lblPurchases;
        private System.Windows.Forms.Label lblSalesPurchaseTotals;
        private System.Windows.Forms.Label lblIncomes;
        private System.Windows.Forms.Label lblExpenses;
        private System.Windows.Forms.Label lblIncomeExpenseTotal;
        private System.Windows.Forms.Label lblSalesPurchaseDivider;
        private System.Windows.Forms.Label lblUpperTotal;
        private System.Windows.Forms.Label lblIncomeExpenseDivider;
        private System.Windows.Forms.Label lblNet;
        private System.Windows.Forms.Label lblWorker;
        private System.Windows.Forms.Label lblComingDivider;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtSales;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtPurchase;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtSalesPurchaseTotals;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtIncomeExpenseTotal;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtExpense;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtIncome;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtWorker;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtNetProfit;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtCustomer;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtBank;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtCash;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtCapital;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtComing;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtProfit;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtSupplier;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtNetToPay;
    }
}
