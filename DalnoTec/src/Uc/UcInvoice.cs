/*
 * Lists invoices from the view_invoices view in a grouping grid bound through a BindingSource.
 * _Load reads every row, orders it newest first and then by transaction number, then narrows it in
 * memory: by the date pickers unless Clear has set _all, and by account when an account id was
 * given. Edit, payments, delete and column-visibility actions all work on the binding source's
 * current row, and they reload the list where data may change. On load, the grid drops one of the
 * two language type columns and any columns saved as hidden, then runs the first load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.List;
using DalnoTec.Tools;

namespace DalnoTec.Uc;

public class UcInvoice : UserControl
{
    /// <summary>
    /// The value -100 means no account filter; the constructor sets it once.
    /// </summary>
    private readonly int _accountId;
    private readonly MyTypes.State _state;
    /// <summary>
    /// False at start, so the first load uses the pickers' default dates; Clear sets it and Search
    /// resets it.
    /// </summary>
    private bool _all;
    private Button btnClose;
    private Button btnExport;
    private TableLayoutPanel tableLayoutPanel1;
    private Button btnSearch;
    private Panel panel1;
    private Label lblFromDate;
    private DateTimePicker dteFrom;
    private Label lblToDate;
    private DateTimePicker dteTo;
    private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx contextMenuStripEx1;
    private ToolStripMenuItem tlEdit;
    private ToolStripMenuItem tlDelete;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem tlRefresh;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem mnuPayments;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem tlColumnsVisibility;
    private Button btnClear;
    private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingControl1;
    private BindingSource viewinvoicesBindingSource;
    private IContainer components;

    /// <summary>
    /// Leaving aid at -100 shows invoices for all accounts.
    /// </summary>
    public UcInvoice(MyTypes.State state, int aid = -100)
    {
        InitializeComponent();
        MyStyles.UserControlStyle(this);
        MyStyles.GridGroupingControlStyle(gridGroupingControl1);
        _state = state;
        _accountId = aid;
    }

    public void _Load()
    {
        try
        {
            using var db = new Entities();
            // The whole view is fetched and sorted in the database, and the filters below then run
            // in memory on the list.
            var view = db.view_invoices.AsNoTracking().OrderByDescending(s => s.Date).ThenBy(s => s.TranxNb).ToList();
            if (!_all)
                view = view
                    .Where(s => s.Date >= dteFrom.Value.Date && s.Date <= dteTo.Value.Date)
                    .ToList();
            // The account filter runs after the date filter, so both apply when _all is false.
            if (_accountId != -100) view = view.Where(s => s.AID == _accountId).ToList();
            // Assigning a new list rebinds the grid and resets the current row.
            viewinvoicesBindingSource.DataSource = view;
        }
        catch (Exception ex)
        {
            // Errors are logged and shown instead of thrown, and the grid keeps its previous data.
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
        // Date filtering stays off until Search is pressed again.
        _all = true;
        viewinvoicesBindingSource.RemoveFilter();
        _Load();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        // Closing disposes the control itself and has no separate hide step.
        Dispose();
    }

    private void btnExport_Click(object sender, EventArgs e)
    {
        MyFunctions.ExportGridToExcel(gridGroupingControl1);
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
        _all = false;
        _Load();
    }

    private void Edit()
    {
        try
        {
            if (viewinvoicesBindingSource.Current is not view_invoices viewInvoice) return;
            // The required privilege depends on Closed: 0 needs the open-invoice privilege, and
            // any other value needs the closed-invoice one.
            if (!MyFunctions.HavePrivilege(viewInvoice.Closed == 0
                    ? MyPrivileges.P2Invoice.AllowEditOpenedInvoice
                    : MyPrivileges.P2Invoice.AllowEditClosedInvoice))
                return;
            using var db = new Entities();
            // The invoice is read again by TranxNb to get the TranxID, AID and AAID that the edit
            // form needs.
            var invoice = db.invoices.FirstOrDefault(s => s.TranxNb == viewInvoice.TranxNb);
            if (invoice == null) return;
            var frmInvoice = new Manage.FrmManageInvoice(MyTypes.State.Update, invoice.TranxID, invoice.AID,
                invoice.AAID, invoice.TranxNb);
            frmInvoice.ShowDialog();
            // Reloads after the dialog closes, whatever its result.
            _Load();
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void FrmListInvoices_Load(object sender, EventArgs e)
    {
        try
        {
            // The culture "en" keeps TypeEn, and any other culture keeps TypeAr.
            gridGroupingControl1.TableDescriptor.VisibleColumns.Remove(Properties.Settings.Default.CultureUI == "en"
                ? "TypeAr"
                : "TypeEn");

            gridGroupingControl1.AllowProportionalColumnSizing = MyInformation.SettingsLists.InvoiceFillColumns;
            // Hidden columns are stored as one comma-separated string of column names.
            if (!string.IsNullOrEmpty(MyInformation.SettingsLists.InvoiceHiddenColumns))
                foreach (var s in MyInformation.SettingsLists.InvoiceHiddenColumns.Split(',').ToList())
                    gridGroupingControl1.TableDescriptor.VisibleColumns.Remove(s);

            gridGroupingControl1.TableDescriptor.Name = Properties.Resources.msg_Invoices;
            _Load();
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void gridGroupingControl1_TableControlCellDoubleClick(object sender,
        Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventArgs e)
    {
        // Double-click opens the editor only when the control was created in View state.
        if (_state == MyTypes.State.View)
            Edit();
    }

    private void mnuPayments_Click(object sender, EventArgs e)
    {
        try
        {
            if (viewinvoicesBindingSource.Current is not view_invoices viewInvoice) return;
            if (!MyFunctions.HavePrivilege(MyPrivileges.P3Voucher.View)) return;

            // The amount passed is the total in local terms, so a total of 100 at rate 1.5 gives
            // 150.
            var frmPayments = new FrmPayments(viewInvoice.TranxNb, viewInvoice.Total * viewInvoice.CurrRate);
            frmPayments.ShowDialog();
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void tlColumnsVisibility_Click(object sender, EventArgs e)
    {
        var hiddenColumns = MyInformation.SettingsLists.InvoiceHiddenColumns.Split(',').ToList();

        var frmGridColumns = new FrmGridColumns(gridGroupingControl1)
        {
            HiddenColumns = hiddenColumns,
            FillColumns = MyInformation.SettingsLists.InvoiceFillColumns
        };
        frmGridColumns.ShowDialog();
        // The dialog's choices are written back, applied to the grid, and then saved to the XML
        // settings.
        MyInformation.SettingsLists.InvoiceHiddenColumns = string.Join(",", frmGridColumns.HiddenColumns);
        MyInformation.SettingsLists.InvoiceFillColumns = frmGridColumns.FillColumns;
        gridGroupingControl1.AllowProportionalColumnSizing = frmGridColumns.FillColumns;
        gridGroupingControl1.Reinitialize();
        MyFunctions.WriteXml(MyInformation.SettingsLists);
    }

    private void tlDelete_Click(object sender, EventArgs e)
    {
        try
        {
            if (viewinvoicesBindingSource.Current is not view_invoices viewInvoice) return;

            // Reload and confirm only when DeleteInvoice reports success.
            if (MyDb.DeleteInvoice(viewInvoice.TranxNb))
            {
                _Load();
                MyInformation.Msg.ShowOkMessage();
            }
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void tlEdit_Click(object sender, EventArgs e)
    {
        Edit();
    }

    private void tlRefresh_Click(object sender, EventArgs e)
    {
        _Load();
    }

    protected override void Dispose(bool disposing)
    {
        // Only designer-owned components, such as the binding source, are disposed here.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. The grid formats Date as dd.MM.yyyy, shows Total as currency, and shows
    /// Closed as a centred check box that maps 1 to checked and 0 to unchecked.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(UcInvoice));
        var gridColumnDescriptor1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
        var gridColumnDescriptor2 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
        var gridColumnDescriptor3 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
        btnClose = new Button();
        btnExport = new Button();
        btnSearch = new Button();
        tableLayoutPanel1 = new TableLayoutPanel();
        btnClear = new Button();
        dteTo = new DateTimePicker();
        lblToDate = new Label();
        dteFrom = new DateTimePicker();
        lblFromDate = new Label();
        panel1 = new Panel();
        contextMenuStripEx1 = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx();
        tlEdit = new ToolStripMenuItem();
        tlDelete = new ToolStripMenuItem();
        toolStripSeparator1 = new ToolStripSeparator();
        tlRefresh = new ToolStripMenuItem();
        toolStripSeparator2 = new ToolStripSeparator();
        mnuPayments = new ToolStripMenuItem();
        toolStripSeparator3 = new ToolStripSeparator();
        tlColumnsVisibility = new ToolStripMenuItem();
        gridGroupingControl1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
        viewinvoicesBindingSource = new BindingSource(components);
        tableLayoutPanel1.SuspendLayout();
        panel1.SuspendLayout();
        contextMenuStripEx1.SuspendLayout();
        ((ISupportInitialize)gridGroupingControl1).BeginInit();
        ((ISupportInitialize)viewinvoicesBindingSource).BeginInit();
        SuspendLayout();
        // btnClose
        resources.ApplyResources(btnClose, "btnClose");
        btnClose.BackColor = Color.White;
        btnClose.DialogResult = DialogResult.Cancel;
        btnClose.Image = Properties.Resources.img_Close;
        btnClose.Name = "btnClose";
        btnClose.UseVisualStyleBackColor = false;
        btnClose.Click += btnClose_Click;
        // btnExport
        resources.ApplyResources(btnExport, "btnExport");
        btnExport.BackColor = Color.White;
        btnExport.Name = "btnExport";
        btnExport.UseVisualStyleBackColor = false;
        btnExport.Click += btnExport_Click;
        // btnSearch
        resources.ApplyResources(btnSearch, "btnSearch");
        btnSearch.BackColor = Color.White;
        btnSearch.Image = Properties.Resources.img_Search;
        btnSearch.Name = "btnSearch";
        btnSearch.UseVisualStyleBackColor = false;
        btnSearch.Click += btnSearch_Click;
        // tableLayoutPanel1
        resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
        tableLayoutPanel1.Controls.Add(btnClear, 7, 0);
        tableLayoutPanel1.Controls.Add(dteTo, 4, 0);
        tableLayoutPanel1.Controls.Add(lblToDate, 3, 0);
        tableLayoutPanel1.Controls.Add(dteFrom, 1, 0);
        tableLayoutPanel1.Controls.Add(lblFromDate, 0, 0);
        tableLayoutPanel1.Controls.Add(btnClose, 9, 0);
        tableLayoutPanel1.Controls.Add(btnExport, 8, 0);
        tableLayoutPanel1.Controls.Add(btnSearch, 6, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        // btnClear
        resources.ApplyResources(btnClear, "btnClear");
        btnClear.BackColor = Color.White;
        btnClear.Image = Properties.Resources.img_Clear;
        btnClear.Name = "btnClear";
        btnClear.UseVisualStyleBackColor = false;
        btnClear.Click += btnClear_Click;
        // dteTo
        resources.ApplyResources(dteTo, "dteTo");
        tableLayoutPanel1.SetColumnSpan(dteTo, 2);
        dteTo.Format = DateTimePickerFormat.Short;
        dteTo.Name = "dteTo";
        // lblToDate
        resources.ApplyResources(lblToDate, "lblToDate");
        lblToDate.Name = "lblToDate";
        // dteFrom
        resources.ApplyResources(dteFrom, "dteFrom");
        tableLayoutPanel1.SetColumnSpan(dteFrom, 2);
        dteFrom.Format = DateTimePickerFormat.Short;
        dteFrom.Name = "dteFrom";
        // lblFromDate
        resources.ApplyResources(lblFromDate, "lblFromDate");
        lblFromDate.Name = "lblFromDate";
        // panel1
        panel1.BackColor = Color.Transparent;
        panel1.Controls.Add(tableLayoutPanel1);
        resources.ApplyResources(panel1, "panel1");
        panel1.Name = "panel1";
        // contextMenuStripEx1
        contextMenuStripEx1.ImageScalingSize = new Size(20, 20);
        contextMenuStripEx1.Items.AddRange(new ToolStripItem[]
        {
            tlEdit, tlDelete, toolStripSeparator1, tlRefresh, toolStripSeparator2, mnuPayments,
            toolStripSeparator3, tlColumnsVisibility
        });
        contextMenuStripEx1.MetroColor = Color.FromArgb(204, 236, 249);
        contextMenuStripEx1.Name = "contextMenuStripEx1";
        resources.ApplyResources(contextMenuStripEx1, "contextMenuStripEx1");
        contextMenuStripEx1.Style = Syncfusion.Windows.Forms.Tools.ContextMenuStripEx.ContextMenuStyle.Default;
        contextMenuStripEx1.ThemeName = "Default";
        // tlEdit
        tlEdit.Image = Properties.Resources.img_Edit;
        tlEdit.Name = "tlEdit";
        resources.ApplyResources(tlEdit, "tlEdit");
        tlEdit.Click += tlEdit_Click;
        // tlDelete
        tlDelete.Image = Properties.Resources.img_Cancel;
        tlDelete.Name = "tlDelete";
        resources.ApplyResources(tlDelete, "tlDelete");
        tlDelete.Click += tlDelete_Click;
        // toolStripSeparator1
        toolStripSeparator1.Name = "toolStripSeparator1";
        resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
        // tlRefresh
        tlRefresh.Image = Properties.Resources.img_Refresh;
        tlRefresh.Name = "tlRefresh";
        resources.ApplyResources(tlRefresh, "tlRefresh");
        tlRefresh.Click += tlRefresh_Click;
        // toolStripSeparator2
        toolStripSeparator2.Name = "toolStripSeparator2";
        resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
        // mnuPayments
        mnuPayments.Image = Properties.Resources.img_Currency;
        mnuPayments.Name = "mnuPayments";
        resources.ApplyResources(mnuPayments, "mnuPayments");
        mnuPayments.Click += mnuPayments_Click;
        // toolStripSeparator3
        toolStripSeparator3.Name = "toolStripSeparator3";
        resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
        // tlColumnsVisibility
        tlColumnsVisibility.Image = Properties.Resources.img_List;
        tlColumnsVisibility.Name = "tlColumnsVisibility";
        resources.ApplyResources(tlColumnsVisibility, "tlColumnsVisibility");
        tlColumnsVisibility.Click += tlColumnsVisibility_Click;
        // gridGroupingControl1
        gridGroupingControl1.AlphaBlendSelectionColor = Color.FromArgb(64, 0, 120, 215);
        gridGroupingControl1.BackColor = SystemColors.Window;
        gridGroupingControl1.ContextMenuStrip = contextMenuStripEx1;
        gridGroupingControl1.DataSource = viewinvoicesBindingSource;
        resources.ApplyResources(gridGroupingControl1, "gridGroupingControl1");
        gridGroupingControl1.Name = "gridGroupingControl1";
        gridGroupingControl1.ShowCurrentCellBorderBehavior =
            Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
        gridColumnDescriptor1.Appearance.AnyRecordFieldCell.Format = "dd.MM.yyyy";
        gridColumnDescriptor1.MappingName = "Date";
        gridColumnDescriptor2.Appearance.AnyRecordFieldCell.CellType = "Currency";
        gridColumnDescriptor2.MappingName = "Total";
        gridColumnDescriptor3.Appearance.AnyRecordFieldCell.CellType = "CheckBox";
        gridColumnDescriptor3.Appearance.AnyRecordFieldCell.CheckBoxOptions.CheckedValue = "1";
        gridColumnDescriptor3.Appearance.AnyRecordFieldCell.CheckBoxOptions.UncheckedValue = "0";
        gridColumnDescriptor3.Appearance.AnyRecordFieldCell.HorizontalAlignment =
            Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
        gridColumnDescriptor3.MappingName = "Closed";
        gridGroupingControl1.TableDescriptor.Columns.AddRange(new[]
        {
            gridColumnDescriptor1,
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Ref"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("TypeAr"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("TypeEn") { Name = "TypeEn", MappingName = "TypreEn" },
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("AID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Account1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Currency"),
            gridColumnDescriptor2,
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("AAID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Account2"),
            gridColumnDescriptor3,
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Department"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Contact"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Doctor"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Username"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Notes")
        });
        gridGroupingControl1.TableDescriptor.VisibleColumns.AddRange(new[]
        {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Date"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Ref"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("TypeAr"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("TypeEn"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("AID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Account1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Currency"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Total"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Closed"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Department"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Contact"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Doctor"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Username"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Notes")
        });
        gridGroupingControl1.UseRightToLeftCompatibleTextBox = true;
        gridGroupingControl1.VersionInfo = "17.1450.0.47";
        gridGroupingControl1.TableControlCellDoubleClick += gridGroupingControl1_TableControlCellDoubleClick;
        // viewinvoicesBindingSource
        viewinvoicesBindingSource.DataSource = typeof(view_invoices);
        // UcInvoice
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.LightBlue;
        Controls.Add(gridGroupingControl1);
        Controls.Add(panel1);
        Name = "UcInvoice";
        Load += FrmListInvoices_Load;
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        panel1.ResumeLayout(false);
        contextMenuStripEx1.ResumeLayout(false);
        ((ISupportInitialize)gridGroupingControl1).EndInit();
        ((ISupportInitialize)viewinvoicesBindingSource).EndInit();
        ResumeLayout(false);
    }
}
