// Stand-in for Syncfusion.GroupingGridExcelConverter, Syncfusion.GridExcelConverter,
// Syncfusion.PivotConverter and Syncfusion.XlsIO (the Excel exports): the grid's shown columns,
// records and totals, or the pivot table, are written to a real .xlsx file with ClosedXML.
using System;
using System.Data;
using System.IO;
using ClosedXML.Excel;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.PivotAnalysis;
using Syncfusion.XlsIO;

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion { Excel97to2003, Excel2007, Excel2010, Excel2013, Excel2016, Xlsx }

    internal static class XlsxWriter
    {
        /// <summary>Writes the table with a bold header row. A ".xls" name still gets xlsx content.</summary>
        public static void Write(DataTable table, string fileName, int boldRowsAtEnd = 0)
        {
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add(string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName);
                for (var c = 0; c < table.Columns.Count; c++) sheet.Cell(1, c + 1).Value = table.Columns[c].Caption;
                sheet.Row(1).Style.Font.Bold = true;
                for (var r = 0; r < table.Rows.Count; r++)
                {
                    for (var c = 0; c < table.Columns.Count; c++)
                    {
                        var v = table.Rows[r][c];
                        sheet.Cell(r + 2, c + 1).Value = v is DBNull ? Blank.Value : XLCellValue.FromObject(v, null);
                    }
                    if (r >= table.Rows.Count - boldRowsAtEnd) sheet.Row(r + 2).Style.Font.Bold = true;
                }
                sheet.Columns().AdjustToContents();
                if (Path.GetExtension(fileName).Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                    workbook.SaveAs(fileName);
                else
                    using (var stream = File.Create(fileName)) workbook.SaveAs(stream);
            }
        }
    }
}

namespace Syncfusion.GridExcelConverter
{
    public enum ConverterOptions { Default, Visible, RowHeaders, ColumnHeaders }
}

namespace Syncfusion.GroupingGridExcelConverter
{
    using Syncfusion.GridExcelConverter;

    public class GroupingGridExcelConverterControl
    {
        public bool ExportBorders { get; set; }
        public bool ExportImage { get; set; }
        public bool ExportStyle { get; set; }
        public bool ExportGroupPlusMinus { get; set; }

        /// <summary>Writes the shown columns (header texts), every record and the summary rows.</summary>
        public void GroupingGridToExcel(GridGroupingControl grid, string fileName, ConverterOptions options)
        {
            // options, ExportBorders, ExportImage, ExportStyle and ExportGroupPlusMinus are never
            // read, so only values go out, with no styles, borders, images or group layout, unlike
            // the converter, which copies the grid's look.
            var columns = grid.ShownColumns();
            var table = new DataTable(string.IsNullOrEmpty(grid.TableDescriptor.Name) ? "Sheet1" : grid.TableDescriptor.Name);
            foreach (var c in columns) table.Columns.Add(new DataColumn { Caption = c.HeaderText, DataType = typeof(object) });
            foreach (var record in grid.Table.Records)
            {
                var row = table.NewRow();
                for (var i = 0; i < columns.Count; i++) row[i] = record.GetValue(columns[i].MappingName) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            var totals = grid.Totals();
            foreach (var total in totals)
            {
                var row = table.NewRow();
                var titled = false;
                for (var i = 0; i < columns.Count; i++)
                {
                    if (total.Value.TryGetValue(columns[i].Name, out var sum)) row[i] = sum;
                    else if (!titled) { row[i] = total.Key ?? ""; titled = true; }
                }
                table.Rows.Add(row);
            }
            XlsxWriter.Write(table, fileName, totals.Count);
        }
    }
}

namespace Syncfusion.PivotConverter
{
    public enum ExportModes { Cell, PivotTable }

    public class ExcelExport
    {
        private readonly PivotGridControl _pivot;

        public ExcelExport(PivotGridControl pivot, ExcelVersion version) { _pivot = pivot; }

        /// <summary>
        /// This mode is not read; Export always writes the flat shown table, where the library's
        /// PivotTable mode builds a native Excel pivot table.
        /// </summary>
        public ExportModes ExportMode { get; set; }

        /// <summary>Writes the table the pivot grid shows, totals row in bold.</summary>
        public void Export(string fileName) => XlsxWriter.Write(_pivot.PivotTable, fileName, _pivot.PivotTable.Rows.Count > 0 ? 1 : 0);
    }
}
