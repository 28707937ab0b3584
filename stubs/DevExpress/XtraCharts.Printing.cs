// Stand-in for DevExpress XtraCharts: how a chart is fitted onto a printed or exported page.
namespace DevExpress.XtraCharts.Printing
{
    /// <summary>
    /// None draws the chart at its screen size, Stretch lays it out anew to fill the page and Zoom
    /// scales the screen picture to fit, keeping its proportions.
    /// </summary>
    public enum PrintSizeMode
    {
        None,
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
