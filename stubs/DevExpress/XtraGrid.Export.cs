// Stand-in for DevExpress XtraGrid printing: lays a grid view's rows out on A4 pages for ExportToPdf.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Draws each page as a 96 dpi picture (text by GDI+): the marginal header bricks at the top,
    /// the column captions and as many rows as fit below them, and the marginal footer bricks at
    /// the bottom. The pages go to PdfPages one at a time, so long lists need little memory.
    /// </summary>
    internal static class GridPdfExport
    {
        private const int MarginSide = 48;
        private const int MarginTop = 40;
        private const int MarginBottom = 40;
        private const int Gap = 12;

        internal static void Write(GridView spezView, LinkBase spezLink, string spezPath)
        {
            Font font = spezView.GridControl?.Font ?? Control.DefaultFont;
            var clientPageSize = new SizeF(PdfPages.A4.Width - 2 * MarginSide, PdfPages.A4.Height - MarginTop - MarginBottom);
            var header = new BrickGraphics(clientPageSize, font);
            spezLink.RaiseCreateMarginalHeaderArea(header);
            var footer = new BrickGraphics(clientPageSize, font);
            spezLink.RaiseCreateMarginalFooterArea(footer);

            // The texts are taken up front, so that the pages show one state of the data.
            List<GridColumn> columns = spezView.VisibleColumns;
            int rowCount = spezView.RowCount;
            var rows = new string[rowCount][];
            for (int r = 0; r < rowCount; r++)
            {
                rows[r] = columns.Select(c => c.DisplayFormat.Format(spezView.GetRowCellValue(r, c))).ToArray();
            }

            float rowHeight = (float)Math.Ceiling(PdfPages.Measure(graphics => font.GetHeight(graphics))) + 6;
            float headerHeight = header.UsedHeight;
            float footerHeight = footer.UsedHeight;
            var layout = new PageLayout
            {
                Header = header,
                Footer = footer,
                Columns = columns,
                Rows = rows,
                Font = font,
                RowHeight = rowHeight,
                TableTop = MarginTop + headerHeight + (headerHeight > 0 ? Gap : 0),
                FooterTop = PdfPages.A4.Height - MarginBottom - footerHeight
            };
            float tableBottom = layout.FooterTop - (footerHeight > 0 ? Gap : 0);
            layout.RowsPerPage = Math.Max(1, (int)((tableBottom - layout.TableTop - rowHeight) / rowHeight));
            layout.PageCount = Math.Max(1, (rowCount + layout.RowsPerPage - 1) / layout.RowsPerPage);
            layout.ColumnEdges = new float[columns.Count + 1];
            float totalWidth = Math.Max(1, columns.Sum(c => Math.Max(1, c.Width)));
            float sum = 0;
            layout.ColumnEdges[0] = MarginSide;
            for (int c = 0; c < columns.Count; c++)
            {
                sum += Math.Max(1, columns[c].Width);
                layout.ColumnEdges[c + 1] = MarginSide + clientPageSize.Width * sum / totalWidth;
            }

            PdfPages.Write(spezPath, DrawPages(layout));
        }

        /// <summary>
        /// What every page shares.
        /// </summary>
        private sealed class PageLayout
        {
            internal BrickGraphics Header;
            internal BrickGraphics Footer;
            internal List<GridColumn> Columns;
            internal string[][] Rows;
            internal Font Font;
            internal float RowHeight;
            internal float TableTop;
            internal float FooterTop;
            internal int RowsPerPage;
            internal int PageCount;
            internal float[] ColumnEdges;
        }

        /// <summary>
        /// One picture serves all pages: each page is drawn over the last once the consumer asks
        /// for the next one.
        /// </summary>
        private static IEnumerable<Image> DrawPages(PageLayout spezLayout)
        {
            // Each page reaches the PDF as a 96 dpi bitmap in this stub, so its text cannot be
            // selected or searched. DevExpress instead writes the text as PDF text.
            using (var bitmap = new Bitmap(PdfPages.A4.Width, PdfPages.A4.Height, PixelFormat.Format24bppRgb))
            {
                bitmap.SetResolution(96, 96);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    for (int page = 1; page <= spezLayout.PageCount; page++)
                    {
                        DrawPage(graphics, spezLayout, page);
                        yield return bitmap;
                    }
                }
            }
        }

        private static void DrawPage(Graphics spezGraphics, PageLayout spezLayout, int spezPage)
        {
            spezGraphics.Clear(Color.White);
            spezGraphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            spezLayout.Header.DrawBricks(spezGraphics, new PointF(MarginSide, MarginTop), spezPage, spezLayout.PageCount);
            spezLayout.Footer.DrawBricks(spezGraphics, new PointF(MarginSide, spezLayout.FooterTop), spezPage, spezLayout.PageCount);

            float[] edges = spezLayout.ColumnEdges;
            float left = edges[0];
            float right = edges[edges.Length - 1];
            float rowHeight = spezLayout.RowHeight;
            int first = (spezPage - 1) * spezLayout.RowsPerPage;
            int last = Math.Min(spezLayout.Rows.Length, first + spezLayout.RowsPerPage);
            float top = spezLayout.TableTop;
            float bottom = top + rowHeight * (1 + last - first);

            using (var bold = new Font(spezLayout.Font, FontStyle.Bold))
            using (var headerBrush = new SolidBrush(Color.FromArgb(235, 235, 235)))
            using (var linePen = new Pen(Color.FromArgb(160, 160, 160)))
            using (var format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                spezGraphics.FillRectangle(headerBrush, left, top, right - left, rowHeight);
                for (int c = 0; c < spezLayout.Columns.Count; c++)
                {
                    format.Alignment = StringAlignment.Near;
                    spezGraphics.DrawString(spezLayout.Columns[c].Caption, bold, Brushes.Black, Cell(edges, c, top, rowHeight), format);
                }
                for (int r = first; r < last; r++)
                {
                    float y = top + rowHeight * (1 + r - first);
                    for (int c = 0; c < spezLayout.Columns.Count; c++)
                    {
                        format.Alignment = spezLayout.Columns[c].DisplayFormat.FormatType == FormatType.Numeric ? StringAlignment.Far : StringAlignment.Near;
                        spezGraphics.DrawString(spezLayout.Rows[r][c], spezLayout.Font, Brushes.Black, Cell(edges, c, y, rowHeight), format);
                    }
                }
                for (int line = 0; line <= 1 + last - first; line++)
                {
                    float y = top + rowHeight * line;
                    spezGraphics.DrawLine(linePen, left, y, right, y);
                }
                foreach (float x in edges)
                {
                    spezGraphics.DrawLine(linePen, x, top, x, bottom);
                }
            }
        }

        private static RectangleF Cell(float[] spezEdges, int spezColumn, float spezTop, float spezHeight) =>
            new RectangleF(spezEdges[spezColumn] + 4, spezTop, Math.Max(0, spezEdges[spezColumn + 1] - spezEdges[spezColumn] - 8), spezHeight);
    }
}
