// Stand-in for Syncfusion.Windows.Forms.PivotAnalysis (Syncfusion.PivotAnalysis.Windows),
// Syncfusion.PivotAnalysis.Base and Syncfusion.Windows.Forms.PivotChart: PivotGridControl groups
// ItemSource by the row and column fields and shows the summed value fields as a table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.PivotAnalysis.Base;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.PivotAnalysis.Base
{
    public enum SummaryType { Count, DoubleTotalSum, DoubleAverage, DoubleMaximum, DoubleMinimum, IntTotalSum, DecimalTotalSum }

    public class PivotItem
    {
        public string FieldMappingName { get; set; }
        public string TotalHeader { get; set; }
    }

    public class PivotComputationInfo
    {
        public string FieldName { get; set; }
        public string Format { get; set; }
        public SummaryType SummaryType { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.PivotAnalysis
{
    public class PivotItemCollection<T> : Collection<T>
    {
        internal Action Changed;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }
    }

    public class PivotTableControlSink
    {
        public bool AllowRowPivotFiltering { get; set; }
        public bool AllowSelection { get; set; }
        public bool FreezeHeaders { get; set; }
    }

    /// <summary>
    /// One row per distinct combination of the row fields, one column per distinct combination of
    /// the column fields (sorted), cells = the sum of each value field, plus total row and column.
    /// Repeated fields count once.
    /// </summary>
    public class PivotGridControl : UserControl
    {
        private readonly DataGridView _grid;
        private IEnumerable _itemSource;

        public PivotGridControl() : this(null) { }

        public PivotGridControl(IContainer container)
        {
            container?.Add(this);
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None
            };
            _grid.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn col in _grid.Columns)
                    if (col.ValueType == typeof(double))
                    {
                        // Every double column takes the Format of the first calculation only,
                        // whereas Syncfusion formats each value column with the Format of its own
                        // PivotComputationInfo.
                        col.DefaultCellStyle.Format = PivotCalculations.Count > 0 ? PivotCalculations[0].Format : "N2";
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
            };
            Controls.Add(_grid);
            PivotRows.Changed = PivotColumns.Changed = PivotCalculations.Changed = Refresh;
        }

        public IEnumerable ItemSource { get => _itemSource; set { _itemSource = value; Refresh(); } }
        public PivotItemCollection<PivotItem> PivotRows { get; } = new PivotItemCollection<PivotItem>();
        public PivotItemCollection<PivotItem> PivotColumns { get; } = new PivotItemCollection<PivotItem>();
        public PivotItemCollection<PivotComputationInfo> PivotCalculations { get; } = new PivotItemCollection<PivotComputationInfo>();

        /// <summary>The table shown (and exported).</summary>
        internal DataTable PivotTable { get; private set; } = new DataTable();

        public override void Refresh()
        {
            PivotTable = Compute();
            _grid.DataSource = PivotTable;
            base.Refresh();
        }

        private DataTable Compute()
        {
            var table = new DataTable("Pivot");
            var rows = PivotRows.GroupBy(p => p.FieldMappingName).Select(g => g.First()).ToList();
            var cols = PivotColumns.GroupBy(p => p.FieldMappingName).Select(g => g.First()).ToList();
            var calcs = PivotCalculations.GroupBy(p => p.FieldName).Select(g => g.First()).ToList();
            if (_itemSource == null || calcs.Count == 0) return table;

            var items = _itemSource.Cast<object>().ToList();
            object Get(object item, string field) =>
                item == null || string.IsNullOrEmpty(field) ? null : TypeDescriptor.GetProperties(item).Find(field, true)?.GetValue(item);
            string Key(object item, List<PivotItem> fields) =>
                string.Join(" / ", fields.Select(f => Convert.ToString(Get(item, f.FieldMappingName), CultureInfo.CurrentCulture)));
            double Num(object item, string field)
            {
                var v = Get(item, field);
                return v == null || v is DBNull ? 0d : Convert.ToDouble(v, CultureInfo.CurrentCulture);
            }

            var sorter = Comparer<object[]>.Create((a, b) =>
            {
                for (var i = 0; i < a.Length; i++)
                {
                    var c = Comparer.Default.Compare(a[i], b[i]);
                    if (c != 0) return c;
                }
                return 0;
            });
            var rowKeys = items.Select(i => rows.Select(r => Get(i, r.FieldMappingName)).ToArray())
                .GroupBy(k => string.Join("\u0001", k)).Select(g => g.First()).OrderBy(k => k, sorter).ToList();
            var colKeys = items.Select(i => cols.Select(c => Get(i, c.FieldMappingName)).ToArray())
                .GroupBy(k => string.Join("\u0001", k)).Select(g => g.First()).OrderBy(k => k, sorter).ToList();
            string Label(object[] key) => string.Join(" / ", key.Select(v => Convert.ToString(v, CultureInfo.CurrentCulture)));

            foreach (var r in rows) table.Columns.Add(r.TotalHeader ?? r.FieldMappingName, typeof(string));
            var valueColumns = new List<string>();
            foreach (var ck in colKeys.Select(Label).Concat(new[] { "Total" }))
                foreach (var calc in calcs)
                {
                    var name = calcs.Count > 1 ? ck + " " + calc.FieldName : ck;
                    if (cols.Count == 0 && ck != "Total") continue;
                    valueColumns.Add(name);
                    table.Columns.Add(name, typeof(double));
                }

            void AddRow(string[] labels, IEnumerable<object> group)
            {
                var row = table.NewRow();
                for (var i = 0; i < labels.Length; i++) row[i] = labels[i];
                var groupList = group.ToList();
                foreach (var ck in colKeys.Select(Label).Concat(new[] { "Total" }))
                    foreach (var calc in calcs)
                    {
                        var name = calcs.Count > 1 ? ck + " " + calc.FieldName : ck;
                        if (!table.Columns.Contains(name)) continue;
                        var cell = ck == "Total" ? groupList : groupList.Where(i => Key(i, cols) == ck);
                        // Any SummaryType other than Count is summed here, so DoubleAverage,
                        // DoubleMaximum and DoubleMinimum also give the sum, unlike Syncfusion,
                        // which averages or takes the maximum or minimum.
                        row[name] = calc.SummaryType == SummaryType.Count ? cell.Count() : cell.Sum(i => Num(i, calc.FieldName));
                    }
                table.Rows.Add(row);
            }

            foreach (var rk in rowKeys)
            {
                var label = Label(rk);
                AddRow(rk.Select(v => Convert.ToString(v, CultureInfo.CurrentCulture)).ToArray(), items.Where(i => Key(i, rows) == label));
            }
            var totalLabels = new string[rows.Count];
            if (rows.Count > 0) totalLabels[0] = "Total";
            AddRow(totalLabels, items);
            return table;
        }

        // Appearance and designer settings: accepted, not applied.
        public bool ShowPivotTableFieldList { get; set; }
        public bool ShowGroupBar { get; set; }
        public bool AllowFiltering { get; set; }
        public bool AllowSorting { get; set; }
        public PivotTableControlSink TableControl { get; } = new PivotTableControlSink();
        public GridModel TableModel { get; } = new GridModel();
        public GridVisualStyles GridVisualStyles { get; set; }
        public string ThemeName { get; set; }
        public object EditManager { get; set; }
        public object UpdateManager { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.PivotChart
{
    public class PivotChartFieldSection
    {
        public bool Visible { get; set; }
        public Color ItemBackColor { get; set; }
        public Color ItemForeColor { get; set; }
        public Color BackInterior { get; set; }
    }

    /// <summary>Only its appearance settings are used by the program; nothing is drawn.</summary>
    public class PivotChart : Control
    {
        public PivotChartFieldSection AxisFieldSection { get; } = new PivotChartFieldSection();
        public PivotChartFieldSection LegendFieldSection { get; } = new PivotChartFieldSection();
        public PivotChartFieldSection ValueFieldSection { get; } = new PivotChartFieldSection();
        public PivotChartFieldSection FilterFieldSection { get; } = new PivotChartFieldSection();
        public bool ShowLegend { get; set; }
        public bool ShowPivotTableFieldList { get; set; }
    }
}
