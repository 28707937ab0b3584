// Stand-in for DevExpress XtraCharts: series, their line views, line styles and colour palettes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// How the arguments or values of a series are read.
    /// </summary>
    public enum ScaleType
    {
        Numerical,
        DateTime,
        Auto
    }

    /// <summary>
    /// Dash of a chart line. The numbers matter: the program's combo boxes use value - 1 as item
    /// index, and value - 1 is also the matching System.Drawing.Drawing2D.DashStyle.
    /// </summary>
    public enum DashStyle
    {
        Empty = 0,
        Solid = 1,
        Dash = 2,
        Dot = 3,
        DashDot = 4,
        DashDotDot = 5
    }

    /// <summary>
    /// How a series is drawn as thumbnail inside a range control whose client is the chart. The
    /// chart draws every series as Area, the type the program sets; Line is kept only as the
    /// default.
    /// </summary>
    public enum RangeControlViewType
    {
        Line,
        Area
    }

    public enum PaletteScaleMode
    {
        Repeat
    }

    /// <summary>
    /// Thickness and dash of a drawn line.
    /// </summary>
    public class LineStyle
    {
        public int Thickness { get; set; } = 1;

        public DashStyle DashStyle { get; set; } = DashStyle.Solid;

        internal LineStyle Copy()
        {
            return (LineStyle)MemberwiseClone();
        }

        /// <summary>
        /// A pen in the given colour with this thickness and dash; Empty draws solid.
        /// </summary>
        internal Pen CreatePen(Color spezColor)
        {
            var pen = new Pen(spezColor, Math.Max(1, Thickness));
            pen.DashStyle = (DashStyle == DashStyle.Empty) ?
                System.Drawing.Drawing2D.DashStyle.Solid :
                (System.Drawing.Drawing2D.DashStyle)((int)DashStyle - 1);
            return pen;
        }
    }

    /// <summary>
    /// Options for the series thumbnail shown by a range control.
    /// </summary>
    public class RangeControlOptions
    {
        public RangeControlViewType ViewType { get; set; } = RangeControlViewType.Line;
    }

    /// <summary>
    /// Base of the ways a series can be drawn.
    /// </summary>
    public abstract class SeriesViewBase : ISupportInitialize
    {
        /// <summary>
        /// The series this view belongs to; null for a template view.
        /// </summary>
        internal Series Owner { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        internal abstract SeriesViewBase Copy(SwiftPlotDiagram spezFrom, SwiftPlotDiagram spezTo);
    }

    /// <summary>
    /// A fast line through the points of a series, drawn against the diagram's X axis and the Y
    /// axis chosen here.
    /// </summary>
    public class SwiftPlotSeriesView : SeriesViewBase
    {
        private Color color = Color.Empty;
        private SwiftPlotDiagramAxisYBase axisY;

        /// <summary>
        /// Line colour; Empty takes the colour from the chart's palette.
        /// </summary>
        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                Owner?.Owner?.OnViewChanged();
            }
        }

        public LineStyle LineStyle { get; private set; } = new LineStyle();

        public RangeControlOptions RangeControlOptions { get; private set; } = new RangeControlOptions();

        /// <summary>
        /// The diagram's X axis; null while the series is not in a chart with a swift plot diagram.
        /// </summary>
        public SwiftPlotDiagramAxisX AxisX => Diagram?.AxisX;

        /// <summary>
        /// The primary Y axis unless a secondary one was set.
        /// </summary>
        public SwiftPlotDiagramAxisYBase AxisY
        {
            get { return axisY ?? Diagram?.AxisY; }
            set
            {
                axisY = value;
                Owner?.Owner?.OnViewChanged();
            }
        }

        private SwiftPlotDiagram Diagram => Owner?.Owner?.Diagram as SwiftPlotDiagram;

        internal override SeriesViewBase Copy(SwiftPlotDiagram spezFrom, SwiftPlotDiagram spezTo)
        {
            var copy = new SwiftPlotSeriesView();
            copy.color = color;
            copy.LineStyle = LineStyle.Copy();
            copy.RangeControlOptions.ViewType = RangeControlOptions.ViewType;
            if (axisY != null && spezFrom != null)
            {
                if (axisY == spezFrom.AxisY)
                {
                    copy.axisY = spezTo.AxisY;
                }
                else
                {
                    int index = spezFrom.SecondaryAxesY.IndexOf(axisY);
                    copy.axisY = (index >= 0) ? spezTo.SecondaryAxesY[index] : null;
                }
            }

            return copy;
        }
    }

    /// <summary>
    /// Names of the data source properties that give the values of a series. AddRange replaces
    /// the names, so binding a series again does not pile them up.
    /// </summary>
    public class ValueDataMemberCollection : IEnumerable<string>
    {
        private readonly List<string> members = new List<string>();
        private readonly Series owner;

        internal ValueDataMemberCollection(Series spezOwner)
        {
            owner = spezOwner;
        }

        public int Count => members.Count;

        public string this[int spezIndex] => members[spezIndex];

        public void AddRange(string[] spezMembers)
        {
            members.Clear();
            members.AddRange(spezMembers);
            owner.OnDataMembersChanged();
        }

        public IEnumerator<string> GetEnumerator()
        {
            return members.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// One curve of the chart: its points come from the chart's data source through
    /// ArgumentDataMember and the first of ValueDataMembers.
    /// </summary>
    public class Series : ISupportInitialize
    {
        private string argumentDataMember = String.Empty;
        private SeriesViewBase view;

        public Series()
        {
            ValueDataMembers = new ValueDataMemberCollection(this);
            View = new SwiftPlotSeriesView();
        }

        public string Name { get; set; } = String.Empty;

        /// <summary>
        /// Text in legend and crosshair; the name is used while it is empty.
        /// </summary>
        public string LegendText { get; set; } = String.Empty;

        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;

        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;

        public string ArgumentDataMember
        {
            get { return argumentDataMember; }
            set
            {
                argumentDataMember = value ?? String.Empty;
                OnDataMembersChanged();
            }
        }

        public ValueDataMemberCollection ValueDataMembers { get; }

        public SeriesViewBase View
        {
            get { return view; }
            set
            {
                view = value;
                if (view != null)
                {
                    view.Owner = this;
                }

                Owner?.Invalidate();
            }
        }

        /// <summary>
        /// Position of the series in its chart, -1 outside a chart.
        /// </summary>
        public int SeriesID => (Owner == null) ? -1 : Owner.Series.IndexOf(this);

        internal ChartControl Owner { get; set; }

        internal string DisplayName => String.IsNullOrEmpty(LegendText) ? Name : LegendText;

        internal void OnDataMembersChanged()
        {
            Owner?.OnDataChanged();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        internal Series Copy(SwiftPlotDiagram spezFrom, SwiftPlotDiagram spezTo)
        {
            var copy = new Series();
            copy.Name = Name;
            copy.LegendText = LegendText;
            copy.ArgumentScaleType = ArgumentScaleType;
            copy.ValueScaleType = ValueScaleType;
            copy.argumentDataMember = argumentDataMember;
            copy.ValueDataMembers.AddRange(new List<string>(ValueDataMembers).ToArray());
            copy.View = view?.Copy(spezFrom, spezTo);
            return copy;
        }
    }

    /// <summary>
    /// The series of a chart.
    /// </summary>
    public class SeriesCollection : IEnumerable<Series>
    {
        private readonly List<Series> items = new List<Series>();
        private readonly ChartControl owner;

        internal SeriesCollection(ChartControl spezOwner)
        {
            owner = spezOwner;
        }

        public int Count => items.Count;

        public Series this[int spezIndex] => items[spezIndex];

        public int IndexOf(Series spezSeries)
        {
            return items.IndexOf(spezSeries);
        }

        internal void Replace(IEnumerable<Series> spezSeries)
        {
            foreach (var series in items)
            {
                series.Owner = null;
            }

            items.Clear();
            foreach (var series in spezSeries)
            {
                series.Owner = owner;
                items.Add(series);
            }

            owner.OnDataChanged();
        }

        public IEnumerator<Series> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Settings kept for series the chart would create from data; this chart creates none.
    /// </summary>
    public class SeriesTemplate
    {
        public SeriesViewBase View { get; set; }
    }

    /// <summary>
    /// A colour of a palette.
    /// </summary>
    public class PaletteEntry
    {
        public PaletteEntry(Color spezColor, Color spezColor2)
        {
            Color = spezColor;
        }

        public Color Color { get; }
    }

    /// <summary>
    /// Colours given to series without a colour of their own, in series order.
    /// </summary>
    public class Palette
    {
        private readonly List<PaletteEntry> entries;

        public Palette(string spezName, PaletteScaleMode spezScaleMode, PaletteEntry[] spezEntries)
        {
            entries = new List<PaletteEntry>(spezEntries);
        }

        public int Count => entries.Count;

        public PaletteEntry this[int spezIndex] => entries[spezIndex];
    }

    /// <summary>
    /// Palettes by name; the chart's PaletteName picks one.
    /// </summary>
    public class PaletteRepository
    {
        private readonly Dictionary<string, Palette> palettes = new Dictionary<string, Palette>();

        public void Add(string spezName, Palette spezPalette)
        {
            palettes[spezName] = spezPalette;
        }

        /// <summary>
        /// The palette of that name, or null.
        /// </summary>
        public Palette this[string spezName]
        {
            get
            {
                Palette palette;
                return (spezName != null && palettes.TryGetValue(spezName, out palette)) ? palette : null;
            }
        }

        internal void CopyTo(PaletteRepository spezTarget)
        {
            foreach (var pair in palettes)
            {
                spezTarget.palettes[pair.Key] = pair.Value;
            }
        }
    }
}
