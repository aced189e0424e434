/*
 * Lists stock items in a grid filtered by category and search text, with the item editor, image
 * form, movement history and delete reached from the header and context menu. The category combo
 * is filled on load with a blank entry of ID 0 that stands for all categories. Its change handler
 * is hooked only after binding, so the first load runs once. Every action that can change data
 * reloads the list afterwards.
 */
using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.Manage;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace DalnoTec.Uc;

/// <summary>
/// The products and services of view_stock, narrowed by the search text (code or descriptions)
/// and the category. Items are added and edited in FrmManageItem, which steps through this grid.
/// </summary>
public class UcStock : UserControl
{
    private TableLayoutPanel tableLayoutPanel1;
    private TextBox txtSearch;
    private ComboBox cbxCategory;
    private GridGroupingControl gridGroupingControl1;
    private BindingSource viewstockBindingSource;

    public UcStock()
    {
        InitializeComponent();
        MyStyles.UserControlStyle(this);
        MyStyles.GridGroupingControlStyle(gridGroupingControl1);
    }

    public void _Load()
    {
        try
        {
            var text = txtSearch.Text.Trim();
            // SelectedValue is null before the combo is bound or when nothing is chosen; both
            // cases become 0, which switches the category filter off.
            var category = cbxCategory.SelectedValue as int? ?? 0;
            using var db = new Entities();
            // The category filter and the sort run in the database. The text match is applied
            // after ToList because UcLists.Matches is a .NET method that the Entity Framework
            // query cannot translate.
            var view = db.view_stock.AsNoTracking().Where(s => category == 0 || s.Category_ID == category)
                .OrderBy(s => s.Item).ToList();
            if (text != "")
                view = view.Where(s => UcLists.Matches(text, s.Item, s.Description, s.Description2)).ToList();
            viewstockBindingSource.DataSource = view;
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    private void OpenItem(MyTypes.State state, string item)
    {
        // The editor gets the grid and the binding source; the list is reloaded when the editor
        // closes, whatever it did.
        new FrmManageItem(state, gridGroupingControl1, viewstockBindingSource, item).ShowDialog();
        _Load();
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
        // As the menu's Add product: the privilege, then the registration.
        if (!MyFunctions.HavePrivilege(MyPrivileges.P4Stock.Add) || !MyFunctions.CheckRegistration(true)) return;
        OpenItem(MyTypes.State.Insert, "");
    }

    private void Edit()
    {
        if (viewstockBindingSource.Current is not view_stock row) return;
        if (!MyFunctions.HavePrivilege(MyPrivileges.P4Stock.Edit)) return;
        OpenItem(MyTypes.State.Update, row.Item);
    }

    /// <summary>The movements of the current item (view_items), oldest first.</summary>
    private void Details()
    {
        if (viewstockBindingSource.Current is not view_stock row) return;
        using var db = new Entities();
        var grid = new GridGroupingControl { Dock = DockStyle.Fill };
        // The movements grid is built here, with UnitPrice and Total shown as currency and no
        // check box columns.
        UcLists.AddColumns(grid, new[] { "UnitPrice", "Total" }, new string[0], "Date", "TranxNb", "TypeAr", "TypeEn",
            "Account", "DrQty", "CrQty", "Currency", "UnitPrice", "Total", "Username", "Notes");
        // With no hidden columns and fill on, this only drops the type column of the other
        // language.
        UcLists.ShowColumns(grid, "", true);
        // The rows are read into a list while the context is still open, since it is disposed when
        // the method returns.
        grid.DataSource = db.view_items.AsNoTracking().Where(s => s.Item == row.Item).OrderBy(s => s.Date).ToList();
        grid.TableDescriptor.Name = row.Item + " " + row.Description;
        var frm = new Syncfusion.Windows.Forms.Office2010Form { Text = Resources.msg_Transactions, Size = new Size(900, 500) };
        frm.Controls.Add(grid);
        MyStyles.Office2010FormStyle(frm);
        MyStyles.GridGroupingControlStyle(grid);
        frm.ShowDialog();
    }

    private void tlImage_Click(object sender, EventArgs e)
    {
        if (viewstockBindingSource.Current is not view_stock row) return;
        new FrmImage(row.Item).ShowDialog();
        // The list is reloaded so the grid reflects whatever the image form saved.
        _Load();
    }

    private void tlDelete_Click(object sender, EventArgs e)
    {
        try
        {
            if (viewstockBindingSource.Current is not view_stock row) return;
            if (!MyFunctions.HavePrivilege(MyPrivileges.P4Stock.Delete) || !MyFunctions.CheckRegistration(true)) return;
            if (MyInformation.Msg.ShowQuestionMessage(Resources.msg_ConfirmDelete + " { " + row.Item + " } ",
                    MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            using var ctx = new Entities();
            // Invoice lines or appointments keep it.
            if (ctx.items.Any(s => s.Item1 == row.Item) || ctx.schedules.Any(s => s.ServiceID == row.Item))
            {
                MyInformation.Msg.ShowWarningMessage("This item has movements; it cannot be deleted.");
                return;
            }

            // First throws if the row was already removed; the catch reports it. The history line
            // keeps the description, the quantity as text and the item code, all saved in one
            // SaveChanges.
            var stock = ctx.stocks.First(s => s.Item == row.Item);
            ctx.stocks.Remove(stock);
            ctx.histories.Add(UcLists.Deleted(stock.Description, stock.Qty.ToString(), MyTypes.History.DelStock, stock.Item));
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
        var lists = MyInformation.SettingsLists;
        (lists.StockHiddenColumns, lists.StockFillColumns) =
            UcLists.ChooseColumns(gridGroupingControl1, lists.StockHiddenColumns, lists.StockFillColumns);
        MyFunctions.WriteXml(lists);
    }

    private void UcStock_Load(object sender, EventArgs e)
    {
        try
        {
            UcLists.ShowColumns(gridGroupingControl1, MyInformation.SettingsLists.StockHiddenColumns,
                MyInformation.SettingsLists.StockFillColumns);
            gridGroupingControl1.TableDescriptor.Name = Resources.msg_Items;
            using (var db = new Entities())
            {
                var categories = db.categories.AsNoTracking().Where(s => s.Type == (int)MyTypes.CategoryType.Cat)
                    .OrderBy(s => s.Name).ToList();
                // The blank entry with ID 0 is the value _Load reads as no category filter; Clear
                // selects it again.
                categories.Insert(0, new category { ID = 0, Name = "" });
                cbxCategory.DisplayMember = "Name";
                cbxCategory.ValueMember = "ID";
                cbxCategory.DataSource = categories;
            }
            // The handler is hooked after DataSource is set, so binding the list triggers no load;
            // the explicit _Load below does the first one.
            cbxCategory.SelectedIndexChanged += (s, a) => _Load();
            _Load();
        }
        catch (Exception ex)
        {
            MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
    }

    /// <summary>
    /// The search box takes 60% and the category combo 40% of the free width. Setting SelectedIndex
    /// in Clear fires the change handler, which loads as well. Cost and sale prices show as
    /// currency, and IsService and ShowInStock as 1/0 check boxes.
    /// </summary>
    private void InitializeComponent()
    {
        viewstockBindingSource = new BindingSource { DataSource = typeof(view_stock) };
        txtSearch = new TextBox { Name = "txtSearch", Dock = DockStyle.Fill };
        txtSearch.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) _Load(); };
        cbxCategory = new ComboBox { Name = "cbxCategory", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        tableLayoutPanel1 = UcLists.Header(new[] { new ColumnStyle(SizeType.Percent, 60), new ColumnStyle(SizeType.Percent, 40) }, txtSearch, cbxCategory,
            UcLists.HeaderButton("btnSearch", "Search", Resources.img_Search, (s, e) => _Load()),
            UcLists.HeaderButton("btnClear", "Clear", Resources.img_Clear, (s, e) =>
            {
                txtSearch.Clear();
                cbxCategory.SelectedIndex = 0;
                _Load();
            }),
            UcLists.HeaderButton("btnAdd", "Add", Resources.img_Add24, btnAdd_Click),
            UcLists.HeaderButton("btnExport", "Export", Resources.img_Excel, (s, e) => MyFunctions.ExportGridToExcel(gridGroupingControl1)),
            UcLists.HeaderButton("btnClose", "Close", Resources.img_Close, (s, e) => Dispose()));

        gridGroupingControl1 = UcLists.Grid(viewstockBindingSource, new ToolStripItem[]
        {
            new ToolStripMenuItem("Edit", Resources.img_Edit, (s, e) => Edit()) { Name = "tlEdit" },
            new ToolStripMenuItem("Delete", Resources.img_Cancel, tlDelete_Click) { Name = "tlDelete" },
            new ToolStripMenuItem("Image", Resources.img_Item, tlImage_Click) { Name = "tlImage" },
            new ToolStripMenuItem("Details", Resources.img_Transactions, (s, e) => Details()) { Name = "tlDetails" },
            new ToolStripSeparator(),
            new ToolStripMenuItem("Refresh", Resources.img_Refresh, (s, e) => _Load()) { Name = "tlRefresh" },
            new ToolStripMenuItem("Columns", Resources.img_List, tlColumnsVisibility_Click) { Name = "tlColumnsVisibility" }
        }, new[] { "Cost_Price", "Sale_Price" }, new[] { "IsService", "ShowInStock" },
            "Item", "Description", "Description2", "Category", "Sub1", "Sub2", "Qty", "MinQty", "Cost_Price", "Sale_Price",
            "VatPerc", "DiscountPerc", "Color", "IsService", "Duration", "Image");
        gridGroupingControl1.TableControlCellDoubleClick += (s, e) =>
        {
            if (MyInformation.SettingsOptions.DblClickStockToDetails) Details();
            else Edit();
        };
        UcLists.Fill(this, gridGroupingControl1, tableLayoutPanel1, UcStock_Load);
    }
}
