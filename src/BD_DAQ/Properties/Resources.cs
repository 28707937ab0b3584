using System.Drawing;

namespace BD_DAQ.Properties
{
    /// <summary>
    /// The program's pictures. The icons' art is not in the sources, so both are blank
    /// placeholders of icon size.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Icon of the "show in header" column of the extra information.
        /// </summary>
        internal static Bitmap add_to_header => new Bitmap(16, 16);

        /// <summary>
        /// Icon of the "show in chart legend" column of the extra information.
        /// </summary>
        internal static Bitmap add_to_chart_legend => new Bitmap(16, 16);
    }
}
