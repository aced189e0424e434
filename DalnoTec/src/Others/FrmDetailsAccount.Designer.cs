using System;
using System.Linq;
using Syncfusion.Grouping;
using Syncfusion.PivotAnalysis.Base;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.PivotAnalysis;

namespace DalnoTec.Others
{
    public partial class FrmDetailsAccount : Syncfusion.Windows.Forms.Office2010Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource _bindingSource;
        private DalnoTec.Data.Entities _ctx = new DalnoTec.Data.Entities();

        public FrmDetailsAccount(System.Windows.Forms.BindingSource bindingSource)
        {
            this.InitializeComponent();
            DalnoTec.Tools.MyStyles.Office2010FormStyle(this, true, false, true);
            DalnoTec.Tools.MyStyles.GridGroupingControlStyle(this.gridTranx);
            DalnoTec.Tools.MyStyles.GridGroupingControlStyle(this.gridItems);
            DalnoTec.Tools.MyStyles.GridGroupingControlStyle(this.gridTreatments);
            DalnoTec.Tools.MyStyles.GridGroupingControlStyle(this.gridAppts);
            DalnoTec.Tools.MyStyles.PivotStyle(this.pivotGridControl1);
            this._bindingSource = bindingSource;
            ((TableDescriptor)this.gridTranx.TableDescriptor).QueryValue += new FieldValueEventHandler(this.TableDescriptor_QueryValue);
            ((TableDescriptor)this.gridTranx.TableDescriptor).SaveValue += new FieldValueEventHandler(this.TableDescriptor_SaveValue);
        }

        private void _bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            this._Load();
        }

        private void _Edit()
        {
            try
            {
                var current = this.viewsaccountsBindingSource.Current as DalnoTec.Data.view_saccounts;

                if (current == null)
                    return;

                if (!DalnoTec.Tools.MyFunctions.CheckRegistration(true))
                    return;

                if (current.TranxID == 26)
                {
                    if (!DalnoTec.Tools.MyFunctions.HavePrivilege(DalnoTec.Tools.MyPrivileges.P3Voucher.JournalEntry))
                        return;

                    var journal = _ctx.journals.FirstOrDefault(s => s.TranxNb == current.TranxNb);

                    if (journal != null)
                    {
                        var frmManage = new DalnoTec.Manage.FrmManageJournal(DalnoTec.Tools.MyTypes.State.Update, current.TranxID, journal.TranxNb);
                        frmManage.ShowDialog();
                    }
                }
                else if (current.TranxID >= 20)
                {
                    if (!DalnoTec.Tools.MyFunctions.HavePrivilege(DalnoTec.Tools.MyPrivileges.P3Voucher.AllowEdit))
                        return;

                    var voucher = _ctx.vouchers.FirstOrDefault(s => s.TranxNb == current.TranxNb);

                    if (voucher != null)
                    {
                        var frmManage = new DalnoTec.Manage.FrmManageVoucher(DalnoTec.Tools.MyTypes.State.Update, current.TranxID, voucher.journal.AID, voucher.journal.AAID, current.TranxNb);
                        frmManage.ShowDialog();
                    }
                }
                else
                {
                    var invoice = _ctx.invoices.FirstOrDefault(s => s.TranxNb == current.TranxNb);

                    if (invoice != null)
                    {
                        if (!DalnoTec.Tools.MyFunctions.HavePrivilege(invoice.Closed == 0 ? DalnoTec.Tools.MyPrivileges.P2Invoice.AllowEditOpenedInvoice : DalnoTec.Tools.MyPrivileges.P2Invoice.AllowEditClosedInvoice))
                            return;

                        var frmManage = new DalnoTec.Manage.FrmManageInvoice(DalnoTec.Tools.MyTypes.State.Update, current.TranxID, invoice.journal.AID, invoice.journal.AAID, current.TranxNb);
                        frmManage.ShowDialog();
                    }
                }

                this._Load();
            }
            catch (Exception ex)
            {
                DalnoTec.Tools.MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void _Load()
        {
            try
            {
                this._ctx.Dispose();
                this._ctx = new DalnoTec.Data.Entities();
                var current = this._bindingSource.Current as DalnoTec.Data.view_accounts;

                if (current == null)
                    return;

                if (current.TID == (int)DalnoTec.Tools.MyTypes.TypeAccount.Customer)
                {
                    this.tabAppts.Show();
                    this.tabTreatments.Show();
                    var source1 = this._ctx.view_items.Where(s => s.AID == current.AID && s.TranxID != 13 && s.TranxID != 12).OrderByDescending(s => s.Date).ToList();
                    if (current.TID == (int)DalnoTec.Tools.MyTypes.TypeAccount.Customer)
                        source1 = source1.Where(s => s.IsService == 1).ToList();
                    this.gridTreatments.TableDescriptor.VisibleColumns.Remove(DalnoTec.Properties.Settings.Default.CultureUI == "en" ? "TypeAr" : "TypeEn");
                    ((TableDescriptor)this.gridTreatments.TableDescriptor).Name = "Treatments";
                    this.viewitemsBindingSource1.DataSource = source1;
                    var source2 = this._ctx.view_schedules.Where(s => s.AID == current.AID).OrderByDescending(s => s.StartTime).ToList();
                    ((TableDescriptor)this.gridAppts.TableDescriptor).Name = "Appointments";
                    this.gridAppts.DataSource = source2;
                }
                else
                {
                    this.tabAppts.Hide();
                    this.tabTreatments.Hide();
                }

                this.tlName.Text = string.Format("{0}: {1}", current.AID, current.Name);
                this.gridTranx.TableDescriptor.VisibleColumns.Remove(DalnoTec.Properties.Settings.Default.CultureUI == "en" ? "TypeAr" : "TypeEn");
                ((TableDescriptor)this.gridTranx.TableDescriptor).Name = "Transactions";
                var source = this._ctx.view_saccounts.OrderBy(s => s.Date).ThenBy(s => s.ID).Where(s => s.AID == current.AID).ToList();
                this.viewsaccountsBindingSource.DataSource = source;
                double balance = 0.0;
                double balance2 = 0.0;

                foreach (Record record in (RecordsInTableCollectionBase)((Table)this.gridTranx.Table).Records)
                {
                    var t = (DalnoTec.Data.view_saccounts)record.GetData();
                    balance += (t.Debit - t.Credit) * t.Rate;
                    balance2 += (t.Debit - t.Credit) * t.Rate / t.Rate2;
                    record.SetValue("myBalance", balance);
                    record.SetValue("myBalance2", balance2);
                }

                var source3 = (from s in this._ctx.saccounts
                               where s.AID == current.AID && s.TranxID != 12 && s.TranxID != 13
                               group s by new { s.TranxID, en = s.type_tranx.en, ar = s.type_tranx.ar, s.Date } into s
                               select new { TranxID = s.Key.TranxID, TypeAr = s.Key.ar, TypeEn = s.Key.en, Year = s.Key.Date.Year, Month = s.Key.Date.Month, Balance = s.Sum(t => t.Debit * t.CurrRate - t.Credit * t.CurrRate) }).ToList();

                //Assigning Data source to PivotControl
                pivotGridControl1.ItemSource = source3;
                pivotGridControl1.PivotRows.Clear();
                pivotGridControl1.PivotColumns.Clear();
                pivotGridControl1.PivotCalculations.Clear();

                //Creating a PivotRow Item
                //PivotItem is the built in class in Pivot library
                var pivotRow = new PivotItem();
                pivotRow.FieldMappingName = DalnoTec.Properties.Settings.Default.CultureUI == "ar" ? "TypeAr" : "TypeEn";
                pivotRow.TotalHeader = DalnoTec.Properties.Resources.msg_Type;

                //Adding Pivot rows to PivotGridControl
                pivotGridControl1.PivotRows.Add(pivotRow);

                // create a date field as pivot column
                var pivotcolumn1 = new PivotItem();
                pivotcolumn1.FieldMappingName = "Year";
                pivotcolumn1.TotalHeader = DalnoTec.Properties.Resources.msg_Year;

                var pivotcolumn2 = new PivotItem();
                pivotcolumn2.FieldMappingName = "Month";
                pivotcolumn2.TotalHeader = DalnoTec.Properties.Resources.msg_Month;

                pivotGridControl1.PivotColumns.Add(pivotcolumn1);
                pivotGridControl1.PivotColumns.Add(pivotcolumn2);

                //Defining the Pivot Calculation
                //The aggregation Function type has been provided as "Sum"
                var pivotValue = new PivotComputationInfo();
                pivotValue.FieldName = "Balance";
                pivotValue.Format = "C";
                pivotValue.SummaryType = Syncfusion.PivotAnalysis.Base.SummaryType.DoubleTotalSum;

                //Adding PivotComputations to PivotGridControl
                pivotGridControl1.PivotCalculations.Add(pivotValue);

                var source4 = this._ctx.view_items.Where(s => s.AID == current.AID && s.TranxID != 13 && s.TranxID != 12).OrderByDescending(s => s.Date).ToList();
                if (current.TID == (int)DalnoTec.Tools.MyTypes.TypeAccount.Customer)
                    source4 = source4.Where(s => s.IsService == 0).ToList();
                this.gridItems.TableDescriptor.VisibleColumns.Remove(DalnoTec.Properties.Settings.Default.CultureUI == "en" ? "TypeAr" : "TypeEn");
                ((TableDescriptor)this.gridItems.TableDescriptor).Name = "Items";
                this.viewitemsBindingSource.DataSource = source4;
            }
            catch (Exception ex)
            {
                DalnoTec.Tools.MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmDetailsAccount_Load(object sender, EventArgs e)
        {
            this.tabTranx.Text = DalnoTec.Properties.Resources.msg_Transactions;
            this.tabMonthly.Text = DalnoTec.Properties.Resources.msg_Monthly;
            this.tabItems.Text = DalnoTec.Properties.Resources.msg_Items;
            this.bindingNavigator1.BindingSource = this._bindingSource;
            this._bindingSource.CurrentChanged += new EventHandler(this._bindingSource_CurrentChanged);
            this.gridTranx.TableDescriptor.Columns["colDebit"].HeaderText = "Debit " + DalnoTec.Tools.MyInformation.Currencies[0].Name;
            this.gridTranx.TableDescriptor.Columns["colCredit"].HeaderText = "Credit " + DalnoTec.Tools.MyInformation.Currencies[0].Name;
            this.gridTranx.TableDescriptor.Columns["myBalance"].HeaderText = "Balance " + DalnoTec.Tools.MyInformation.Currencies[0].Name;
            this.gridTranx.TableDescriptor.Columns["colDebit2"].HeaderText = "Debit " + DalnoTec.Tools.MyInformation.Currencies[1].Name;
            this.gridTranx.TableDescriptor.Columns["colCredit2"].HeaderText = "Credit " + DalnoTec.Tools.MyInformation.Currencies[1].Name;
            this.gridTranx.TableDescriptor.Columns["myBalance2"].HeaderText = "Balance " + DalnoTec.Tools.MyInformation.Currencies[1].Name;
            this._Load();
        }

        private void gridGroupingControl1_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
        {
            this._Edit();
        }

        private void tlDeleteTranx_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(this.viewsaccountsBindingSource.Current is DalnoTec.Data.view_saccounts current))
                    return;

                if (!DalnoTec.Tools.MyFunctions.CheckRegistration(true))
                    return;

                bool deleted = false;

                if (current.TranxID == 26 || current.TranxID == 27)
                    deleted = DalnoTec.Tools.MyDb.DeleteJournal(current.TranxNb);
                else if (current.TranxID >= 20)
                    deleted = DalnoTec.Tools.MyDb.DeleteVoucher(current.TranxNb);
                else
                    deleted = DalnoTec.Tools.MyDb.DeleteInvoice(current.TranxNb);

                if (!deleted)
                    return;

                this._Load();
                DalnoTec.Tools.MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                DalnoTec.Tools.MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void tlEditTranx_Click(object sender, EventArgs e)
        {
            this._Edit();
        }

        private void btnMonthlyExport_Click(object sender, EventArgs e)
        {
            DalnoTec.Tools.MyFunctions.ExportPivotToExcel(this.pivotGridControl1);
        }

        private readonly System.Collections.Hashtable _unboundValues1 = new System.Collections.Hashtable();
        private readonly System.Collections.Hashtable _unboundValues2 = new System.Collections.Hashtable();

        private void TableDescriptor_QueryValue(object sender, FieldValueEventArgs e)
        {
            if (e.Field.Name == "myBalance")
            {
                e.Value = _unboundValues1[((Element)e.Record).Id];
            }

            if (e.Field.Name == "myBalance2")
            {
                e.Value = _unboundValues2[((Element)e.Record).Id];
            }
        }

        private void TableDescriptor_SaveValue(object sender, FieldValueEventArgs e)
        {
            if (e.Field.Name == "myBalance")
            {
                _unboundValues1[((Element)e.Record).Id] = e.Value;
            }

            if (e.Field.Name == "myBalance2")
            {
                _unboundValues2[((Element)e.Record).Id] = e.Value;
            }
        }

        private void tlReceipt_Click(object sender, EventArgs e)
        {
            var current = this.viewsaccountsBindingSource.Current as DalnoTec.Data.view_saccounts;

            if (current == null)
                return;

            if (!DalnoTec.Tools.MyFunctions.CheckRegistration(true))
                return;

            if (!DalnoTec.Tools.MyFunctions.HavePrivilege(DalnoTec.Tools.MyPrivileges.P3Voucher.Receipt))
                return;

            var frmManageVoucher1 = new DalnoTec.Manage.FrmManageVoucher(DalnoTec.Tools.MyTypes.State.Insert, 22, current.AID, DalnoTec.Tools.MyInformation.Options.CashID, "");
            frmManageVoucher1.ShowDialog();

            this._Load();
        }

        private void tlPay_Click(object sender, EventArgs e)
        {
            var current = this.viewsaccountsBindingSource.Current as DalnoTec.Data.view_saccounts;

            if (current == null)
                return;

            if (!DalnoTec.Tools.MyFunctions.CheckRegistration(true))
                return;

            if (!DalnoTec.Tools.MyFunctions.HavePrivilege(DalnoTec.Tools.MyPrivileges.P3Voucher.Pay))
                return;

            using (var frmManageVoucher = new DalnoTec.Manage.FrmManageVoucher(DalnoTec.Tools.MyTypes.State.Insert, 20, current.AID, DalnoTec.Tools.MyInformation.Options.CashID, ""))
            {
                frmManageVoucher.ShowDialog();
                this._Load();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing && this._bindingSource != null)
            {
                this._bindingSource.CurrentChanged -= new EventHandler(this._bindingSource_CurrentChanged);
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
            components = new System.ComponentModel.Container();
            GridColumnDescriptor gridColumnDescriptor1 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor2 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor3 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor4 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor5 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor6 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor7 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor8 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor9 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor10 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor11 = new GridColumnDescriptor();
            GridSummaryRowDescriptor gridSummaryRowDescriptor1 = new GridSummaryRowDescriptor();
            GridSummaryColumnDescriptor gridSummaryColumnDescriptor1 = new GridSummaryColumnDescriptor();
            GridSummaryColumnDescriptor gridSummaryColumnDescriptor2 = new GridSummaryColumnDescriptor();
            GridSummaryColumnDescriptor gridSummaryColumnDescriptor3 = new GridSummaryColumnDescriptor();
            GridSummaryColumnDescriptor gridSummaryColumnDescriptor4 = new GridSummaryColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor12 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor13 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor14 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor15 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor16 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor17 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor18 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor19 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor20 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor21 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor22 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor23 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor24 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor25 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor26 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor27 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor28 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor29 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor30 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor31 = new GridColumnDescriptor();
            GridColumnDescriptor gridColumnDescriptor32 = new GridColumnDescriptor();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalnoTec.Others.FrmDetailsAccount));
            this.gridTranx = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.contextMenuStripEx1 = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx();
            this.tlEditTranx = new System.Windows.Forms.ToolStripMenuItem();
            this.tlDeleteTranx = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.tlPay = new System.Windows.Forms.ToolStripMenuItem();
            this.viewsaccountsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabMain = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
            this.tabTranx = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabMonthly = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.pivotGridControl1 = new Syncfusion.Windows.Forms.PivotAnalysis.PivotGridControl(this.components);
            this.tblMonthly = new System.Windows.Forms.TableLayoutPanel();
            this.btnMonthlyExport = new System.Windows.Forms.Button();
            this.tabItems = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridItems = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.viewitemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabTreatments = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridTreatments = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.viewitemsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tabAppts = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridAppts = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.viewschedulesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlName = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridTranx)).BeginInit();
            this.contextMenuStripEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewsaccountsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabTranx.SuspendLayout();
            this.tabMonthly.SuspendLayout();
            this.tblMonthly.SuspendLayout();
            this.tabItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewitemsBindingSource)).BeginInit();
            this.tabTreatments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTreatments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewitemsBindingSource1)).BeginInit();
            this.tabAppts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAppts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewschedulesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridTranx
            // 
            this.gridTranx.AlphaBlendSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.gridTranx.BackColor = System.Drawing.SystemColors.Window;
            this.gridTranx.ContextMenuStrip = this.contextMenuStripEx1;
            this.gridTranx.DataSource = this.viewsaccountsBindingSource;
            this.gridTranx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTranx.Location = new System.Drawing.Point(0, 0);
            this.gridTranx.Name = "gridTranx";
            this.gridTranx.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.SolidAndAlpha;
            this.gridTranx.Size = new System.Drawing.Size(1255, 405);
            this.gridTranx.TabIndex = 0;
            gridColumnDescriptor1.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor1.MappingName = "Debit";
            gridColumnDescriptor2.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor2.MappingName = "Credit";
            gridColumnDescriptor3.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor3.HeaderText = "Debit1";
            gridColumnDescriptor3.MappingName = "colDebit";
            gridColumnDescriptor4.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor4.HeaderText = "Credit1";
            gridColumnDescriptor4.MappingName = "colCredit";
            gridColumnDescriptor5.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor5.HeaderText = "Balance1";
            gridColumnDescriptor5.MappingName = "colBalance";
            gridColumnDescriptor6.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor6.HeaderText = "Balance1";
            gridColumnDescriptor6.MappingName = "myBalance";
            gridColumnDescriptor7.Appearance.AnyRecordFieldCell.CellType = "MonthCalendar";
            gridColumnDescriptor7.Appearance.AnyRecordFieldCell.Format = "dd.MM.yyyy";
            gridColumnDescriptor7.MappingName = "Date";
            gridColumnDescriptor8.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor8.HeaderText = "Debit2";
            gridColumnDescriptor8.MappingName = "colDebit2";
            gridColumnDescriptor9.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor9.HeaderText = "Credit2";
            gridColumnDescriptor9.MappingName = "colCredit2";
            gridColumnDescriptor10.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor10.HeaderText = "Balance2";
            gridColumnDescriptor10.MappingName = "colBalance2";
            gridColumnDescriptor11.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor11.HeaderText = "Balance2";
            gridColumnDescriptor11.MappingName = "myBalance2";
            this.gridTranx.TableDescriptor.Columns.AddRange(new GridColumnDescriptor[] {
            new GridColumnDescriptor("Ref"),
            new GridColumnDescriptor("TypeAr"),
            new GridColumnDescriptor("TypeEn"),
            new GridColumnDescriptor("AID"),
            new GridColumnDescriptor("Account"),
            gridColumnDescriptor1,
            gridColumnDescriptor2,
            gridColumnDescriptor3,
            gridColumnDescriptor4,
            gridColumnDescriptor5,
            gridColumnDescriptor6,
            new GridColumnDescriptor("Notes"),
            gridColumnDescriptor7,
            new GridColumnDescriptor("Currency"),
            new GridColumnDescriptor("Rate"),
            new GridColumnDescriptor("Department"),
            new GridColumnDescriptor("Contact"),
            gridColumnDescriptor8,
            gridColumnDescriptor9,
            gridColumnDescriptor10,
            gridColumnDescriptor11});
            this.gridTranx.TableDescriptor.ExpressionFields.AddRange(new ExpressionFieldDescriptor[] {
            new ExpressionFieldDescriptor("colDebit", "[Debit]*[Rate]", "System.Double"),
            new ExpressionFieldDescriptor("colCredit", "[Credit]*[Rate]", "System.Double"),
            new ExpressionFieldDescriptor("colBalance", "([Debit]-[Credit])*[Rate]", "System.Double"),
            new ExpressionFieldDescriptor("colDebit2", "[Debit]*[Rate]/[Rate2]", "System.Double"),
            new ExpressionFieldDescriptor("colCredit2", "[Credit]*[Rate]/[Rate2]"),
            new ExpressionFieldDescriptor("colBalance2", "([Debit]-[Credit])*[Rate]/[Rate2]", "System.Double")});
            gridSummaryRowDescriptor1.Name = "rowTotals";
            gridSummaryColumnDescriptor1.DataMember = "colDebit";
            gridSummaryColumnDescriptor1.Format = "{Sum}";
            gridSummaryColumnDescriptor1.Name = "sumDebit";
            gridSummaryColumnDescriptor1.SummaryType = Syncfusion.Grouping.SummaryType.DoubleAggregate;
            gridSummaryColumnDescriptor2.DataMember = "colCredit";
            gridSummaryColumnDescriptor2.Format = "{Sum}";
            gridSummaryColumnDescriptor2.Name = "sumCredit";
            gridSummaryColumnDescriptor2.SummaryType = Syncfusion.Grouping.SummaryType.DoubleAggregate;
            gridSummaryColumnDescriptor3.DataMember = "colBalance";
            gridSummaryColumnDescriptor3.DisplayColumn = "myBalance";
            gridSummaryColumnDescriptor3.Format = "{Sum}";
            gridSummaryColumnDescriptor3.Name = "sumBalance";
            gridSummaryColumnDescriptor3.SummaryType = Syncfusion.Grouping.SummaryType.DoubleAggregate;
            gridSummaryColumnDescriptor4.DataMember = "colBalance2";
            gridSummaryColumnDescriptor4.DisplayColumn = "myBalance2";
            gridSummaryColumnDescriptor4.Format = "{Sum}";
            gridSummaryColumnDescriptor4.Name = "sumBalance2";
            gridSummaryColumnDescriptor4.SummaryType = Syncfusion.Grouping.SummaryType.DoubleAggregate;
            gridSummaryRowDescriptor1.SummaryColumns.AddRange(new GridSummaryColumnDescriptor[] {
            gridSummaryColumnDescriptor1,
            gridSummaryColumnDescriptor2,
            gridSummaryColumnDescriptor3,
            new GridSummaryColumnDescriptor("sumDebit2", Syncfusion.Grouping.SummaryType.DoubleAggregate, "colDebit2", "{Sum}"),
            new GridSummaryColumnDescriptor("sumCredit2", Syncfusion.Grouping.SummaryType.DoubleAggregate, "colCredit2", "{Sum}"),
            gridSummaryColumnDescriptor4});
            gridSummaryRowDescriptor1.Title = "Debit";
            this.gridTranx.TableDescriptor.SummaryRows.Add(gridSummaryRowDescriptor1);
            this.gridTranx.TableDescriptor.UnboundFields.AddRange(new FieldDescriptor[] {
            new FieldDescriptor("myBalance", "", false, ""),
            new FieldDescriptor("myBalance2", "", false, "")});
            this.gridTranx.TableDescriptor.VisibleColumns.AddRange(new GridVisibleColumnDescriptor[] {
            new GridVisibleColumnDescriptor("Date"),
            new GridVisibleColumnDescriptor("Ref"),
            new GridVisibleColumnDescriptor("TypeAr"),
            new GridVisibleColumnDescriptor("TypeEn"),
            new GridVisibleColumnDescriptor("AID"),
            new GridVisibleColumnDescriptor("Account"),
            new GridVisibleColumnDescriptor("Currency"),
            new GridVisibleColumnDescriptor("Debit"),
            new GridVisibleColumnDescriptor("Credit"),
            new GridVisibleColumnDescriptor("colDebit"),
            new GridVisibleColumnDescriptor("colCredit"),
            new GridVisibleColumnDescriptor("myBalance"),
            new GridVisibleColumnDescriptor("colDebit2"),
            new GridVisibleColumnDescriptor("colCredit2"),
            new GridVisibleColumnDescriptor("myBalance2"),
            new GridVisibleColumnDescriptor("Notes")});
            this.gridTranx.Text = "gridGroupingControl1";
            this.gridTranx.UseRightToLeftCompatibleTextBox = true;
            this.gridTranx.VersionInfo = "15.4450.0.17";
            this.gridTranx.TableControlCellDoubleClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.gridGroupingControl1_TableControlCellDoubleClick);
            // 
            // contextMenuStripEx1
            // 
            this.contextMenuStripEx1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlEditTranx,
            this.tlDeleteTranx,
            this.toolStripSeparator2,
            this.tlReceipt,
            this.tlPay});
            this.contextMenuStripEx1.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            this.contextMenuStripEx1.Name = "contextMenuStripEx1";
            this.contextMenuStripEx1.Size = new System.Drawing.Size(232, 114);
            this.contextMenuStripEx1.Style = Syncfusion.Windows.Forms.Tools.ContextMenuStripEx.ContextMenuStyle.Metro;
            this.contextMenuStripEx1.ThemeName = "Default";
            // 
            // tlEditTranx
            // 
            this.tlEditTranx.Image = global::DalnoTec.Properties.Resources.img_Edit;
            this.tlEditTranx.Name = "tlEditTranx";
            this.tlEditTranx.ShortcutKeyDisplayString = "Ctrl+Shift+E";
            this.tlEditTranx.Size = new System.Drawing.Size(231, 26);
            this.tlEditTranx.Text = "Edit";
            this.tlEditTranx.Click += new System.EventHandler(this.tlEditTranx_Click);
            // 
            // tlDeleteTranx
            // 
            this.tlDeleteTranx.Image = global::DalnoTec.Properties.Resources.img_Cancel;
            this.tlDeleteTranx.Name = "tlDeleteTranx";
            this.tlDeleteTranx.ShortcutKeyDisplayString = "Ctrl+Shift+Del";
            this.tlDeleteTranx.Size = new System.Drawing.Size(231, 26);
            this.tlDeleteTranx.Text = "Delete";
            this.tlDeleteTranx.Click += new System.EventHandler(this.tlDeleteTranx_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(228, 6);
            // 
            // tlReceipt
            // 
            this.tlReceipt.Name = "tlReceipt";
            this.tlReceipt.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.R)));
            this.tlReceipt.Size = new System.Drawing.Size(231, 26);
            this.tlReceipt.Text = "Receipt";
            this.tlReceipt.Click += new System.EventHandler(this.tlReceipt_Click);
            // 
            // tlPay
            // 
            this.tlPay.Name = "tlPay";
            this.tlPay.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.P)));
            this.tlPay.Size = new System.Drawing.Size(231, 26);
            this.tlPay.Text = "Pay";
            this.tlPay.Click += new System.EventHandler(this.tlPay_Click);
            // 
            // viewsaccountsBindingSource
            // 
            this.viewsaccountsBindingSource.DataSource = typeof(DalnoTec.Data.view_saccounts);
            // 
            // tabMain
            // 
            this.tabMain.ActiveTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.tabMain.AdjustTopGap = 1;
            this.tabMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tabMain.BeforeTouchSize = new System.Drawing.Size(1262, 443);
            this.tabMain.Controls.Add(this.tabTranx);
            this.tabMain.Controls.Add(this.tabMonthly);
            this.tabMain.Controls.Add(this.tabItems);
            this.tabMain.Controls.Add(this.tabTreatments);
            this.tabMain.Controls.Add(this.tabAppts);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.LabelEdit = true;
            this.tabMain.Location = new System.Drawing.Point(0, 27);
            this.tabMain.Name = "tabMain";
            this.tabMain.ReservedSpace = 1;
            this.tabMain.Size = new System.Drawing.Size(1262, 443);
            this.tabMain.SizeMode = Syncfusion.Windows.Forms.Tools.TabSizeMode.FixedWithoutScroll;
            this.tabMain.TabIndex = 3;
            this.tabMain.TabPanelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.tabMain.ThemeName = "TabRenderer3D";
            this.tabMain.ThemesEnabled = true;
            // 
            // tabTranx
            // 
            this.tabTranx.Controls.Add(this.gridTranx);
            this.tabTranx.Image = null;
            this.tabTranx.ImageSize = new System.Drawing.Size(20, 20);
            this.tabTranx.Location = new System.Drawing.Point(3, 33);
            this.tabTranx.Name = "tabTranx";
            this.tabTranx.ShowCloseButton = true;
            this.tabTranx.Size = new System.Drawing.Size(1255, 405);
            this.tabTranx.TabIndex = 1;
            this.tabTranx.Text = "Transactions";
            this.tabTranx.ThemesEnabled = false;
            // 
            // tabMonthly
            // 
            this.tabMonthly.Controls.Add(this.pivotGridControl1);
            this.tabMonthly.Controls.Add(this.tblMonthly);
            this.tabMonthly.Image = null;
            this.tabMonthly.ImageSize = new System.Drawing.Size(20, 20);
            this.tabMonthly.Location = new System.Drawing.Point(3, 33);
            this.tabMonthly.Name = "tabMonthly";
            this.tabMonthly.ShowCloseButton = true;
            this.tabMonthly.Size = new System.Drawing.Size(1255, 405);
            this.tabMonthly.TabIndex = 2;
            this.tabMonthly.Text = "Monthly";
            this.tabMonthly.ThemesEnabled = false;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotGridControl1.EditManager = null;
            this.pivotGridControl1.Location = new System.Drawing.Point(0, 60);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Size = new System.Drawing.Size(1255, 345);
            this.pivotGridControl1.TabIndex = 0;
            this.pivotGridControl1.Text = "pivotGridControl1";
            this.pivotGridControl1.ThemeName = "Office2016Colorful";
            this.pivotGridControl1.UpdateManager = null;
            // 
            // tblMonthly
            // 
            this.tblMonthly.ColumnCount = 10;
            this.tblMonthly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblMonthly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMonthly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblMonthly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblMonthly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblMonthly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblMonthly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblMonthly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblMonthly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblMonthly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblMonthly.Controls.Add(this.btnMonthlyExport, 8, 0);
            this.tblMonthly.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblMonthly.Location = new System.Drawing.Point(0, 0);
            this.tblMonthly.Name = "tblMonthly";
            this.tblMonthly.RowCount = 1;
            this.tblMonthly.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMonthly.Size = new System.Drawing.Size(1255, 60);
            this.tblMonthly.TabIndex = 4;
            // 
            // btnMonthlyExport
            // 
            this.btnMonthlyExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMonthlyExport.BackColor = System.Drawing.Color.White;
            this.btnMonthlyExport.FlatAppearance.BorderSize = 0;
            this.btnMonthlyExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMonthlyExport.ForeColor = System.Drawing.Color.White;
            this.btnMonthlyExport.Image = global::DalnoTec.Properties.Resources.img_Excel;
            this.btnMonthlyExport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMonthlyExport.Location = new System.Drawing.Point(961, 3);
            this.btnMonthlyExport.Name = "btnMonthlyExport";
            this.btnMonthlyExport.Size = new System.Drawing.Size(142, 54);
            this.btnMonthlyExport.TabIndex = 16;
            this.btnMonthlyExport.UseVisualStyleBackColor = false;
            this.btnMonthlyExport.Click += new System.EventHandler(this.btnMonthlyExport_Click);
            // 
            // tabItems
            // 
            this.tabItems.Controls.Add(this.gridItems);
            this.tabItems.Image = null;
            this.tabItems.ImageSize = new System.Drawing.Size(20, 20);
            this.tabItems.Location = new System.Drawing.Point(3, 33);
            this.tabItems.Name = "tabItems";
            this.tabItems.ShowCloseButton = true;
            this.tabItems.Size = new System.Drawing.Size(1255, 405);
            this.tabItems.TabIndex = 3;
            this.tabItems.Text = "Items";
            this.tabItems.ThemesEnabled = false;
            // 
            // gridItems
            // 
            this.gridItems.AlphaBlendSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.gridItems.BackColor = System.Drawing.SystemColors.Window;
            this.gridItems.DataSource = this.viewitemsBindingSource;
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.Location = new System.Drawing.Point(0, 0);
            this.gridItems.Name = "gridItems";
            this.gridItems.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.SolidAndAlpha;
            this.gridItems.Size = new System.Drawing.Size(1255, 405);
            this.gridItems.TabIndex = 5;
            gridColumnDescriptor12.Appearance.AnyRecordFieldCell.Format = "dd.MM.yyyy";
            gridColumnDescriptor12.MappingName = "Date";
            gridColumnDescriptor13.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor13.MappingName = "Qty";
            gridColumnDescriptor14.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor14.MappingName = "UnitPrice";
            gridColumnDescriptor15.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor15.MappingName = "Subtotal";
            gridColumnDescriptor16.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor16.MappingName = "Total";
            gridColumnDescriptor17.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor17.MappingName = "DrQty";
            gridColumnDescriptor18.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor18.MappingName = "CrQty";
            gridColumnDescriptor19.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor19.MappingName = "myBalance";
            this.gridItems.TableDescriptor.Columns.AddRange(new GridColumnDescriptor[] {
            gridColumnDescriptor12,
            new GridColumnDescriptor("Ref"),
            new GridColumnDescriptor("TypeAr"),
            new GridColumnDescriptor("TypeEn"),
            new GridColumnDescriptor("Item"),
            new GridColumnDescriptor("Description"),
            gridColumnDescriptor13,
            new GridColumnDescriptor("Currency"),
            new GridColumnDescriptor("CurrRate"),
            gridColumnDescriptor14,
            gridColumnDescriptor15,
            new GridColumnDescriptor("DiscountPerc"),
            gridColumnDescriptor16,
            gridColumnDescriptor17,
            gridColumnDescriptor18,
            gridColumnDescriptor19,
            new GridColumnDescriptor("AID"),
            new GridColumnDescriptor("Account"),
            new GridColumnDescriptor("Username"),
            new GridColumnDescriptor("Notes"),
            new GridColumnDescriptor("Department"),
            new GridColumnDescriptor("Contact")});
            this.gridItems.TableDescriptor.VisibleColumns.AddRange(new GridVisibleColumnDescriptor[] {
            new GridVisibleColumnDescriptor("Date"),
            new GridVisibleColumnDescriptor("Ref"),
            new GridVisibleColumnDescriptor("TypeAr"),
            new GridVisibleColumnDescriptor("TypeEn"),
            new GridVisibleColumnDescriptor("Item"),
            new GridVisibleColumnDescriptor("Description"),
            new GridVisibleColumnDescriptor("Qty"),
            new GridVisibleColumnDescriptor("Currency"),
            new GridVisibleColumnDescriptor("UnitPrice"),
            new GridVisibleColumnDescriptor("Subtotal"),
            new GridVisibleColumnDescriptor("DiscountPerc"),
            new GridVisibleColumnDescriptor("Total"),
            new GridVisibleColumnDescriptor("Account"),
            new GridVisibleColumnDescriptor("Username"),
            new GridVisibleColumnDescriptor("Notes")});
            this.gridItems.Text = "gridGroupingControl1";
            this.gridItems.UseRightToLeftCompatibleTextBox = true;
            this.gridItems.VersionInfo = "16.3450.0.21";
            // 
            // viewitemsBindingSource
            // 
            this.viewitemsBindingSource.DataSource = typeof(DalnoTec.Data.view_items);
            // 
            // tabTreatments
            // 
            this.tabTreatments.Controls.Add(this.gridTreatments);
            this.tabTreatments.Image = null;
            this.tabTreatments.ImageSize = new System.Drawing.Size(20, 20);
            this.tabTreatments.Location = new System.Drawing.Point(3, 33);
            this.tabTreatments.Name = "tabTreatments";
            this.tabTreatments.ShowCloseButton = true;
            this.tabTreatments.Size = new System.Drawing.Size(1255, 405);
            this.tabTreatments.TabIndex = 6;
            this.tabTreatments.Text = "Treatments";
            this.tabTreatments.ThemesEnabled = true;
            // 
            // gridTreatments
            // 
            this.gridTreatments.AlphaBlendSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.gridTreatments.BackColor = System.Drawing.SystemColors.Window;
            this.gridTreatments.DataSource = this.viewitemsBindingSource1;
            this.gridTreatments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTreatments.Location = new System.Drawing.Point(0, 0);
            this.gridTreatments.Name = "gridTreatments";
            this.gridTreatments.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.SolidAndAlpha;
            this.gridTreatments.Size = new System.Drawing.Size(1255, 405);
            this.gridTreatments.TabIndex = 6;
            gridColumnDescriptor20.Appearance.AnyRecordFieldCell.Format = "dd.MM.yyyy";
            gridColumnDescriptor20.MappingName = "Date";
            gridColumnDescriptor21.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor21.MappingName = "Qty";
            gridColumnDescriptor22.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor22.MappingName = "UnitPrice";
            gridColumnDescriptor23.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor23.MappingName = "Subtotal";
            gridColumnDescriptor24.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor24.MappingName = "Total";
            gridColumnDescriptor25.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor25.MappingName = "DrQty";
            gridColumnDescriptor26.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor26.MappingName = "CrQty";
            gridColumnDescriptor27.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor27.MappingName = "myBalance";
            this.gridTreatments.TableDescriptor.Columns.AddRange(new GridColumnDescriptor[] {
            gridColumnDescriptor20,
            new GridColumnDescriptor("Ref"),
            new GridColumnDescriptor("TypeAr"),
            new GridColumnDescriptor("TypeEn"),
            new GridColumnDescriptor("Item"),
            new GridColumnDescriptor("Description"),
            gridColumnDescriptor21,
            new GridColumnDescriptor("Currency"),
            new GridColumnDescriptor("CurrRate"),
            gridColumnDescriptor22,
            gridColumnDescriptor23,
            new GridColumnDescriptor("DiscountPerc"),
            gridColumnDescriptor24,
            gridColumnDescriptor25,
            gridColumnDescriptor26,
            gridColumnDescriptor27,
            new GridColumnDescriptor("AID"),
            new GridColumnDescriptor("Account"),
            new GridColumnDescriptor("Username"),
            new GridColumnDescriptor("Notes"),
            new GridColumnDescriptor("Department"),
            new GridColumnDescriptor("Contact"),
            new GridColumnDescriptor("Therapist")});
            this.gridTreatments.TableDescriptor.VisibleColumns.AddRange(new GridVisibleColumnDescriptor[] {
            new GridVisibleColumnDescriptor("Date"),
            new GridVisibleColumnDescriptor("Ref"),
            new GridVisibleColumnDescriptor("TypeAr"),
            new GridVisibleColumnDescriptor("TypeEn"),
            new GridVisibleColumnDescriptor("Item"),
            new GridVisibleColumnDescriptor("Description"),
            new GridVisibleColumnDescriptor("Qty"),
            new GridVisibleColumnDescriptor("Currency"),
            new GridVisibleColumnDescriptor("UnitPrice"),
            new GridVisibleColumnDescriptor("Subtotal"),
            new GridVisibleColumnDescriptor("DiscountPerc"),
            new GridVisibleColumnDescriptor("Total"),
            new GridVisibleColumnDescriptor("Therapist"),
            new GridVisibleColumnDescriptor("Username"),
            new GridVisibleColumnDescriptor("Notes")});
            this.gridTreatments.Text = "gridGroupingControl1";
            this.gridTreatments.UseRightToLeftCompatibleTextBox = true;
            this.gridTreatments.VersionInfo = "16.3450.0.21";
            // 
            // viewitemsBindingSource1
            // 
            this.viewitemsBindingSource1.DataSource = typeof(DalnoTec.Data.view_items);
            // 
            // tabAppts
            // 
            this.tabAppts.Controls.Add(this.gridAppts);
            this.tabAppts.Image = null;
            this.tabAppts.ImageSize = new System.Drawing.Size(20, 20);
            this.tabAppts.Location = new System.Drawing.Point(3, 33);
            this.tabAppts.Name = "tabAppts";
            this.tabAppts.ShowCloseButton = true;
            this.tabAppts.Size = new System.Drawing.Size(1255, 405);
            this.tabAppts.TabIndex = 5;
            this.tabAppts.Text = "Appointments";
            this.tabAppts.ThemesEnabled = true;
            // 
            // gridAppts
            // 
            this.gridAppts.AlphaBlendSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.gridAppts.BackColor = System.Drawing.SystemColors.Window;
            this.gridAppts.DataSource = this.viewschedulesBindingSource;
            this.gridAppts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAppts.Location = new System.Drawing.Point(0, 0);
            this.gridAppts.Name = "gridAppts";
            this.gridAppts.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.SolidAndAlpha;
            this.gridAppts.Size = new System.Drawing.Size(1255, 405);
            this.gridAppts.TabIndex = 0;
            gridColumnDescriptor28.Appearance.AnyRecordFieldCell.Format = "dd.MM.yyyy";
            gridColumnDescriptor28.MappingName = "DateStart";
            gridColumnDescriptor29.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor29.Appearance.AnyRecordFieldCell.Format = "HH:mm tt";
            gridColumnDescriptor29.MappingName = "StartTime";
            gridColumnDescriptor30.Appearance.AnyRecordFieldCell.Format = "HH:mm tt";
            gridColumnDescriptor30.MappingName = "EndTime";
            gridColumnDescriptor31.Appearance.AnyRecordFieldCell.CellType = "CheckBox";
            gridColumnDescriptor31.Appearance.AnyRecordFieldCell.CheckBoxOptions.CheckedValue = "1";
            gridColumnDescriptor31.Appearance.AnyRecordFieldCell.CheckBoxOptions.UncheckedValue = "0";
            gridColumnDescriptor31.MappingName = "Active";
            gridColumnDescriptor32.Appearance.AnyRecordFieldCell.CellType = "CheckBox";
            gridColumnDescriptor32.Appearance.AnyRecordFieldCell.CheckBoxOptions.CheckedValue = "1";
            gridColumnDescriptor32.Appearance.AnyRecordFieldCell.CheckBoxOptions.UncheckedValue = "0";
            gridColumnDescriptor32.MappingName = "Paid";
            this.gridAppts.TableDescriptor.Columns.AddRange(new GridColumnDescriptor[] {
            gridColumnDescriptor28,
            gridColumnDescriptor29,
            gridColumnDescriptor30,
            new GridColumnDescriptor("Service"),
            gridColumnDescriptor31,
            gridColumnDescriptor32,
            new GridColumnDescriptor("Notes")});
            this.gridAppts.Text = "gridGroupingControl1";
            this.gridAppts.UseRightToLeftCompatibleTextBox = true;
            this.gridAppts.VersionInfo = "17.1450.0.47";
            // 
            // viewschedulesBindingSource
            // 
            this.viewschedulesBindingSource.DataSource = typeof(DalnoTec.Data.view_schedules);
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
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
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorDeleteItem,
            this.toolStripSeparator1,
            this.tlName});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator1.Size = new System.Drawing.Size(1262, 27);
            this.bindingNavigator1.TabIndex = 5;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(45, 24);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(29, 24);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(29, 24);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 27);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 27);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(29, 24);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(29, 24);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = global::DalnoTec.Properties.Resources.img_exit;
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(29, 24);
            this.bindingNavigatorDeleteItem.Text = "Close";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tlName
            // 
            this.tlName.BackColor = System.Drawing.Color.Transparent;
            this.tlName.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlName.ForeColor = System.Drawing.Color.Red;
            this.tlName.Name = "tlName";
            this.tlName.Size = new System.Drawing.Size(50, 24);
            this.tlName.Text = "Name";
            // 
            // FrmDetailsAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1262, 470);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.bindingNavigator1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDetailsAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Account Details";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmDetailsAccount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridTranx)).EndInit();
            this.contextMenuStripEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewsaccountsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.tabTranx.ResumeLayout(false);
            this.tabMonthly.ResumeLayout(false);
            this.tblMonthly.ResumeLayout(false);
            this.tabItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewitemsBindingSource)).EndInit();
            this.tabTreatments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTreatments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewitemsBindingSource1)).EndInit();
            this.tabAppts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAppts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewschedulesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridTranx;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx contextMenuStripEx1;
        private System.Windows.Forms.ToolStripMenuItem tlEditTranx;
        private System.Windows.Forms.ToolStripMenuItem tlDeleteTranx;
        private Syncfusion.Windows.Forms.Tools.TabControlAdv tabMain;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabTranx;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabMonthly;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabItems;
        private PivotGridControl pivotGridControl1;
        private System.Windows.Forms.TableLayoutPanel tblMonthly;
        private System.Windows.Forms.Button btnMonthlyExport;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tlName;
        private System.Windows.Forms.BindingSource viewsaccountsBindingSource;
        private System.Windows.Forms.BindingSource viewitemsBindingSource;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridItems;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabAppts;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabTreatments;
        private GridGroupingControl gridTreatments;
        private System.Windows.Forms.BindingSource viewitemsBindingSource1;
        private GridGroupingControl gridAppts;
        private System.Windows.Forms.BindingSource viewschedulesBindingSource;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tlReceipt;
        private System.Windows.Forms.ToolStripMenuItem tlPay;
    }
}
