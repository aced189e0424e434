using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTec.Tools
{
    /// <summary>
    /// The layout of the small start-up dialogs (login, setup, new year, database chooser): labelled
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
            var table = new TableLayoutPanel { Name = "tblFields", Dock = DockStyle.Fill, Padding = new Padding(6), ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, labelWidth));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            var row = 0;
            foreach (var (label, field) in rows)
            {
                if (label != null) table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                if (field is TextBoxBase) field.Dock = DockStyle.Fill;
                table.Controls.Add(field, 1, row++);
            }
            var buttonRow = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            buttonRow.Controls.AddRange(buttons);
            table.Controls.Add(buttonRow, 0, row);
            table.SetColumnSpan(buttonRow, 2);
            form.Controls.Add(table);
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
    }
}
