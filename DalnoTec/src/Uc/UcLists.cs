using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace DalnoTec.Uc;

/// <summary>
/// What the account, stock and voucher lists share: the header buttons, the grid columns and the columns
/// dialog, with the hidden columns kept as a comma list and a fill flag (SettingsLists).
/// </summary>
internal static class UcLists
{
    public static Button HeaderButton(string name, string text, Image image, EventHandler click)
    {
        var button = new Button
        {
            Name = name, Text = text, Image = image, ImageAlign = ContentAlignment.MiddleLeft, BackColor = Color.White,
            Dock = DockStyle.Fill, UseVisualStyleBackColor = false
        };
        button.Click += click;
        return button;
    }

    /// <summary>The header row, 40 high: the controls side by side, the first in columns of the styles given, the buttons after them 100 wide.</summary>
    public static TableLayoutPanel Header(ColumnStyle[] styles, params Control[] controls)
    {
        var table = new TableLayoutPanel { Name = "tableLayoutPanel1", Dock = DockStyle.Top, Height = 40, ColumnCount = controls.Length };
        for (var i = 0; i < controls.Length; i++)
        {
            table.ColumnStyles.Add(i < styles.Length ? styles[i] : new ColumnStyle(SizeType.Absolute, 100));
            table.Controls.Add(controls[i], i, 0);
        }
        return table;
    }

    /// <summary>Adds the columns; money columns show as currency, flag columns as 1/0 check boxes.</summary>
    public static void AddColumns(GridGroupingControl grid, string[] money, string[] flags, params string[] names)
    {
        foreach (var name in names)
        {
            var column = new GridColumnDescriptor(name);
            var cell = column.Appearance.AnyRecordFieldCell;
            if (money.Contains(name)) cell.CellType = "Currency";
            if (name is "Date" or "DueDate") cell.Format = "dd.MM.yyyy";
            if (flags.Contains(name))
            {
                cell.CellType = "CheckBox";
                cell.CheckBoxOptions.CheckedValue = "1";
                cell.CheckBoxOptions.UncheckedValue = "0";
            }
            grid.TableDescriptor.Columns.Add(column);
        }
    }

    /// <summary>Hides the type column of the other language and the columns of the setting.</summary>
    public static void ShowColumns(GridGroupingControl grid, string hidden, bool fill)
    {
        grid.TableDescriptor.VisibleColumns.Remove(Properties.Settings.Default.CultureUI == "en" ? "TypeAr" : "TypeEn");
        grid.AllowProportionalColumnSizing = fill;
        if (!string.IsNullOrEmpty(hidden))
            foreach (var s in hidden.Split(','))
                grid.TableDescriptor.VisibleColumns.Remove(s);
    }

    /// <summary>Opens the columns dialog on the grid; returns what was chosen, for the setting.</summary>
    public static (string Hidden, bool Fill) ChooseColumns(GridGroupingControl grid, string hidden, bool fill)
    {
        var frm = new FrmGridColumns(grid) { HiddenColumns = hidden.Split(',').ToList(), FillColumns = fill };
        frm.ShowDialog();
        grid.AllowProportionalColumnSizing = frm.FillColumns;
        grid.Reinitialize();
        return (string.Join(",", frm.HiddenColumns), frm.FillColumns);
    }

    /// <summary>The list's grid on the binding source, with the columns and a context menu of the items.</summary>
    public static GridGroupingControl Grid(BindingSource source, ToolStripItem[] menu, string[] money, string[] flags, params string[] names)
    {
        var strip = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx { Name = "contextMenuStripEx1" };
        strip.Items.AddRange(menu);
        var grid = new GridGroupingControl { Name = "gridGroupingControl1", Dock = DockStyle.Fill, ContextMenuStrip = strip, DataSource = source };
        ((ISupportInitialize)grid).BeginInit();
        AddColumns(grid, money, flags, names);
        ((ISupportInitialize)grid).EndInit();
        return grid;
    }

    /// <summary>The grid under the header; the control is named after its type and loads with load.</summary>
    public static void Fill(UserControl list, Control grid, Control header, EventHandler load)
    {
        list.AutoScaleMode = AutoScaleMode.Font;
        list.Controls.Add(grid);
        list.Controls.Add(header);
        list.Name = list.GetType().Name;
        list.Size = new Size(900, 500);
        list.Load += load;
    }

    /// <summary>Whether one of the values holds the text, in any case.</summary>
    public static bool Matches(string text, params string[] values) =>
        values.Any(v => v?.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);

    /// <summary>The history line of a deleted object, by the signed-in user now.</summary>
    public static history Deleted(string name, string fromValue, int type, string id) => new history
    {
        Name = name,
        Date = DateTime.Now.Date,
        Time = DateTime.Now.TimeOfDay,
        FromValue = fromValue,
        ToValue = "",
        TypeId = type,
        UID = MyInformation.User.UID,
        Note = "",
        ObjID = id
    };
}
