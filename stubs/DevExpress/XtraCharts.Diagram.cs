// Stand-in for DevExpress XtraCharts: the swift plot diagram, its axes and their ranges.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraCharts
{
    public enum DateTimeMeasureUnit
    {
        Millisecond,
        Day
    }

    public enum DateTimeGridAlignment
    {
        Second,
        Day
    }

    /// <summary>
    /// Base of the chart diagrams.
    /// </summary>
    public abstract class Diagram : ISupportInitialize
    {
        /// <summary>
        /// The chart showing this diagram.
        /// </summary>
        internal ChartControl Chart { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        internal abstract Diagram Copy();
    }

    /// <summary>
    /// The plotting area of an XY diagram: axes, grid, series and annotations.
    /// </summary>
    public class XYDiagramDefaultPane
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>
    /// A two-dimensional XY diagram; scrolling drags the visible range with the mouse and zooming
    /// uses the mouse wheel.
    /// </summary>
    public abstract class XYDiagram2D : Diagram
    {
        public XYDiagramDefaultPane DefaultPane { get; private set; } = new XYDiagramDefaultPane();

        public bool EnableAxisXScrolling { get; set; }

        public bool EnableAxisYScrolling { get; set; }

        public bool EnableAxisXZooming { get; set; }

        public bool EnableAxisYZooming { get; set; }

        internal void CopyTo(XYDiagram2D spezTarget)
        {
            spezTarget.DefaultPane.Visible = DefaultPane.Visible;
            spezTarget.EnableAxisXScrolling = EnableAxisXScrolling;
            spezTarget.EnableAxisYScrolling = EnableAxisYScrolling;
            spezTarget.EnableAxisXZooming = EnableAxisXZooming;
            spezTarget.EnableAxisYZooming = EnableAxisYZooming;
        }
    }

    /// <summary>
    /// Diagram for swift plot series: one X axis, a primary Y axis on the left and secondary Y
    /// axes on the right.
    /// </summary>
    public class SwiftPlotDiagram : XYDiagram2D
    {
        public SwiftPlotDiagram()
        {
            AxisX = new SwiftPlotDiagramAxisX { Diagram = this };
            AxisY = new SwiftPlotDiagramAxisY { Diagram = this };
            AxisY.GridLines.Visible = true;
            SecondaryAxesY = new SwiftPlotDiagramSecondaryAxisYCollection(this);
        }

        public SwiftPlotDiagramAxisX AxisX { get; }

        public SwiftPlotDiagramAxisY AxisY { get; }

        public SwiftPlotDiagramSecondaryAxisYCollection SecondaryAxesY { get; }

        /// <summary>
        /// The primary Y axis followed by the secondary ones.
        /// </summary>
        internal IEnumerable<SwiftPlotDiagramAxisYBase> AllAxesY
        {
            get
            {
                yield return AxisY;
                foreach (var axis in SecondaryAxesY)
                {
                    yield return axis;
                }
            }
        }

        /// <summary>
        /// The X axis followed by the Y axes.
        /// </summary>
        internal IEnumerable<ChartAxis> AllAxes => new ChartAxis[] { AxisX }.Concat(AllAxesY);

        internal override Diagram Copy()
        {
            var copy = new SwiftPlotDiagram();
            CopyTo(copy);
            copy.AxisX.CopyFrom(AxisX);
            copy.AxisY.CopyFrom(AxisY);
            foreach (var axis in SecondaryAxesY)
            {
                var axisCopy = new SwiftPlotDiagramSecondaryAxisY();
                axisCopy.CopyFrom(axis);
                axisCopy.AxisID = axis.AxisID;
                axisCopy.Name = axis.Name;
                copy.SecondaryAxesY.AddRange(new[] { axisCopy });
            }

            return copy;
        }
    }

    /// <summary>
    /// The secondary Y axes of a swift plot diagram.
    /// </summary>
    public class SwiftPlotDiagramSecondaryAxisYCollection : IEnumerable<SwiftPlotDiagramSecondaryAxisY>
    {
        private readonly List<SwiftPlotDiagramSecondaryAxisY> items = new List<SwiftPlotDiagramSecondaryAxisY>();
        private readonly SwiftPlotDiagram owner;

        internal SwiftPlotDiagramSecondaryAxisYCollection(SwiftPlotDiagram spezOwner)
        {
            owner = spezOwner;
        }

        public SwiftPlotDiagramSecondaryAxisY this[int spezIndex] => items[spezIndex];

        public void AddRange(SwiftPlotDiagramSecondaryAxisY[] spezAxes)
        {
            foreach (var axis in spezAxes)
            {
                axis.Diagram = owner;
                items.Add(axis);
            }

            owner.Chart?.Invalidate();
        }

        internal int IndexOf(SwiftPlotDiagramAxisYBase spezAxis)
        {
            return items.IndexOf(spezAxis as SwiftPlotDiagramSecondaryAxisY);
        }

        public IEnumerator<SwiftPlotDiagramSecondaryAxisY> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Text of axis labels. TextPattern holds placeholders such as "{A:HH:mm}" (argument) or
    /// "{V:F2}" (value); empty gives a format chosen from the visible range.
    /// </summary>
    public class AxisLabel
    {
        public string TextPattern { get; set; } = String.Empty;
    }

    /// <summary>
    /// Major grid lines at the labelled ticks and minor ones halfway between them.
    /// </summary>
    public class GridLines
    {
        public bool Visible { get; set; }

        public bool MinorVisible { get; set; }

        public LineStyle LineStyle { get; private set; } = new LineStyle();

        public LineStyle MinorLineStyle { get; private set; } = new LineStyle();

        /// <summary>
        /// Major line colour; Empty draws light gray.
        /// </summary>
        public Color Color { get; set; } = Color.Empty;

        /// <summary>
        /// Minor line colour; Empty draws a lighter gray.
        /// </summary>
        public Color MinorColor { get; set; } = Color.Empty;

        internal void CopyFrom(GridLines spezSource)
        {
            Visible = spezSource.Visible;
            MinorVisible = spezSource.MinorVisible;
            LineStyle = spezSource.LineStyle.Copy();
            MinorLineStyle = spezSource.MinorLineStyle.Copy();
            Color = spezSource.Color;
            MinorColor = spezSource.MinorColor;
        }
    }

    /// <summary>
    /// Date-time settings of an argument axis; kept, the ticks are chosen from the visible range.
    /// </summary>
    public class DateTimeScaleOptions
    {
        public DateTimeMeasureUnit MeasureUnit { get; set; } = DateTimeMeasureUnit.Day;

        public DateTimeGridAlignment GridAlignment { get; set; } = DateTimeGridAlignment.Day;
    }

    /// <summary>
    /// Base of the axis ranges. Values are kept in the axis scale: DateTime on a date-time axis,
    /// double otherwise. Internal values are doubles; on a date-time axis milliseconds counted
    /// from DateTime.MinValue.
    /// </summary>
    public abstract class ChartRange
    {
        private object minValue;
        private object maxValue;

        internal ChartRange(ChartAxis spezAxis)
        {
            Axis = spezAxis;
        }

        /// <summary>
        /// Whether an automatic numerical range gets 5 % of its span added at both ends.
        /// </summary>
        public bool AutoSideMargins { get; set; } = true;

        /// <summary>
        /// Lower end; the automatic one while none was set.
        /// </summary>
        public object MinValue => IsSet ? minValue : GetAutoValue(false);

        /// <summary>
        /// Upper end; the automatic one while none was set.
        /// </summary>
        public object MaxValue => IsSet ? maxValue : GetAutoValue(true);

        public double MinValueInternal => ChartAxis.ToInternal(MinValue);

        public double MaxValueInternal => ChartAxis.ToInternal(MaxValue);

        internal ChartAxis Axis { get; }

        internal bool IsSet { get; private set; }

        /// <summary>
        /// Sets both ends: DateTime values, numbers in the axis scale, or internal values on a
        /// date-time axis.
        /// </summary>
        public void SetMinMaxValues(object spezMinValue, object spezMaxValue)
        {
            minValue = Axis.Normalize(spezMinValue);
            maxValue = Axis.Normalize(spezMaxValue);
            IsSet = true;
            Axis.OnRangeChanged();
        }

        /// <summary>
        /// Back to the automatic range.
        /// </summary>
        internal void Reset()
        {
            IsSet = false;
            minValue = null;
            maxValue = null;
        }

        internal void CopyFrom(ChartRange spezSource)
        {
            AutoSideMargins = spezSource.AutoSideMargins;
            IsSet = spezSource.IsSet;
            minValue = spezSource.minValue;
            maxValue = spezSource.maxValue;
        }

        internal abstract object GetAutoValue(bool spezMax);
    }

    /// <summary>
    /// The range the axis can show; automatic: the data's range.
    /// </summary>
    public class WholeRange : ChartRange
    {
        internal WholeRange(ChartAxis spezAxis) : base(spezAxis)
        {
        }

        internal override object GetAutoValue(bool spezMax)
        {
            return Axis.GetAutoWholeValue(spezMax);
        }
    }

    /// <summary>
    /// The range the axis shows; automatic: the whole range.
    /// </summary>
    public class VisualRange : ChartRange
    {
        internal VisualRange(ChartAxis spezAxis) : base(spezAxis)
        {
        }

        internal override object GetAutoValue(bool spezMax)
        {
            return spezMax ? Axis.WholeRange.MaxValue : Axis.WholeRange.MinValue;
        }
    }

    /// <summary>
    /// Base of the swift plot axes.
    /// </summary>
    public abstract class ChartAxis : ISupportInitialize
    {
        private const double MS_PER_TICK = 1.0 / TimeSpan.TicksPerMillisecond;

        protected ChartAxis()
        {
            WholeRange = new WholeRange(this);
            VisualRange = new VisualRange(this);
        }

        public WholeRange WholeRange { get; }

        public VisualRange VisualRange { get; }

        public AxisLabel Label { get; private set; } = new AxisLabel();

        public GridLines GridLines { get; private set; } = new GridLines();

        /// <summary>
        /// Designer setting, kept only.
        /// </summary>
        public string VisibleInPanesSerializable { get; set; } = String.Empty;

        internal SwiftPlotDiagram Diagram { get; set; }

        internal ChartControl Chart => Diagram?.Chart;

        /// <summary>
        /// Whether the axis shows dates: the argument axis when a series reads DateTime arguments
        /// or a DateTime end was set.
        /// </summary>
        internal virtual bool IsDateTime => false;

        /// <summary>
        /// The internal value of a value in the axis scale.
        /// </summary>
        public double GetScaleInternalValue(object spezValue)
        {
            return ToInternal(spezValue);
        }

        internal static double ToInternal(object spezValue)
        {
            if (spezValue == null)
            {
                return 0;
            }

            if (spezValue is DateTime)
            {
                return ((DateTime)spezValue).Ticks * MS_PER_TICK;
            }

            return Convert.ToDouble(spezValue);
        }

        internal object FromInternal(double spezValue)
        {
            return IsDateTime ? (object)DateFromInternal(spezValue) : spezValue;
        }

        /// <summary>
        /// The date of an internal value (milliseconds), kept within the dates a DateTime holds.
        /// </summary>
        internal static DateTime DateFromInternal(double spezValue)
        {
            double ticks = Math.Round(spezValue * TimeSpan.TicksPerMillisecond);
            return new DateTime((long)Math.Max(0, Math.Min(DateTime.MaxValue.Ticks, ticks)));
        }

        /// <summary>
        /// A DateTime stays as it is, a number becomes a date on a date-time axis and a double
        /// otherwise.
        /// </summary>
        internal object Normalize(object spezValue)
        {
            if (spezValue is DateTime)
            {
                return spezValue;
            }

            return FromInternal(Convert.ToDouble(spezValue));
        }

        /// <summary>
        /// The data's range on this axis, or today's date (0..1 on a numerical axis) without data.
        /// </summary>
        internal object GetAutoWholeValue(bool spezMax)
        {
            double min;
            double max;
            if (Chart == null || Chart.GetDataLimits(this, out min, out max) == false)
            {
                min = IsDateTime ? ToInternal(DateTime.Today) : 0;
                max = IsDateTime ? ToInternal(DateTime.Today.AddDays(1)) : 1;
            }
            else if (IsDateTime == false && WholeRange.AutoSideMargins)
            {
                double margin = 0.05 * (max - min);
                min -= margin;
                max += margin;
            }

            return FromInternal(spezMax ? max : min);
        }

        /// <summary>
        /// The visible range as internal values, ordered and never empty.
        /// </summary>
        internal void GetVisibleLimits(out double spezMin, out double spezMax)
        {
            spezMin = VisualRange.MinValueInternal;
            spezMax = VisualRange.MaxValueInternal;
            if (spezMin > spezMax)
            {
                double swap = spezMin;
                spezMin = spezMax;
                spezMax = swap;
            }

            if (double.IsNaN(spezMin) || double.IsInfinity(spezMin) || double.IsNaN(spezMax) || double.IsInfinity(spezMax))
            {
                spezMin = 0;
                spezMax = 1;
            }

            if (spezMax - spezMin < 1e-9 * Math.Max(1, Math.Abs(spezMax)))
            {
                double half = IsDateTime ? 1000 : Math.Max(1, Math.Abs(spezMax) * 0.01);
                spezMin -= half;
                spezMax += half;
            }
        }

        internal void OnRangeChanged()
        {
            Chart?.OnAxisRangeChanged(this);
        }

        internal void CopyFrom(ChartAxis spezSource)
        {
            WholeRange.CopyFrom(spezSource.WholeRange);
            VisualRange.CopyFrom(spezSource.VisualRange);
            Label.TextPattern = spezSource.Label.TextPattern;
            GridLines.CopyFrom(spezSource.GridLines);
            VisibleInPanesSerializable = spezSource.VisibleInPanesSerializable;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// The argument (time) axis at the bottom of a swift plot diagram.
    /// </summary>
    public class SwiftPlotDiagramAxisX : ChartAxis
    {
        public DateTimeScaleOptions DateTimeScaleOptions { get; private set; } = new DateTimeScaleOptions();

        internal override bool IsDateTime
        {
            get
            {
                if (VisualRange.IsSet && VisualRange.MinValue is DateTime || WholeRange.IsSet && WholeRange.MinValue is DateTime)
                {
                    return true;
                }

                if (Chart != null)
                {
                    foreach (var series in Chart.Series)
                    {
                        if (series.ArgumentScaleType == ScaleType.DateTime)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        internal void CopyFrom(SwiftPlotDiagramAxisX spezSource)
        {
            base.CopyFrom(spezSource);
            DateTimeScaleOptions.MeasureUnit = spezSource.DateTimeScaleOptions.MeasureUnit;
            DateTimeScaleOptions.GridAlignment = spezSource.DateTimeScaleOptions.GridAlignment;
        }
    }

    /// <summary>
    /// Base of the value axes; a series view names the one it is drawn against.
    /// </summary>
    public abstract class SwiftPlotDiagramAxisYBase : ChartAxis
    {
    }

    /// <summary>
    /// The primary value axis, on the left of the diagram.
    /// </summary>
    public class SwiftPlotDiagramAxisY : SwiftPlotDiagramAxisYBase
    {
    }

    /// <summary>
    /// A further value axis, on the right of the diagram.
    /// </summary>
    public class SwiftPlotDiagramSecondaryAxisY : SwiftPlotDiagramAxisYBase
    {
        public int AxisID { get; set; }

        public string Name { get; set; } = String.Empty;
    }
}
