using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTec.Tools
{
    /// <summary>
    /// The layout of the small dialogs (login, setup, new year, password, input, about...): labelled
    /// fields in a two-column table with the buttons on its last row, in a fixed dialog.
    /// </summary>
    public static class MyLayout
    {
        public static Button NewButton(string name, string text, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, Size = new Size(100, 30) };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Fills the form with a table: one row per field, labelled unless the label is null, then
        /// one row with the buttons side by side.
        /// </summary>
        public static void AddFields(Form form, float labelWidth, (string Label, Control Field)[] rows, params Button[] buttons)
        {
            var table = FieldTable(labelWidth);
            table.Dock = DockStyle.Fill;
            foreach (var (label, field) in rows)
            {
                if (field is TextBoxBase) field.Dock = DockStyle.Fill;
                AddRow(table, label, field);
            }
            var buttonRow = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            buttonRow.Controls.AddRange(buttons);
            // The room left goes to the buttons' row, below them.
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.Controls.Add(buttonRow, 0, table.RowCount);
            table.SetColumnSpan(buttonRow, 2);
            form.Controls.Add(table);
        }

        /// <summary>An empty two-column table: the labels labelWidth wide, the fields in the rest.</summary>
        public static TableLayoutPanel FieldTable(float labelWidth)
        {
            var table = new TableLayoutPanel { Name = "tblFields", Padding = new Padding(6), ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, labelWidth));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            return table;
        }

        /// <summary>Adds a row as high as its content: the label (none if null) and the field beside it.</summary>
        public static void AddRow(TableLayoutPanel table, string label, Control field)
        {
            var row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            if (label != null) table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(field, 1, row);
        }

        /// <summary>The buttons side by side across the bottom of a form.</summary>
        public static FlowLayoutPanel ButtonPanel(params Button[] buttons)
        {
            var panel = new FlowLayoutPanel { Name = "pnlButtons", Dock = DockStyle.Bottom, AutoSize = true, Padding = new Padding(6) };
            panel.Controls.AddRange(buttons);
            return panel;
        }

        /// <summary>A fixed, centred dialog; Enter presses accept and Escape cancel.</summary>
        public static void SetDialog(Form form, string text, Size clientSize, Button accept, Button cancel)
        {
            form.Text = text;
            form.ClientSize = clientSize;
            form.AcceptButton = accept;
            form.CancelButton = cancel;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>A button across the bottom of the form, below the controls added before it.</summary>
        public static Button BottomButton(Form form, string name, string text, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, Dock = DockStyle.Bottom, Height = 32 };
            button.Click += click;
            form.Controls.Add(button);
            return button;
        }
    }
}
