using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.General;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace DalnoTec.Uc;

/// <summary>
/// What the stock and voucher lists share: the header buttons, the grid columns and the columns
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
}
