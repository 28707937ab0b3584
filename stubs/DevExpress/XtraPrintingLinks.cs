// Stand-in for DevExpress XtraPrintingLinks: prints a chart onto a page and exports that page as image or PDF.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrintingLinks
{
    /// <summary>
    /// Prints a component, here a ChartControl, laid out anew to fill an A4 page (landscape if
    /// asked) within 10 mm margins, and exports that page.
    /// </summary>
    public class PrintableComponentLink
    {
        private const int MARGIN = 38;

        /// <summary>
        /// The printing system holds nothing the chart export needs.
        /// </summary>
        public PrintableComponentLink(PrintingSystem spezPrintingSystem)
        {
        }

        public IComponent Component { get; set; }

        public bool Landscape { get; set; }

        /// <summary>
        /// Writes the page as picture in the options' format.
        /// </summary>
        public void ExportToImage(string spezPath, ImageExportOptions spezOptions)
        {
            using (var page = CreatePage())
            {
                page.Save(spezPath, (spezOptions ?? new ImageExportOptions()).Format);
            }
        }

        /// <summary>
        /// Writes a PDF with the page.
        /// </summary>
        public void ExportToPdf(string spezPath)
        {
            using (var page = CreatePage())
            {
                PdfPages.Write(spezPath, new Image[] { page });
            }
        }

        private Bitmap CreatePage()
        {
            var chart = Component as ChartControl;
            if (chart == null)
            {
                throw new InvalidOperationException("PrintableComponentLink can only print a ChartControl.");
            }

            var size = Landscape ? new Size(PdfPages.A4.Height, PdfPages.A4.Width) : PdfPages.A4;
            var page = new Bitmap(size.Width, size.Height);
            using (var graphics = Graphics.FromImage(page))
            {
                graphics.Clear(Color.White);
                chart.Print(graphics, new Rectangle(MARGIN, MARGIN, size.Width - 2 * MARGIN, size.Height - 2 * MARGIN));
            }

            return page;
        }
    }
}
