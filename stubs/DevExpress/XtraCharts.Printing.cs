// Stand-in for DevExpress XtraCharts: how a chart is fitted onto a printed or exported page.
namespace DevExpress.XtraCharts.Printing
{
    /// <summary>
    /// Stretch lays the chart out anew to fill the page, which is how the chart is always printed:
    /// the program sets Stretch before it prints. Zoom is kept only as the default.
    /// </summary>
    public enum PrintSizeMode
    {
        Stretch,
        Zoom
    }
}

namespace DevExpress.XtraCharts
{
    using DevExpress.XtraCharts.Printing;

    /// <summary>
    /// Print settings of a chart.
    /// </summary>
    public class ChartOptionsPrint
    {
        public PrintSizeMode SizeMode { get; set; } = PrintSizeMode.Zoom;
    }
}
