/*
 * Lists accounts in a searchable grid and lets the user add, edit, inspect or delete them. _Load
 * fetches the accounts of _type through FrmChooseAccount.Accounts, narrows them in memory by the
 * search text and binds them. Every editor, delete and refresh path ends by calling _Load again,
 * so the grid shows what was saved. Column visibility is read from SettingsLists on load and
 * written back after the columns dialog.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Choose;
using DalnoTec.Data;
using DalnoTec.Manage;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace DalnoTec.Uc;

/// <summary>
/// The accounts of one type (None = all) from view_accounts, inactive ones only when
/// ShowInactiveAccounts. Clients (411) open in FrmManageClient, the others in FrmManageAccount.
/// </summary>
public class UcAccounts : UserControl
{
    private readonly MyTypes.TypeAccount _type;
    private TableLayoutPanel tableLayoutPanel1;
    private TextBox txtSearch;
    private GridGroupingControl gridGroupingControl1;
    private BindingSource viewaccountsBindingSource;

    public UcAccounts(MyTypes.TypeAccount type)
    {
        _type = type;
        InitializeComponent();
        // Styling has to come after InitializeComponent, because that is where
        // gridGroupingControl1 is created; before it the field is null.
        MyStyles.UserControlStyle(this);
        MyStyles.GridGroupingControlStyle(gridGroupingControl1);
    }

    public void _Load()
    {
        try
        {
            var text = txtSearch.Text.Trim();
            var view = FrmChooseAccount.Accounts(_type);
            // The match is a case-insensitive substring test on the id, name, mobile and phone,
            // and a null field never matches; e.g. "055" keeps an account whose Mobile is 0551234
            // even when its Phone is null.
            if (text != "")
                view = view.Where(s => UcLists.Matches(text, s.AID.ToString(), s.Name, s.Mobile, s.Phone)).ToList();
            viewaccountsBindingSource.DataSource = view;
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void OpenEditor(MyTypes.State state, MyTypes.TypeAccount type, int aid)
    {
        // Customers get the client editor and every other type gets the general one; both receive
        // the grid and binding source, and the list is reloaded whatever was done in the dialog.
        Form frm = type == MyTypes.TypeAccount.Customer
            ? new FrmManageClient(state, gridGroupingControl1, viewaccountsBindingSource, aid)
            : new FrmManageAccount(state, type, gridGroupingControl1, viewaccountsBindingSource, aid);
        frm.ShowDialog();
        _Load();
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
        try
        {
            // Here registration is checked before the privilege. The add privilege follows the
            // list's type; None and any type without its own privilege fall back to P1Account.Add.
            if (!MyFunctions.CheckRegistration(true)) return;
            var privilege = _type switch
            {
                MyTypes.TypeAccount.Customer => MyPrivileges.P1Account.ClientAdd,
                MyTypes.TypeAccount.Supplier => MyPrivileges.P1Account.SupplierAdd,
                MyTypes.TypeAccount.Employee => MyPrivileges.P1Account.WorkerAdd,
                _ => MyPrivileges.P1Account.Add
            };
            if (!MyFunctions.HavePrivilege(privilege)) return;
            OpenEditor(MyTypes.State.Insert, _type, 0);
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void Edit()
    {
        try
        {
            if (viewaccountsBindingSource.Current is not view_accounts account) return;
            if (!MyFunctions.HavePrivilege(MyPrivileges.P1Account.Edit)) return;
            // The editor type comes from the row's TID, not from _type, so in the all-types list a
            // customer row still opens the client editor.
            OpenEditor(MyTypes.State.Update, (MyTypes.TypeAccount)account.TID, account.AID);
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void Details()
    {
        if (viewaccountsBindingSource.Current is not view_accounts) return;
        new Others.FrmDetailsAccount(viewaccountsBindingSource).ShowDialog();
    }

    private void tlDelete_Click(object sender, EventArgs e)
    {
        try
        {
            if (viewaccountsBindingSource.Current is not view_accounts row) return;
            if (!MyFunctions.HavePrivilege(MyPrivileges.P1Account.Delete)) return;
            if (!MyFunctions.CheckRegistration(true)) return;
            if (MyInformation.Msg.ShowQuestionMessage(Resources.msg_ConfirmDelete + " { " + row.Name + " } ",
                    MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            // One context serves both the usage checks and the removal, so the child rows, the
            // account and the history line go out in the single SaveChanges below.
            using var ctx = new Entities();
            // Ledger lines (and so every invoice, voucher and journal) or appointments keep it.
            if (ctx.saccounts.Any(s => s.AID == row.AID) || ctx.journals.Any(s => s.AID == row.AID || s.AAID == row.AID) ||
                ctx.schedules.Any(s => s.AID == row.AID))
            {
                MyInformation.Msg.ShowWarningMessage("This account has transactions; it cannot be deleted.");
                return;
            }

            // First throws if the account row is already gone; the catch reports it. Profiles,
            // medical data, images and category links are removed along with the account, and the
            // history line keeps its name and balance as text.
            var account = ctx.accounts.First(s => s.AID == row.AID);
            ctx.profiles.RemoveRange(account.profiles);
            ctx.profile_medical.RemoveRange(account.profile_medical);
            ctx.images.RemoveRange(account.images);
            ctx.account_category.RemoveRange(account.account_category);
            ctx.accounts.Remove(account);
            ctx.histories.Add(UcLists.Deleted(account.Name, account.Balance.ToString(), MyTypes.History.DelAccount, account.AID.ToString()));
            ctx.SaveChanges();
            _Load();
            MyInformation.Msg.ShowOkMessage();
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void tlColumnsVisibility_Click(object sender, EventArgs e)
    {
        (MyInformation.SettingsLists.AccountHiddenColumns, MyInformation.SettingsLists.AccountFillColumns) =
            UcLists.ChooseColumns(gridGroupingControl1, MyInformation.SettingsLists.AccountHiddenColumns,
                MyInformation.SettingsLists.AccountFillColumns);
        // The tuple replaces both settings, then the whole SettingsLists is written so the choice
        // persists.
        MyFunctions.WriteXml(MyInformation.SettingsLists);
    }

    private void UcAccounts_Load(object sender, EventArgs e)
    {
        try
        {
            // view_accounts spells its type columns TypeEN/TypeAR.
            gridGroupingControl1.TableDescriptor.VisibleColumns.Remove(Properties.Settings.Default.CultureUI == "en"
                ? "TypeAR"
                : "TypeEN");
            // The saved hidden columns are applied before the first load.
            UcLists.ShowColumns(gridGroupingControl1, MyInformation.SettingsLists.AccountHiddenColumns,
                MyInformation.SettingsLists.AccountFillColumns);
            // The table title is the enum name, or "Accounts" for the all-types list.
            gridGroupingControl1.TableDescriptor.Name = _type == MyTypes.TypeAccount.None ? "Accounts" : _type.ToString();
            _Load();
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    /// <summary>
    /// The search box takes the free width and each button 100 pixels; Enter, Search and Clear all
    /// reload. Double-click opens details or the editor depending on DblClickAccountsToDetails, and
    /// Close disposes the control.
    /// </summary>
    private void InitializeComponent()
    {
        viewaccountsBindingSource = new BindingSource { DataSource = typeof(view_accounts) };
        txtSearch = new TextBox { Name = "txtSearch", Dock = DockStyle.Fill };
        txtSearch.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) _Load(); };
        tableLayoutPanel1 = UcLists.Header(new[] { new ColumnStyle(SizeType.Percent, 100) }, txtSearch,
            UcLists.HeaderButton("btnSearch", "Search", Resources.img_Search, (s, e) => _Load()),
            UcLists.HeaderButton("btnClear", "Clear", Resources.img_Clear, (s, e) => { txtSearch.Clear(); _Load(); }),
            UcLists.HeaderButton("btnAdd", "Add", Resources.img_Add24, btnAdd_Click),
            UcLists.HeaderButton("btnExport", "Export", Resources.img_Excel, (s, e) => MyFunctions.ExportGridToExcel(gridGroupingControl1)),
            UcLists.HeaderButton("btnClose", "Close", Resources.img_Close, (s, e) => Dispose()));

        gridGroupingControl1 = UcLists.Grid(viewaccountsBindingSource, new ToolStripItem[]
        {
            new ToolStripMenuItem("Edit", Resources.img_Edit, (s, e) => Edit()) { Name = "tlEdit" },
            new ToolStripMenuItem("Delete", Resources.img_Cancel, tlDelete_Click) { Name = "tlDelete" },
            new ToolStripMenuItem("Details", Resources.img_Transactions, (s, e) => Details()) { Name = "tlDetails" },
            new ToolStripSeparator(),
            new ToolStripMenuItem("Refresh", Resources.img_Refresh, (s, e) => _Load()) { Name = "tlRefresh" },
            new ToolStripSeparator(),
            new ToolStripMenuItem("Columns", Resources.img_List, tlColumnsVisibility_Click) { Name = "tlColumnsVisibility" }
        }, new[] { "Debit", "Credit", "Balance" }, new[] { "Active" }, "AID", "Name",
            "TypeEN", "TypeAR", "Debit", "Credit", "Balance", "Mobile", "Phone", "Address", "Email", "Referral", "Active", "Notes");
        gridGroupingControl1.TableControlCellDoubleClick += (s, e) =>
        {
            if (MyInformation.SettingsOptions.DblClickAccountsToDetails) Details();
            else Edit();
        };
        BackColor = Color.LightBlue;
        UcLists.Fill(this, gridGroupingControl1, tableLayoutPanel1, UcAccounts_Load);
    }
}
