// Stand-in for ADGV's AdvancedDataGridView (ADGV 0.1.x, not served on NuGet): a DataGridView whose
// column headers sort (left click: ascending, descending, none) and filter (right click: a menu to
// keep the rows whose text contains a value, or to clear the filter). It does not apply them itself:
// it publishes SortString ("Col ASC") and FilterString (DataView RowFilter syntax) and raises
// SortStringChanged / FilterStringChanged, and the form copies them into its BindingSource.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ADGV
{
    public class AdvancedDataGridView : DataGridView
    {
        private readonly Dictionary<string, string> _filters = new Dictionary<string, string>();
        private string _sortColumn;
        private bool _sortDescending;

        public bool AutoGenerateContextFilters { get; set; } = true;
        public bool DateWithTime { get; set; }
        public bool TimeFilter { get; set; }

        public string FilterString =>
            string.Join(" AND ", _filters.Select(f => $"(Convert([{f.Key}], 'System.String') LIKE '%{Escape(f.Value)}%')"));

        public string SortString =>
            _sortColumn == null ? "" : $"{Quote(_sortColumn)} {(_sortDescending ? "DESC" : "ASC")}";

        public event EventHandler FilterStringChanged;
        public event EventHandler SortStringChanged;

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            e.Column.SortMode = DataGridViewColumnSortMode.Programmatic;
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            var column = Columns[e.ColumnIndex];
            var name = ColumnName(column);
            if (e.Button == MouseButtons.Left)
            {
                if (_sortColumn != name) { _sortColumn = name; _sortDescending = false; }
                else if (!_sortDescending) _sortDescending = true;
                else _sortColumn = null;
                foreach (DataGridViewColumn c in Columns) c.HeaderCell.SortGlyphDirection = SortOrder.None;
                if (_sortColumn != null)
                    column.HeaderCell.SortGlyphDirection = _sortDescending ? SortOrder.Descending : SortOrder.Ascending;
                SortStringChanged?.Invoke(this, EventArgs.Empty);
            }
            else if (e.Button == MouseButtons.Right && AutoGenerateContextFilters)
            {
                var menu = new ContextMenuStrip();
                var box = new ToolStripTextBox { Text = _filters.TryGetValue(name, out var v) ? v : "" };
                box.KeyDown += (s, k) =>
                {
                    if (k.KeyCode != Keys.Enter) return;
                    menu.Close();
                    SetFilter(column, name, box.Text);
                };
                menu.Items.Add(new ToolStripLabel("Contains (Enter):"));
                menu.Items.Add(box);
                menu.Items.Add("Clear filter", null, (s, a) => SetFilter(column, name, ""));
                menu.Items.Add("Clear all filters", null, (s, a) =>
                {
                    _filters.Clear();
                    foreach (DataGridViewColumn c in Columns) c.HeaderCell.Style.Font = null;
                    FilterStringChanged?.Invoke(this, EventArgs.Empty);
                });
                menu.Show(this, PointToClient(Cursor.Position));
                box.Focus();
            }
        }

        private void SetFilter(DataGridViewColumn column, string name, string text)
        {
            if (string.IsNullOrEmpty(text)) _filters.Remove(name);
            else _filters[name] = text;
            // A filtered column shows its header in bold.
            column.HeaderCell.Style.Font = _filters.ContainsKey(name) ? new Font(Font, FontStyle.Bold) : null;
            FilterStringChanged?.Invoke(this, EventArgs.Empty);
        }

        // Mono's BindingSource.Sort does not take "[Col]", so brackets only where the name needs them.
        private static string Quote(string name) => name.All(ch => char.IsLetterOrDigit(ch) || ch == '_') ? name : "[" + name + "]";

        private static string ColumnName(DataGridViewColumn c) =>
            string.IsNullOrEmpty(c.DataPropertyName) ? c.Name : c.DataPropertyName;

        // Quotes and LIKE wildcards are literal in the typed text.
        private static string Escape(string s) =>
            string.Concat(s.Select(ch => ch == '\'' ? "''" : "[]*%".IndexOf(ch) >= 0 ? "[" + ch + "]" : ch.ToString()));
    }
}
