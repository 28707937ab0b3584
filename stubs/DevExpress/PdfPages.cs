// Stand-in for DevExpress: writes the pages that the grid and chart exports draw as pictures into a PDF file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Puts each drawn page on a PDF page of its own size (96 dpi pictures, 72 points an inch).
    /// </summary>
    internal static class PdfPages
    {
        /// <summary>
        /// A4 at 96 dpi: 210 x 297 mm.
        /// </summary>
        internal static readonly Size A4 = new Size(794, 1123);

        /// <summary>
        /// Hands spezMeasure a 96 dpi graphics that draws text as the pages do.
        /// </summary>
        internal static T Measure<T>(Func<Graphics, T> spezMeasure)
        {
            using (var bitmap = new Bitmap(1, 1))
            {
                bitmap.SetResolution(96, 96);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    return spezMeasure(graphics);
                }
            }
        }

        internal static void Write(string spezPath, IEnumerable<Image> spezPages)
        {
            using (var document = new PdfDocument())
            {
                foreach (var page in spezPages)
                {
                    using (var stream = new MemoryStream())
                    {
                        // BMP rather than PNG: several times faster to write and read back, and
                        // PDFsharp stores the same pixels, compressed, either way.
                        page.Save(stream, ImageFormat.Bmp);
                        stream.Position = 0;
                        var pdfPage = document.AddPage();
                        pdfPage.Width = XUnit.FromPoint(page.Width * 72.0 / 96.0);
                        pdfPage.Height = XUnit.FromPoint(page.Height * 72.0 / 96.0);
                        using (var graphics = XGraphics.FromPdfPage(pdfPage))
                        using (var image = XImage.FromStream(stream))
                        {
                            graphics.DrawImage(image, 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
                        }
                    }
                }
                document.Save(spezPath);
            }
        }
    }
}
