/*
 * Lists vouchers in a grid limited by a date range, an account and an invoice number, and opens
 * them for editing or deletes them. _all, set by Search, decides whether the date range applies
 * and stays in force for later refreshes. The account and invoice filters are fixed at
 * construction, and edits and deletions reload the list.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Manage;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace DalnoTec.Uc;

/// <summary>
/// The vouchers of view_vouchers, newest first, between the two dates unless Clear was pressed;
/// only those of one account when aid is not -100, and only those paying one invoice when
/// invoiceNb is given.
/// </summary>
public class UcVouchers : UserControl
{
    private readonly MyTypes.State _state;
    /// <summary>
    /// The value -100 means no account filter.
    /// </summary>
    private readonly int _accountId;
    /// <summary>
    /// null means no invoice filter; an empty string would keep only vouchers whose InvoiceNb
    /// equals it.
    /// </summary>
    private readonly string _invoiceNb;
    /// <summary>
    /// This stays false until All is pressed, so the first load is limited by the pickers, which
    /// start at the current date.
    /// </summary>
    private bool _all;
    private TableLayoutPanel tableLayoutPanel1;
    private DateTimePicker dteFrom;
    private DateTimePicker dteTo;
    private GridGroupingControl gridGroupingControl1;
    private BindingSource viewvouchersBindingSource;

    public UcVouchers(MyTypes.State state, int aid = -100, string invoiceNb = null)
    {
        InitializeComponent();
        MyStyles.UserControlStyle(this);
        MyStyles.GridGroupingControlStyle(gridGroupingControl1);
        _state = state;
        _accountId = aid;
        _invoiceNb = invoiceNb;
    }

    public void _Load()
    {
        try
        {
            using var db = new Entities();
            // Every voucher is read, sorted newest date first and by number within a date, and
            // then filtered in memory.
            var view = db.view_vouchers.AsNoTracking().OrderByDescending(s => s.Date).ThenBy(s => s.TranxNb).ToList();
            // Whole days: a voucher keeps the time it was saved at.
            if (!_all) view = view.Where(s => s.Date.Date >= dteFrom.Value.Date && s.Date.Date <= dteTo.Value.Date).ToList();
            if (_accountId != -100) view = view.Where(s => s.AID == _accountId).ToList();
            if (_invoiceNb != null) view = view.Where(s => s.InvoiceNb == _invoiceNb).ToList();
            viewvouchersBindingSource.DataSource = view;
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void Search(bool all)
    {
        _all = all;
        _Load();
    }

    private void Edit()
    {
        try
        {
            if (viewvouchersBindingSource.Current is not view_vouchers v) return;
            if (!MyFunctions.HavePrivilege(MyPrivileges.P3Voucher.AllowEdit)) return;
            // The editor is keyed by the row's TranxID, both account ids and TranxNb.
            new FrmManageVoucher(MyTypes.State.Update, v.TranxID, v.AID, v.AAID, v.TranxNb).ShowDialog();
            _Load();
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void tlDelete_Click(object sender, EventArgs e)
    {
        if (viewvouchersBindingSource.Current is not view_vouchers v) return;
        // DeleteVoucher asks for the privilege, the registration and a confirmation itself.
        if (!MyDb.DeleteVoucher(v.TranxNb)) return;
        // The list reloads only when DeleteVoucher reports success.
        _Load();
        MyInformation.Msg.ShowOkMessage();
    }

    private void tlColumnsVisibility_Click(object sender, EventArgs e)
    {
        var lists = MyInformation.SettingsLists;
        (lists.VoucherHiddenColumns, lists.VoucherFillColumns) =
            UcLists.ChooseColumns(gridGroupingControl1, lists.VoucherHiddenColumns, lists.VoucherFillColumns);
        MyFunctions.WriteXml(lists);
    }

    private void UcVouchers_Load(object sender, EventArgs e)
    {
        try
        {
            UcLists.ShowColumns(gridGroupingControl1, MyInformation.SettingsLists.VoucherHiddenColumns,
                MyInformation.SettingsLists.VoucherFillColumns);
            gridGroupingControl1.TableDescriptor.Name = "Vouchers";
            _Load();
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    /// <summary>
    /// The labels size to their text and the two pickers share the rest of the width. The All
    /// button sets _all instead of changing the pickers. Double-click edits only when the control
    /// was opened in the View state; the Edit menu works in any state.
    /// </summary>
    private void InitializeComponent()
    {
        viewvouchersBindingSource = new BindingSource { DataSource = typeof(view_vouchers) };
        dteFrom = new DateTimePicker { Name = "dteFrom", Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short };
        dteTo = new DateTimePicker { Name = "dteTo", Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short };
        tableLayoutPanel1 = UcLists.Header(new[]
            {
                new ColumnStyle(SizeType.AutoSize), new ColumnStyle(SizeType.Percent, 50), new ColumnStyle(SizeType.AutoSize),
                new ColumnStyle(SizeType.Percent, 50)
            },
            new Label { Name = "lblFromDate", Text = "From", AutoSize = true, Anchor = AnchorStyles.Left }, dteFrom,
            new Label { Name = "lblToDate", Text = "To", AutoSize = true, Anchor = AnchorStyles.Left }, dteTo,
            UcLists.HeaderButton("btnSearch", "Search", Resources.img_Search, (s, e) => Search(false)),
            UcLists.HeaderButton("btnClear", "All", Resources.img_Clear, (s, e) => Search(true)),
            UcLists.HeaderButton("btnExport", "Export", Resources.img_Excel, (s, e) => MyFunctions.ExportGridToExcel(gridGroupingControl1)),
            UcLists.HeaderButton("btnClose", "Close", Resources.img_Close, (s, e) => Dispose()));

        gridGroupingControl1 = UcLists.Grid(viewvouchersBindingSource, new ToolStripItem[]
        {
            new ToolStripMenuItem("Edit", Resources.img_Edit, (s, e) => Edit()) { Name = "tlEdit" },
            new ToolStripMenuItem("Delete", Resources.img_Cancel, tlDelete_Click) { Name = "tlDelete" },
            new ToolStripSeparator(),
            new ToolStripMenuItem("Refresh", Resources.img_Refresh, (s, e) => _Load()) { Name = "tlRefresh" },
            new ToolStripMenuItem("Columns", Resources.img_List, tlColumnsVisibility_Click) { Name = "tlColumnsVisibility" }
        }, new[] { "Amount" }, new string[0],
            "Date", "TranxNb", "Ref", "TypeAr", "TypeEn", "AID", "Account1", "Amount", "Currency", "CurrRate", "AAID",
            "Account2", "DueDate", "CheckNum", "Bank", "InvoiceNb", "Department", "Contact", "Username", "Notes");
        gridGroupingControl1.TableControlCellDoubleClick += (s, e) =>
        {
            if (_state == MyTypes.State.View) Edit();
        };
        UcLists.Fill(this, gridGroupingControl1, tableLayoutPanel1, UcVouchers_Load);
    }
}
