// Stand-in for GemBox.Spreadsheet (not served on NuGet): the part MyFunctions.ImportExcel uses, to
// read the first sheet of a workbook into a DataTable. .xlsx/.xlsm/.xltx/.xltm files are read with
// the served ClosedXML package, .csv/.tsv files as delimited text; old binary .xls/.xlt files are
// refused with a message to save them as .xlsx.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;

namespace GemBox.Spreadsheet
{
    public class ExcelFile
    {
        public List<ExcelWorksheet> Worksheets { get; } = new List<ExcelWorksheet>();

        public static ExcelFile Load(string path)
        {
            var file = new ExcelFile();
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".csv":
                case ".tsv":
                    var separator = path.EndsWith(".tsv", StringComparison.OrdinalIgnoreCase) ? '\t' : ',';
                    file.Worksheets.Add(new ExcelWorksheet(ReadDelimited(File.ReadAllText(path), separator)));
                    break;
                case ".xls":
                case ".xlt":
                    // GemBox.Spreadsheet itself reads these binary workbooks; here loading stops
                    // with this exception before any sheet is read, so the caller gets no
                    // ExcelFile.
                    throw new NotSupportedException("Old .xls/.xlt workbooks cannot be read here; save the file as .xlsx and import that.");
                // Every other extension, including .ods, which GemBox.Spreadsheet also reads, goes
                // to ClosedXML, which opens only Open XML workbooks and throws on anything else.
                default:
                    using (var book = new XLWorkbook(path))
                        foreach (var ws in book.Worksheets)
                        {
                            var last = ws.LastCellUsed()?.Address;
                            var rows = new List<object[]>();
                            for (int r = 1; r <= (last?.RowNumber ?? 0); r++)
                                rows.Add(Enumerable.Range(1, last.ColumnNumber).Select(c => ToObject(ws.Cell(r, c).Value)).ToArray());
                            file.Worksheets.Add(new ExcelWorksheet(rows));
                        }
                    break;
            }
            return file;
        }

        private static object ToObject(XLCellValue v)
        {
            switch (v.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return v.GetBoolean();
                case XLDataType.Number: return v.GetNumber();
                case XLDataType.DateTime: return v.GetDateTime();
                case XLDataType.TimeSpan: return v.GetTimeSpan();
                default: return v.ToString(CultureInfo.CurrentCulture);
            }
        }

        // Fields may be quoted, with "" for a quote inside; an empty field is an empty cell.
        private static List<object[]> ReadDelimited(string text, char separator)
        {
            var rows = new List<object[]>();
            var row = new List<object>();
            var field = new StringBuilder();
            bool quoted = false, any = false;
            void EndField() { row.Add(field.Length == 0 ? null : field.ToString()); field.Clear(); }
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                any = true;
                if (quoted)
                {
                    if (ch != '"') field.Append(ch);
                    else if (i + 1 < text.Length && text[i + 1] == '"') field.Append(text[++i]);
                    else quoted = false;
                }
                else if (ch == '"') quoted = true;
                else if (ch == separator) EndField();
                else if (ch == '\r') { }
                else if (ch == '\n') { EndField(); rows.Add(row.ToArray()); row.Clear(); any = false; }
                else field.Append(ch);
            }
            if (any) { EndField(); rows.Add(row.ToArray()); }
            return rows;
        }
    }

    public class ExcelWorksheet
    {
        internal ExcelWorksheet(List<object[]> rows)
        {
            Rows = rows.Select(r => new ExcelRow(r.Select(v => new ExcelCell(v)).ToList())).ToList();
        }

        /// <summary>The rows up to the last one used.</summary>
        public List<ExcelRow> Rows { get; }

        /// <summary>
        /// Adds one DataTable row per sheet row, filling the table's columns in order from
        /// StartColumn on. A cell that does not convert to its column's type raises the converting
        /// event with IsDataTableValueValid false, and throws unless a handler sets Action to
        /// Continue (then its DataTableValue is stored).
        /// </summary>
        public void ExtractToDataTable(DataTable dataTable, ExtractToDataTableOptions options)
        {
            int end = Math.Min(Rows.Count, options.StartRow + options.NumberOfRows);
            for (int r = options.StartRow; r < end; r++)
            {
                var cells = Enumerable.Range(options.StartColumn, dataTable.Columns.Count)
                    .Select(c => c < Rows[r].Cells.Count ? Rows[r].Cells[c] : new ExcelCell(null)).ToList();
                if (options.ExtractDataOptions == ExtractDataOptions.StopAtFirstEmptyRow && cells.All(c => c.Value == null || c.Value as string == ""))
                    break;
                var dataRow = dataTable.NewRow();
                for (int i = 0; i < cells.Count; i++)
                {
                    var column = dataTable.Columns[i];
                    var args = new ExcelCellToDataTableCellConvertingEventArgs(cells[i]);
                    try
                    {
                        args.DataTableValue = cells[i].Value == null ? DBNull.Value
                            : column.DataType == typeof(string) ? Convert.ToString(cells[i].Value, CultureInfo.CurrentCulture)
                            : Convert.ChangeType(cells[i].Value, column.DataType, CultureInfo.CurrentCulture);
                        args.IsDataTableValueValid = true;
                        args.Action = ExtractDataEventAction.Continue;
                    }
                    catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
                    {
                        args.DataTableValue = null;
                    }
                    options.OnConverting(args);
                    if (args.Action != ExtractDataEventAction.Continue)
                        throw new InvalidOperationException($"Cell {column.ColumnName}{r + 1} ('{cells[i].Value}') cannot be converted to {column.DataType.Name}.");
                    dataRow[i] = args.DataTableValue ?? DBNull.Value;
                }
                dataTable.Rows.Add(dataRow);
            }
        }
    }

    public class ExcelRow
    {
        internal ExcelRow(List<ExcelCell> cells) { Cells = cells; }
        public List<ExcelCell> Cells { get; }
    }

    public class ExcelCell
    {
        internal ExcelCell(object value) { Value = value; }
        /// <summary>null, string, double, bool, DateTime or TimeSpan.</summary>
        public object Value { get; }
    }

    public enum ExtractDataOptions { None, StopAtFirstEmptyRow }

    public enum ExtractDataEventAction { ThrowException, Continue }

    public class ExtractToDataTableOptions
    {
        public ExtractToDataTableOptions(int startRow, int startColumn, int numberOfRows)
        {
            StartRow = startRow;
            StartColumn = startColumn;
            NumberOfRows = numberOfRows;
        }

        public int StartRow { get; }
        public int StartColumn { get; }
        public int NumberOfRows { get; }
        public ExtractDataOptions ExtractDataOptions { get; set; }

        public event EventHandler<ExcelCellToDataTableCellConvertingEventArgs> ExcelCellToDataTableCellConverting;

        internal void OnConverting(ExcelCellToDataTableCellConvertingEventArgs e) => ExcelCellToDataTableCellConverting?.Invoke(this, e);
    }

    public class ExcelCellToDataTableCellConvertingEventArgs : EventArgs
    {
        internal ExcelCellToDataTableCellConvertingEventArgs(ExcelCell cell) { ExcelCell = cell; }

        public ExcelCell ExcelCell { get; }
        public bool IsDataTableValueValid { get; internal set; }
        public object DataTableValue { get; set; }
        public ExtractDataEventAction Action { get; set; }
    }
}
