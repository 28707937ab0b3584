// Stand-in for DevExpress XtraPrinting: the printing system and image export options used by the chart export.
using System.Drawing.Imaging;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Holds print settings for links; the chart export needs nothing from it.
    /// </summary>
    public class PrintingSystem
    {
    }

    /// <summary>
    /// Options of an export to an image file.
    /// </summary>
    public class ImageExportOptions
    {
        /// <summary>
        /// File format; PNG unless set.
        /// </summary>
        public ImageFormat Format { get; set; } = ImageFormat.Png;
    }
}
