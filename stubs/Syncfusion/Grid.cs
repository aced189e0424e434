// Stand-in for Syncfusion.Windows.Forms.Grid and .Grid.Grouping (Syncfusion.Grid.Windows,
// Syncfusion.Grid.Grouping.Windows) and Syncfusion.GridHelperClasses: GridGroupingControl as a
// caption, a read-only DataGridView and a summary (totals) strip, with the descriptor object model
// the program uses. Appearance-only settings are accepted and ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Grouping;

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridShowCurrentCellBorder { AlwaysVisible, HideAlways, GrayWhenLostFocus, WhenGridActive, Persist, SolidAndAlpha }
    public enum GridHorizontalAlignment { Left, Center, Right }
    public enum GridVerticalAlignment { Top, Middle, Bottom }
    public enum GridCellActivateAction { None, SetCurrent, ClickOnCell, DblClickOnCell, PositionCaret, SelectAll }
    public enum SelectionFrameOption { Default, Range }

    [Flags]
    public enum GridSelectionFlags { None = 0, Row = 1, Column = 2, Table = 4, Cell = 8, Multiple = 16, Shift = 32, Keyboard = 64, AlphaBlend = 128, MixRangeType = 256, Any = 511 }

    public static class GridCellTypeName
    {
        public const string Currency = "Currency";
        public const string CheckBox = "CheckBox";
        public const string TextBox = "TextBox";
    }

    public class GridFontInfo
    {
        public bool Bold { get; set; }
    }

    public class GridCheckBoxCellInfo
    {
        public string CheckedValue { get; set; } = "True";
        public string UncheckedValue { get; set; } = "False";
    }

    public class GridCurrencyTextBoxCellInfo
    {
        public int CurrencyDecimalDigits { get; set; } = 2;
        public string CurrencySymbol { get; set; }
        public int CurrencyPositivePattern { get; set; }
        public int CurrencyNegativePattern { get; set; }
    }

    /// <summary>Cell style: CellType, Format, CheckBoxOptions and CurrencyEdit digits are used for display.</summary>
    public class GridStyleInfo
    {
        public string CellType { get; set; }
        public string Format { get; set; }
        public Color BackColor { get; set; }
        public GridHorizontalAlignment HorizontalAlignment { get; set; }
        public GridVerticalAlignment VerticalAlignment { get; set; }
        public GridFontInfo Font { get; } = new GridFontInfo();
        public GridCheckBoxCellInfo CheckBoxOptions { get; } = new GridCheckBoxCellInfo();
        public GridCurrencyTextBoxCellInfo CurrencyEdit { get; } = new GridCurrencyTextBoxCellInfo();
    }

    public class GridModelOptions
    {
        public Color AlphaBlendSelectionColor { get; set; }
        public bool ExcelLikeSelectionFrame { get; set; }
        public bool ExcelLikeCurrentCell { get; set; }
        public GridSelectionFlags AllowSelection { get; set; }
        public SelectionFrameOption SelectionFrameOption { get; set; }
    }

    public class GridModel
    {
        public GridModelOptions Options { get; } = new GridModelOptions();
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    using Syncfusion.Windows.Forms.Grid;

    public enum GridListChangedInsertRemoveBehavior { InvalidateAll, Optimized }

    public delegate void GridTableControlCellClickEventHandler(object sender, GridTableControlCellClickEventArgs e);

    public class GridTableControlCellClickEventArgs : EventArgs
    {
        public GridTableControlCellClickEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        public int RowIndex { get; }
        public int ColIndex { get; }
    }

    public class GridColumnDescriptorAppearance
    {
        public GridStyleInfo AnyRecordFieldCell { get; } = new GridStyleInfo();
        public GridStyleInfo AnySummaryCell { get; } = new GridStyleInfo();
    }

    public class GridColumnDescriptor
    {
        private string _name, _headerText;
        internal TableDescriptor Owner;

        public GridColumnDescriptor() { }
        public GridColumnDescriptor(string mappingName) { MappingName = mappingName; }

        public string MappingName { get; set; }
        public string Name { get => _name ?? MappingName; set => _name = value; }

        public string HeaderText
        {
            get => _headerText ?? MappingName;
            set { _headerText = value; Owner?.OnChanged(false); }
        }

        public bool AllowFilter { get; set; }
        public GridColumnDescriptorAppearance Appearance { get; } = new GridColumnDescriptorAppearance();
    }

    public class GridColumnDescriptorCollection : IEnumerable<GridColumnDescriptor>
    {
        private readonly List<GridColumnDescriptor> _items = new List<GridColumnDescriptor>();
        private readonly TableDescriptor _owner;

        internal GridColumnDescriptorCollection(TableDescriptor owner) { _owner = owner; }

        public int Count => _items.Count;
        public GridColumnDescriptor this[int index] => _items[index];
        public GridColumnDescriptor this[string name] => Find(name);

        internal GridColumnDescriptor Find(string name) =>
            _items.Find(c => c.Name == name) ?? _items.Find(c => c.MappingName == name);

        public void Add(GridColumnDescriptor column) => AddRange(new[] { column });

        public void AddRange(GridColumnDescriptor[] columns)
        {
            foreach (var c in columns) { c.Owner = _owner; _items.Add(c); }
            _owner.OnChanged(true);
        }

        public List<GridColumnDescriptor>.Enumerator GetEnumerator() => _items.GetEnumerator();
        IEnumerator<GridColumnDescriptor> IEnumerable<GridColumnDescriptor>.GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    public class GridVisibleColumnDescriptor
    {
        public GridVisibleColumnDescriptor(string name) { Name = name; }
        public string Name { get; set; }
    }

    /// <summary>
    /// The shown columns, in order. Empty means every column of Columns; removing from an empty
    /// list first fills it from Columns. Removing an absent name does nothing.
    /// </summary>
    public class GridVisibleColumnDescriptorCollection : IEnumerable<GridVisibleColumnDescriptor>
    {
        private readonly List<GridVisibleColumnDescriptor> _items = new List<GridVisibleColumnDescriptor>();
        private readonly GridTableDescriptor _owner;

        internal GridVisibleColumnDescriptorCollection(GridTableDescriptor owner) { _owner = owner; }

        public int Count => _items.Count;
        public GridVisibleColumnDescriptor this[int index] => _items[index];

        public void Add(string name) => AddRange(new[] { new GridVisibleColumnDescriptor(name) });

        public void AddRange(GridVisibleColumnDescriptor[] columns)
        {
            _items.AddRange(columns);
            _owner.OnChanged(true);
        }

        public void Remove(string name)
        {
            if (_items.Count == 0) FillFromColumns();
            if (_items.RemoveAll(v => v.Name == name) > 0) _owner.OnChanged(true);
        }

        public void Reset()
        {
            _items.Clear();
            FillFromColumns();
            _owner.OnChanged(true);
        }

        private void FillFromColumns()
        {
            foreach (var c in _owner.Columns) _items.Add(new GridVisibleColumnDescriptor(c.Name));
        }

        public List<GridVisibleColumnDescriptor>.Enumerator GetEnumerator() => _items.GetEnumerator();
        IEnumerator<GridVisibleColumnDescriptor> IEnumerable<GridVisibleColumnDescriptor>.GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    public class GridSummaryColumnDescriptor
    {
        public GridSummaryColumnDescriptor() { }

        public GridSummaryColumnDescriptor(string name, SummaryType summaryType, string dataMember, string format)
        {
            Name = name;
            SummaryType = summaryType;
            DataMember = dataMember;
            Format = format;
        }

        public string Name { get; set; }
        public string DataMember { get; set; }
        /// <summary>The column the total is shown under; DataMember when not set.</summary>
        public string DisplayColumn { get; set; }
        public string Format { get; set; }
        public SummaryType SummaryType { get; set; }
        public GridColumnDescriptorAppearance Appearance { get; } = new GridColumnDescriptorAppearance();
    }

    public class GridSummaryColumnDescriptorCollection : IEnumerable<GridSummaryColumnDescriptor>
    {
        private readonly List<GridSummaryColumnDescriptor> _items = new List<GridSummaryColumnDescriptor>();

        public int Count => _items.Count;
        public void AddRange(GridSummaryColumnDescriptor[] columns) => _items.AddRange(columns);
        public List<GridSummaryColumnDescriptor>.Enumerator GetEnumerator() => _items.GetEnumerator();
        IEnumerator<GridSummaryColumnDescriptor> IEnumerable<GridSummaryColumnDescriptor>.GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    public class GridSummaryRowDescriptor
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public GridSummaryColumnDescriptorCollection SummaryColumns { get; } = new GridSummaryColumnDescriptorCollection();
    }

    public class GridSummaryRowDescriptorCollection : Collection<GridSummaryRowDescriptor>
    {
        private readonly TableDescriptor _owner;
        internal GridSummaryRowDescriptorCollection(TableDescriptor owner) { _owner = owner; }

        protected override void InsertItem(int index, GridSummaryRowDescriptor item)
        {
            base.InsertItem(index, item);
            _owner.OnChanged(true);
        }
    }

    public class GridTableDescriptorAppearance
    {
        public GridStyleInfo AnySummaryCell { get; } = new GridStyleInfo();
        public GridStyleInfo AnyRecordFieldCell { get; } = new GridStyleInfo();
        public GridStyleInfo AnyHeaderCell { get; } = new GridStyleInfo();
    }

    public class GridTableDescriptor : TableDescriptor
    {
        public GridTableDescriptor()
        {
            Columns = new GridColumnDescriptorCollection(this);
            VisibleColumns = new GridVisibleColumnDescriptorCollection(this);
            SummaryRows = new GridSummaryRowDescriptorCollection(this);
        }

        public GridColumnDescriptorCollection Columns { get; }
        public GridVisibleColumnDescriptorCollection VisibleColumns { get; }
        public GridSummaryRowDescriptorCollection SummaryRows { get; }
        public GridTableDescriptorAppearance Appearance { get; } = new GridTableDescriptorAppearance();
    }

    public class GridTopLevelGroupOptions
    {
        internal Action Changed;
        private bool _showCaption = true, _showSummaries = true;
        public bool ShowCaption { get => _showCaption; set { _showCaption = value; Changed?.Invoke(); } }
        public bool ShowSummaries { get => _showSummaries; set { _showSummaries = value; Changed?.Invoke(); } }
        /// <summary>
        /// This value is stored but never read, so no filter bar is drawn and
        /// GridColumnDescriptor.AllowFilter has no effect. In Syncfusion, true shows a filter row
        /// under the column headers for the columns that allow filtering.
        /// </summary>
        public bool ShowFilterBar { get; set; }
    }

    public class GridTableOptions
    {
        public GridSelectionFlags AllowSelection { get; set; }
    }

    public class GridAppearance
    {
        public GridStyleInfo AnyCell { get; } = new GridStyleInfo();
        public GridStyleInfo AlternateRecordFieldCell { get; } = new GridStyleInfo();
    }

    public class GridColorSink
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    /// <summary>Moves the current record of the grid (and so of its BindingSource).</summary>
    public class GridRecordNavigationBar
    {
        private readonly GridGroupingControl _grid;
        internal GridRecordNavigationBar(GridGroupingControl grid) { _grid = grid; }
        public void MoveNext() => _grid.Move(1);
        public void MovePrevious() => _grid.Move(-1);
    }

    public class GridRecordNavigationControl
    {
        internal GridRecordNavigationControl(GridGroupingControl grid) { NavigationBar = new GridRecordNavigationBar(grid); }
        public GridRecordNavigationBar NavigationBar { get; }
    }

    /// <summary>
    /// A caption (TableDescriptor.Name and the record count), a read-only DataGridView bound to
    /// DataSource with the columns of VisibleColumns (all Columns when empty), and a strip with
    /// the sums of the summary rows.
    /// </summary>
    public class GridGroupingControl : UserControl, ISupportInitialize
    {
        private readonly Label _caption;
        private readonly DataGridView _grid;
        private readonly DataGridView _summary;
        private object _dataSource;
        private IBindingList _notifying;
        private bool _initializing;

        public GridGroupingControl()
        {
            var descriptor = new GridTableDescriptor();
            descriptor.List = () => List;
            descriptor.Changed += OnDescriptorChanged;
            TableDescriptor = descriptor;
            Table = new Table(descriptor);
            RecordNavigationControl = new GridRecordNavigationControl(this);
            TopLevelGroupOptions.Changed = () => { UpdateCaption(); UpdateSummary(); };

            // The inner grid is created read-only, and nothing in this stub changes that.
            // TableDescriptor.AllowEdit is stored but never read, so records cannot be edited
            // here. This differs from Syncfusion's GridGroupingControl, which lets cells be edited
            // when AllowEdit is true.
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AutoGenerateColumns = false, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                RowHeadersWidth = 24, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None
            };
            _summary = new DataGridView
            {
                Dock = DockStyle.Bottom, ReadOnly = true, AutoGenerateColumns = false, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, ColumnHeadersVisible = false, ScrollBars = ScrollBars.None, RowHeadersWidth = 24,
                BackgroundColor = SystemColors.Control, BorderStyle = BorderStyle.None, TabStop = false, Visible = false
            };
            _summary.DefaultCellStyle.BackColor = Color.AliceBlue;
            _summary.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            _summary.DefaultCellStyle.Font = new Font(_grid.Font, FontStyle.Bold);
            _summary.SelectionChanged += (s, e) => _summary.ClearSelection();
            _caption = new Label
            {
                Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0),
                BackColor = SystemColors.ControlLight, Font = new Font(Font, FontStyle.Bold)
            };
            Controls.Add(_grid);
            Controls.Add(_summary);
            Controls.Add(_caption);

            _grid.CellFormatting += Grid_CellFormatting;
            _grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0) TableControlCellDoubleClick?.Invoke(this, new GridTableControlCellClickEventArgs(e.RowIndex, e.ColumnIndex));
            };
            _grid.CellMouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    _grid.CurrentCell = _grid[e.ColumnIndex, e.RowIndex];
            };
            _grid.DataError += (s, e) => e.ThrowException = false;
            _grid.ColumnWidthChanged += (s, e) => SyncSummary();
            _grid.Scroll += (s, e) => SyncSummary();
            _grid.DataBindingComplete += (s, e) => { UpdateCaption(); UpdateSummary(); };
        }

        public event GridTableControlCellClickEventHandler TableControlCellDoubleClick;

        public GridTableDescriptor TableDescriptor { get; }
        public Table Table { get; }
        public GridRecordNavigationControl RecordNavigationControl { get; }
        public GridTopLevelGroupOptions TopLevelGroupOptions { get; } = new GridTopLevelGroupOptions();

        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_notifying != null) _notifying.ListChanged -= List_ListChanged;
                _dataSource = value;
                _notifying = List as IBindingList;
                if (_notifying != null) _notifying.ListChanged += List_ListChanged;
                _grid.DataSource = value;
                Rebuild();
            }
        }

        /// <summary>Columns fill the width when true.</summary>
        public bool AllowProportionalColumnSizing
        {
            get => _grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill;
            set => _grid.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>Applies the current columns, headers and totals.</summary>
        public void Reinitialize() => Rebuild();

        public void BeginInit() => _initializing = true;

        public void EndInit()
        {
            _initializing = false;
            Rebuild();
        }

        internal IList List
        {
            get
            {
                if (_dataSource is IList list) return list;
                if (_dataSource is IListSource source) return source.GetList();
                return null;
            }
        }

        internal void Move(int step)
        {
            if (_dataSource == null || !(BindingContext?[_dataSource] is CurrencyManager cm)) return;
            cm.Position = Math.Max(0, Math.Min(cm.Count - 1, cm.Position + step));
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            _grid.ContextMenuStrip = ContextMenuStrip;
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateCaption();
            UpdateSummary();
        }

        private void OnDescriptorChanged(bool structure)
        {
            if (_initializing) return;
            if (structure) { Rebuild(); return; }
            foreach (DataGridViewColumn col in _grid.Columns)
                col.HeaderText = ((GridColumnDescriptor)col.Tag).HeaderText;
            UpdateCaption();
            _grid.Invalidate();
        }

        /// <summary>The descriptors of the shown columns, in order.</summary>
        internal List<GridColumnDescriptor> ShownColumns()
        {
            var shown = new List<GridColumnDescriptor>();
            var td = TableDescriptor;
            if (td.VisibleColumns.Count > 0)
                foreach (var v in td.VisibleColumns) shown.Add(td.Columns.Find(v.Name) ?? new GridColumnDescriptor(v.Name));
            else if (td.Columns.Count > 0)
                foreach (var c in td.Columns) shown.Add(c);
            else if (_dataSource != null)
                foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(_dataSource))
                    shown.Add(new GridColumnDescriptor(p.Name));
            return shown;
        }

        private void Rebuild()
        {
            if (_initializing) return;
            var properties = _dataSource == null ? null : ListBindingHelper.GetListItemProperties(_dataSource);
            _grid.Columns.Clear();
            foreach (var cd in ShownColumns())
            {
                var style = cd.Appearance.AnyRecordFieldCell;
                var col = new DataGridViewTextBoxColumn();
                if (style.CellType == GridCellTypeName.CheckBox) col.CellTemplate = new CheckCell();
                col.Name = cd.Name;
                col.HeaderText = cd.HeaderText;
                col.Tag = cd;
                col.SortMode = DataGridViewColumnSortMode.Automatic;
                if (!TableDescriptor.IsComputed(cd.MappingName) && properties?.Find(cd.MappingName ?? "", false) != null)
                    col.DataPropertyName = cd.MappingName;
                if (!string.IsNullOrEmpty(style.Format)) col.DefaultCellStyle.Format = style.Format;
                if (style.CellType == GridCellTypeName.Currency) col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else if (style.HorizontalAlignment == GridHorizontalAlignment.Center) col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _grid.Columns.Add(col);
            }
            UpdateCaption();
            UpdateSummary();
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = _grid.Columns[e.ColumnIndex];
            var cd = (GridColumnDescriptor)col.Tag;
            var style = cd.Appearance.AnyRecordFieldCell;
            if (string.IsNullOrEmpty(col.DataPropertyName))
            {
                var list = List;
                e.Value = list == null || e.RowIndex >= list.Count ? null : new Record(TableDescriptor, list[e.RowIndex], e.RowIndex).GetValue(cd.MappingName);
            }
            if (style.CellType == GridCellTypeName.CheckBox)
            {
                e.Value = IsChecked(e.Value, style.CheckBoxOptions) ? CheckCell.Checked : "";
                e.FormattingApplied = true;
            }
            else if (style.CellType == GridCellTypeName.Currency && e.Value is IFormattable number && !(e.Value is DateTime))
            {
                e.Value = number.ToString(CurrencyFormat(TableDescriptor.Appearance.AnyRecordFieldCell), CultureInfo.CurrentCulture);
                e.FormattingApplied = true;
            }
            else if (e.Value is IFormattable f && !string.IsNullOrEmpty(style.Format))
            {
                e.Value = f.ToString(style.Format, CultureInfo.CurrentCulture);
                e.FormattingApplied = true;
            }
        }

        private static bool IsChecked(object value, GridCheckBoxCellInfo options)
        {
            if (value == null || value is DBNull) return false;
            if (value is bool b) return b;
            var text = Convert.ToString(value, CultureInfo.InvariantCulture);
            return text == options.CheckedValue || (text != options.UncheckedValue && text != "0" && text != "");
        }

        /// <summary>A read-only cell that draws a tick box for the formatted value "1" (works the same on Mono).</summary>
        private sealed class CheckCell : DataGridViewTextBoxCell
        {
            public const string Checked = "1";

            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
                object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
                DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle, advancedBorderStyle, paintParts);
                var size = CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                var at = new Point(cellBounds.X + (cellBounds.Width - size.Width) / 2, cellBounds.Y + (cellBounds.Height - size.Height) / 2);
                CheckBoxRenderer.DrawCheckBox(graphics, at, Equals(formattedValue, Checked)
                    ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal
                    : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            }
        }

        /// <summary>
        /// Only the decimal digits are taken from CurrencyEdit; CurrencySymbol and the positive and
        /// negative patterns are ignored. With the default of 2 digits, 1234.5 is formatted "N2"
        /// and shows as 1,234.50 (in an English culture) with no symbol. Syncfusion's Currency cell
        /// type shows the symbol and applies those patterns.
        /// </summary>
        internal static string CurrencyFormat(GridStyleInfo style) => "N" + Math.Max(0, style.CurrencyEdit.CurrencyDecimalDigits);

        private void UpdateCaption()
        {
            _caption.Visible = TopLevelGroupOptions.ShowCaption;
            var count = List?.Count ?? 0;
            _caption.Text = string.IsNullOrEmpty(TableDescriptor.Name) ? count + " Items" : TableDescriptor.Name + " - " + count + " Items";
        }

        /// <summary>The totals of each summary row: shown-column name to formatted sum, plus the title.</summary>
        internal List<KeyValuePair<string, Dictionary<string, double>>> Totals()
        {
            var result = new List<KeyValuePair<string, Dictionary<string, double>>>();
            var list = List;
            foreach (var row in TableDescriptor.SummaryRows)
            {
                var sums = new Dictionary<string, double>();
                // Every summary column is summed here, whatever its SummaryType and Format.
                // Syncfusion chooses the aggregate from these: Count counts records, and the
                // Format placeholder (such as {Sum} or {Average}) picks the value shown.
                foreach (var sc in row.SummaryColumns)
                {
                    double sum = 0;
                    if (list != null)
                        for (var i = 0; i < list.Count; i++)
                        {
                            try { sum += ExpressionFieldDescriptor.ToDouble(new Record(TableDescriptor, list[i], i).GetValue(sc.DataMember)); }
                            catch (Exception) { }
                        }
                    var target = string.IsNullOrEmpty(sc.DisplayColumn) ? sc.DataMember : sc.DisplayColumn;
                    var column = TableDescriptor.Columns.Find(target);
                    sums[column?.Name ?? target] = sum;
                }
                result.Add(new KeyValuePair<string, Dictionary<string, double>>(row.Title, sums));
            }
            return result;
        }

        private void UpdateSummary()
        {
            if (_initializing) return;
            var show = TopLevelGroupOptions.ShowSummaries && TableDescriptor.SummaryRows.Count > 0 && _grid.Columns.Count > 0;
            _summary.Visible = show;
            if (!show) return;
            _summary.Rows.Clear();
            _summary.Columns.Clear();
            foreach (DataGridViewColumn col in _grid.Columns)
                _summary.Columns.Add(new DataGridViewTextBoxColumn { Name = col.Name, Width = col.Width, SortMode = DataGridViewColumnSortMode.NotSortable });
            // The total is formatted with the table's AnySummaryCell digits rather than the
            // summary column's own Format string. A summary with Format "{Count}" over three
            // records whose values are 2, 3 and 5 therefore shows 10.00 here.
            var format = CurrencyFormat(TableDescriptor.Appearance.AnySummaryCell);
            foreach (var row in Totals())
            {
                var values = new object[_summary.Columns.Count];
                foreach (var sum in row.Value)
                    if (_summary.Columns.Contains(sum.Key)) values[_summary.Columns[sum.Key].Index] = sum.Value.ToString(format, CultureInfo.CurrentCulture);
                var free = Array.FindIndex(values, v => v == null);
                if (free >= 0) values[free] = row.Key;
                var index = _summary.Rows.Add(values);
                if (free >= 0) _summary.Rows[index].Cells[free].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            _summary.Height = _summary.Rows.Count * _summary.RowTemplate.Height + 2;
            _summary.CurrentCell = null;
            _summary.ClearSelection();
            SyncSummary();
        }

        private void SyncSummary()
        {
            if (!_summary.Visible || _summary.Columns.Count != _grid.Columns.Count) return;
            _summary.RowHeadersWidth = _grid.RowHeadersWidth;
            _summary.RowHeadersVisible = _grid.RowHeadersVisible;
            for (var i = 0; i < _grid.Columns.Count; i++) _summary.Columns[i].Width = _grid.Columns[i].Width;
            try { _summary.HorizontalScrollingOffset = _grid.HorizontalScrollingOffset; }
            catch (Exception) { }
        }

        // Appearance, performance and designer settings: accepted, not applied.
        public Color AlphaBlendSelectionColor { get; set; }
        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }
        public bool UseRightToLeftCompatibleTextBox { get; set; }
        public string VersionInfo { get; set; }
        public GridTableOptions TableOptions { get; } = new GridTableOptions();
        public GridModel TableModel { get; } = new GridModel();
        public bool ShowNavigationBar { get; set; }
        public bool ShowNavigationBarToolTips { get; set; }
        public bool ShowGroupDropArea { get; set; }
        public bool HierarchicalGroupDropArea { get; set; }
        public GridColorSink RecordNavigationBar { get; } = new GridColorSink();
        public GridColorSink Splitter { get; } = new GridColorSink();
        public GridVisualStyles GridVisualStyles { get; set; }
        public OfficeScrollBars GridOfficeScrollBars { get; set; }
        public bool EnableTouchMode { get; set; }
        public bool MarkRowHeader { get; set; }
        public bool MarkColHeader { get; set; }
        public GridCellActivateAction ActivateCurrentCellBehavior { get; set; }
        public GridAppearance Appearance { get; } = new GridAppearance();
        public EngineOptimizations AllowedOptimizations { get; set; }
        public bool AllowOptimizeLoadTime { get; set; }
        public EngineCounters CounterLogic { get; set; }
        public bool UseDefaultsForFasterDrawing { get; set; }
        public bool InvalidateAllWhenListChanged { get; set; }
        public int UpdateDisplayFrequency { get; set; }
        public GridListChangedInsertRemoveBehavior InsertRemoveBehavior { get; set; }
        public GridListChangedInsertRemoveBehavior SortPositionChangedBehavior { get; set; }
        public bool UseOldListChangedHandler { get; set; }
        public bool RaiseSourceListChangedEventsOnEngineOnly { get; set; }
        public bool BindToCurrencyManager { get; set; }
    }
}

namespace Syncfusion.GridHelperClasses
{
    using Syncfusion.Windows.Forms.Grid.Grouping;

    /// <summary>Excel-like filter drop-downs: not provided; the settings are accepted.</summary>
    public class GridExcelFilter
    {
        public static bool EnableFilteredColumnIcon { get; set; }
        public bool EnableNumberFilter { get; set; }
        public bool EnableDateFilter { get; set; }
        public bool AllowResize { get; set; }
        public bool AllowSearch { get; set; }
        /// <summary>
        /// The body is empty, so the grid gets no filter drop-downs. Syncfusion's WireGrid adds the
        /// Excel-like filter button to each column header of the given grid.
        /// </summary>
        public void WireGrid(GridGroupingControl grid) { }
    }
}
