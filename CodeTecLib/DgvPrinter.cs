/*
 * Prints a DataGridView across pages through printDocument. PrintDataGridView stores the grid,
 * asks for a printer and starts the job. BeginPrint clears the page state, and the first PrintPage
 * calls Layout. Layout measures the visible columns, scales their widths to the margins, and
 * splits the visible rows into a count per page. Every PrintPage then draws its header block, the
 * table header and its share of rows, then the bottom page number and footer, and moves _firstRow
 * and _page on. PrintDataGridView must run before printing, since the fonts and the layout read
 * _grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace CodeTecLib
{
    /// <summary>
    /// Prints a DataGridView through printDocument: on each page the title, the subtitle and the
    /// grid's visible columns (header row, then as many rows as fit), with optional page numbers
    /// ("Page n of m") and a footer, each on all pages, the first or the last only.
    /// </summary>
    public class DgvPrinter
    {
        public enum ColumnWidthSetting { CellWidth, DataWidth }
        public enum Alignment { Left, Center, Right }
        /// <summary>
        /// None never matches in On, so that item prints on no page. Page numbers still keep their
        /// reserved line when PageNumbers is set.
        /// </summary>
        public enum PrintLocation { All, FirstOnly, LastOnly, None }

        /// <summary>The document printed; its DefaultPageSettings (e.g. Landscape) apply.</summary>
        public PrintDocument printDocument = new PrintDocument();

        public string Title { get; set; }
        public string SubTitle { get; set; }
        /// <summary>
        /// Added below the subtitle both in TopHeight and in PrintPage, so the two stay in step.
        /// </summary>
        public float SubTitleSpacing { get; set; }
        public StringFormatFlags SubTitleFormatFlags { get; set; }
        /// <summary>Stretch the columns to the page width.</summary>
        public bool PorportionalColumns { get; set; }
        /// <summary>CellWidth: the grid's column widths; DataWidth: the widest text of each column.</summary>
        public ColumnWidthSetting ColumnWidth { get; set; }
        public Alignment TableAlignment { get; set; }
        public StringAlignment HeaderCellAlignment { get; set; }
        public StringAlignment CellAlignment { get; set; }
        public bool PageNumbers { get; set; }
        public bool PageNumberInHeader { get; set; }
        public StringAlignment PageNumberAlignment { get; set; }
        public PrintLocation PageNumberPrint { get; set; }
        public bool PageNumberOnSeparateLine { get; set; }
        public bool ShowTotalPageNumber { get; set; }
        public string Footer { get; set; }
        public Font FooterFont { get; set; }
        public StringAlignment FooterAlignment { get; set; }
        public PrintLocation FooterPrint { get; set; }

        private DataGridView _grid;
        private List<DataGridViewColumn> _columns;
        private List<DataGridViewRow> _rows;
        private float[] _widths;
        /// <summary>
        /// Null means no layout yet; PrintPage lays out on seeing it.
        /// </summary>
        private List<int> _pageRows; // rows on each page
        /// <summary>
        /// _page is the zero-based page now printing; _firstRow is the index in _rows of its first
        /// row.
        /// </summary>
        private int _page, _firstRow;
        private float _headerHeight, _rowHeight;

        public DgvPrinter()
        {
            // Resetting on each BeginPrint lets a second Print measure again and start from row 0;
            // without it, _page would go on past the page count.
            printDocument.BeginPrint += (s, e) => { _pageRows = null; _page = 0; _firstRow = 0; };
            printDocument.PrintPage += PrintPage;
        }

        /// <summary>Asks for the printer, then prints the grid.</summary>
        public void PrintDataGridView(DataGridView grid)
        {
            _grid = grid;
            // Only a null Title falls back to the grid's name.
            printDocument.DocumentName = Title ?? grid.Name;
            // A cancelled dialog returns without printing; the dialog works on printDocument, so
            // the chosen printer is the one Print uses.
            using (var dialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
                if (dialog.ShowDialog(grid.FindForm()) != DialogResult.OK) return;
            printDocument.Print();
        }

        private Font TitleFont => new Font(_grid.Font.FontFamily, 18, FontStyle.Bold);
        private Font SubTitleFont => new Font(_grid.Font.FontFamily, 12);
        private Font CellFont => _grid.DefaultCellStyle.Font ?? _grid.Font;
        private Font HeaderFont => _grid.ColumnHeadersDefaultCellStyle.Font ?? _grid.Font;
        private Font PageFont => _grid.Font;
        private Font FooterFontOrDefault => FooterFont ?? _grid.Font;

        /// <summary>
        /// Page is zero-based: with 3 pages, FirstOnly holds on page 0 and LastOnly on page 2.
        /// </summary>
        private static bool On(PrintLocation where, int page, int pages) =>
            where == PrintLocation.All || where == PrintLocation.FirstOnly && page == 0 || where == PrintLocation.LastOnly && page == pages - 1;

        /// <summary>
        /// Mirrors the vertical steps of PrintPage's header (title, subtitle plus spacing, a
        /// separate page-number line, then 5), so rows per page match what is drawn. An inline page
        /// number adds no height.
        /// </summary>
        private float TopHeight(Graphics g, float width)
        {
            var height = 0f;
            if (!string.IsNullOrEmpty(Title)) height += g.MeasureString(Title, TitleFont, (int)width).Height;
            if (!string.IsNullOrEmpty(SubTitle))
                height += g.MeasureString(SubTitle, SubTitleFont, (int)width, new StringFormat(SubTitleFormatFlags)).Height + SubTitleSpacing;
            if (PageNumbers && PageNumberInHeader && PageNumberOnSeparateLine) height += PageFont.GetHeight(g);
            return height + 5;
        }

        /// <summary>
        /// The footer takes its measured height plus a 5-unit gap, but only when asked. A bottom
        /// page-number line is always reserved when bottom page numbers are on.
        /// </summary>
        private float BottomHeight(Graphics g, float width, bool footer)
        {
            var height = 0f;
            if (footer && !string.IsNullOrEmpty(Footer)) height += g.MeasureString(Footer, FooterFontOrDefault, (int)width).Height + 5;
            if (PageNumbers && !PageNumberInHeader) height += PageFont.GetHeight(g);
            return height;
        }

        private void Layout(Graphics g, RectangleF bounds)
        {
            // Columns and rows are captured once per job, in display order, leaving out hidden
            // ones and the new-row placeholder.
            _columns = _grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            _rows = _grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Visible).ToList();
            // DataWidth takes the wider of the header text and the widest formatted cell, plus 8:
            // a header 40 wide and a widest cell 60 give 68.
            _widths = _columns.Select(c => ColumnWidth == ColumnWidthSetting.CellWidth
                ? c.Width
                : Math.Max(g.MeasureString(c.HeaderText, HeaderFont).Width,
                      _rows.Select(r => g.MeasureString(Convert.ToString(r.Cells[c.Index].FormattedValue), CellFont).Width).DefaultIfEmpty(0).Max()) + 8).ToArray();
            var total = _widths.Sum();
            // Scales to the margin width when stretching is asked or the table is too wide: total
            // 800 on a width of 600 multiplies each width by 0.75. A zero total (no columns) is
            // skipped to avoid dividing by it.
            if (total > 0 && (PorportionalColumns || total > bounds.Width))
                _widths = _widths.Select(w => w * bounds.Width / total).ToArray();

            // The tallest header text, wrapped at its column's width, plus 6; with no columns this
            // gives 6.
            _headerHeight = _columns.Select((c, i) => g.MeasureString(c.HeaderText, HeaderFont, (int)_widths[i]).Height).DefaultIfEmpty(0).Max() + 6;
            _rowHeight = CellFont.GetHeight(g) + 6;

            // Rows per page leave room for the footer where it prints on every page (first or all);
            // the last page must also fit a last-only footer, else its rows go on to one more page.
            var top = TopHeight(g, bounds.Width) + _headerHeight;
            var footerEvery = FooterPrint == PrintLocation.All || FooterPrint == PrintLocation.FirstOnly;
            // At least 1, so the split loop below always moves forward.
            var perPage = Math.Max(1, (int)((bounds.Height - top - BottomHeight(g, bounds.Width, footerEvery)) / _rowHeight));
            // May be 0 when a last-only footer leaves no room for rows on the last page.
            var perLastPage = Math.Max(0, (int)((bounds.Height - top - BottomHeight(g, bounds.Width, FooterPrint != PrintLocation.None)) / _rowHeight));
            _pageRows = new List<int>();
            // 25 rows with 10 per page give 10, 10, 5. If only 4 fit beside a last-only footer,
            // the last page becomes 4 and a fifth of 1 row follows: 10, 10, 4, 1.
            for (var left = _rows.Count; left > 0; left -= perPage) _pageRows.Add(Math.Min(left, perPage));
            // An empty grid still gives one page with the header row only.
            if (_pageRows.Count == 0) _pageRows.Add(0);
            var last = _pageRows[_pageRows.Count - 1];
            if (last > perLastPage)
            {
                _pageRows[_pageRows.Count - 1] = perLastPage;
                _pageRows.Add(last - perLastPage);
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            var g = e.Graphics;
            RectangleF bounds = e.MarginBounds;
            // Layout uses the first page's Graphics and margins; later pages reuse its widths and
            // row counts.
            if (_pageRows == null) Layout(g, bounds);
            var pages = _pageRows.Count;
            var y = bounds.Top;

            // Page index 1 of 3 reads "Page 2 of 3", or "Page 2" without the total.
            var pageText = "Page " + (_page + 1) + (ShowTotalPageNumber ? " of " + pages : "");
            var printPageNumber = PageNumbers && On(PageNumberPrint, _page, pages);
            // The inline header number is drawn at the top line without moving y, so it shares
            // that line with the title.
            if (printPageNumber && PageNumberInHeader && !PageNumberOnSeparateLine)
                Draw(g, pageText, PageFont, new RectangleF(bounds.Left, y, bounds.Width, PageFont.GetHeight(g)), PageNumberAlignment);

            if (!string.IsNullOrEmpty(Title))
                y += Draw(g, Title, TitleFont, new RectangleF(bounds.Left, y, bounds.Width, bounds.Height), StringAlignment.Center);
            if (!string.IsNullOrEmpty(SubTitle))
                y += Draw(g, SubTitle, SubTitleFont, new RectangleF(bounds.Left, y, bounds.Width, bounds.Height), StringAlignment.Center, SubTitleFormatFlags) +
                     SubTitleSpacing;
            // y moves past this line even on pages where the number is not printed, matching the
            // height reserved in TopHeight.
            if (PageNumbers && PageNumberInHeader && PageNumberOnSeparateLine)
            {
                if (printPageNumber) Draw(g, pageText, PageFont, new RectangleF(bounds.Left, y, bounds.Width, PageFont.GetHeight(g)), PageNumberAlignment);
                y += PageFont.GetHeight(g);
            }
            y += 5;

            var tableWidth = _widths.Sum();
            // Center: a left margin of 50, a width of 600 and a table of 500 give x0 = 100.
            var x0 = TableAlignment == Alignment.Left ? bounds.Left
                : TableAlignment == Alignment.Center ? bounds.Left + (bounds.Width - tableWidth) / 2
                : bounds.Right - tableWidth;

            var x = x0;
            for (var i = 0; i < _columns.Count; i++)
            {
                var cell = new RectangleF(x, y, _widths[i], _headerHeight);
                g.FillRectangle(Brushes.LightGray, cell);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                Draw(g, _columns[i].HeaderText, HeaderFont, cell, HeaderCellAlignment, 0, true);
                x += _widths[i];
            }
            y += _headerHeight;

            // Draws this page's slice, _pageRows[_page] rows starting at _firstRow.
            for (var r = _firstRow; r < _firstRow + _pageRows[_page]; r++)
            {
                x = x0;
                for (var i = 0; i < _columns.Count; i++)
                {
                    var cell = new RectangleF(x, y, _widths[i], _rowHeight);
                    g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    Draw(g, Convert.ToString(_rows[r].Cells[_columns[i].Index].FormattedValue), CellFont, cell, CellAlignment, 0, true);
                    x += _widths[i];
                }
                y += _rowHeight;
            }

            // Bottom items stack upward from the bottom margin: the page number lowest, the footer
            // directly above it.
            var bottom = bounds.Bottom;
            if (PageNumbers && !PageNumberInHeader)
            {
                bottom -= PageFont.GetHeight(g);
                if (printPageNumber) Draw(g, pageText, PageFont, new RectangleF(bounds.Left, bottom, bounds.Width, PageFont.GetHeight(g)), PageNumberAlignment);
            }
            if (!string.IsNullOrEmpty(Footer) && On(FooterPrint, _page, pages))
            {
                var height = g.MeasureString(Footer, FooterFontOrDefault, (int)bounds.Width).Height;
                Draw(g, Footer, FooterFontOrDefault, new RectangleF(bounds.Left, bottom - height, bounds.Width, height), FooterAlignment);
            }

            // Moves on to the next slice; HasMorePages turns false after the last counted page,
            // which ends the job.
            _firstRow += _pageRows[_page];
            _page++;
            e.HasMorePages = _page < pages;
        }

        /// <summary>Draws the text in the rectangle; returns the height it takes.</summary>
        private static float Draw(Graphics g, string text, Font font, RectangleF rect, StringAlignment alignment, StringFormatFlags flags = 0, bool cell = false)
        {
            using (var format = new StringFormat(flags) { Alignment = alignment })
            {
                // Cells centre the text vertically, end cut-off text with an ellipsis and keep 2
                // units clear of each side border.
                if (cell)
                {
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    rect.Inflate(-2, 0);
                }
                var height = g.MeasureString(text, font, (int)rect.Width, format).Height;
                // Outside cells the rectangle shrinks to the measured height. The returned height
                // is what PrintPage adds to y for the title and subtitle.
                if (!cell) rect.Height = Math.Min(rect.Height, height);
                g.DrawString(text, font, Brushes.Black, rect, format);
                return height;
            }
        }
    }
}
