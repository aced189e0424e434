// Stand-in for FastReport's preview and designer windows (part of the FastReport stand-in, see
// Report.cs): the preview lists what the program handed to the report; the designer edits the .frx XML.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FastReport
{
    internal class PreviewForm : Form
    {
        public PreviewForm(Report report)
        {
            Text = "Preview - " + Path.GetFileNameWithoutExtension(report.FileName);
            Size = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };

            // FastReport's preview shows the report laid out into printed pages; here nothing is
            // laid out, and each registered parameter is also listed as "Name: value" after the
            // texts, whether or not any text object prints it.
            var pages = report.Pages.Where(p => p.Visible).ToList();
            var lines = pages.SelectMany(p => p.Objects.OfType<TextObject>().Where(t => t.Visible))
                .Select(t => report.Fill(t.Text)).Where(t => t.Trim().Length > 0)
                .Concat(report.Parameters.Select(p => p.Key + ": " + report.Fill("[" + p.Key + "]")))
                .ToArray();
            var header = new TextBox
            {
                Multiline = true, ReadOnly = true, Dock = DockStyle.Top, Lines = lines,
                Height = (lines.Length + 1) * (Font.Height + 2), Font = new Font(Font.FontFamily, 10f)
            };

            // The sources the visible pages list, else every registered one.
            var names = pages.SelectMany(p => p.Objects.OfType<DataBand>().Where(b => b.Visible))
                .Select(b => b.DataSource).Where(report.Data.ContainsKey).Distinct().ToList();
            if (names.Count == 0) names = report.Data.Keys.ToList();
            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (var name in names)
            {
                var rows = report.Data[name] as IList ?? new ArrayList(report.Data[name].Cast<object>().ToArray());
                var grid = new DataGridView
                {
                    Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                    RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
                };
                grid.DataError += (s, e) => e.ThrowException = false;
                grid.DataBindingComplete += (s, e) =>
                {
                    foreach (DataGridViewColumn c in grid.Columns)
                    {
                        var type = Nullable.GetUnderlyingType(c.ValueType) ?? c.ValueType;
                        if (type == typeof(double) || type == typeof(decimal) || type == typeof(float))
                        {
                            c.DefaultCellStyle.Format = "#,##0.###";
                            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        else if (type == typeof(DateTime)) c.DefaultCellStyle.Format = "d";
                    }
                };
                var tab = new TabPage($"{name} ({rows.Count})");
                tab.Controls.Add(grid);
                tabs.TabPages.Add(tab);
                grid.DataSource = rows;
            }

            Controls.Add(tabs);
            Controls.Add(header);
        }
    }

    internal class DesignForm : Form
    {
        public DesignForm(Report report)
        {
            Text = "Report design - " + report.FileName;
            Size = new Size(900, 650);
            StartPosition = FormStartPosition.CenterScreen;
            var editor = new TextBox
            {
                Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, AcceptsTab = true,
                Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 10f),
                Text = File.ReadAllText(report.FileName)
            };
            Shown += (s, e) => editor.Select(0, 0);
            var save = new Button { Text = "Save", Dock = DockStyle.Bottom };
            save.Click += (s, e) =>
            {
                try
                {
                    // Save checks only that the text is well-formed XML, whereas FastReport's
                    // designer edits the layout visually; a file with no ReportPage elements still
                    // saves and then loads here as a report with no pages.
                    XDocument.Parse(editor.Text);
                    File.WriteAllText(report.FileName, editor.Text);
                    report.Load(report.FileName);
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            Controls.Add(editor);
            Controls.Add(save);
        }
    }
}
