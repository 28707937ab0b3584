// Stand-in for DevExpress XtraCharts: titles, legend, annotations, crosshair, chart options and events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum LegendAlignmentHorizontal
    {
        LeftOutside,
        Right
    }

    public enum LegendAlignmentVertical
    {
        TopOutside,
        Top
    }

    public enum AnnotationConnectorStyle
    {
        None,
        Line
    }

    /// <summary>
    /// Distances at the four sides; All sets all of them.
    /// </summary>
    public class ChartIndents
    {
        internal ChartIndents(int spezAll)
        {
            All = spezAll;
        }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }

        public int All
        {
            get { return (Left == Top && Top == Right && Right == Bottom) ? Left : -1; }
            set { Left = Top = Right = Bottom = value; }
        }

        internal Rectangle Deflate(Rectangle spezRect)
        {
            return new Rectangle(spezRect.Left + Left, spezRect.Top + Top,
                Math.Max(0, spezRect.Width - Left - Right), Math.Max(0, spezRect.Height - Top - Bottom));
        }

        internal ChartIndents Copy()
        {
            return (ChartIndents)MemberwiseClone();
        }
    }

    /// <summary>
    /// Border of a chart element: drawn unless Visibility is False. An empty colour draws gray.
    /// </summary>
    public class ChartBorder
    {
        public DefaultBoolean Visibility { get; set; }

        public Color Color { get; set; } = Color.Empty;

        public int Thickness { get; set; } = 1;

        internal bool IsDrawn => Visibility != DefaultBoolean.False && Thickness > 0;

        internal void Draw(Graphics spezGraphics, Rectangle spezBounds)
        {
            if (IsDrawn == false)
            {
                return;
            }

            using (var pen = new Pen(Color.IsEmpty ? System.Drawing.Color.Gray : Color, Thickness))
            {
                pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                spezGraphics.DrawRectangle(pen, spezBounds.X, spezBounds.Y, spezBounds.Width - 1, spezBounds.Height - 1);
            }
        }

        internal ChartBorder Copy()
        {
            return (ChartBorder)MemberwiseClone();
        }
    }

    /// <summary>
    /// A text line above the diagram.
    /// </summary>
    public class ChartTitle
    {
        public string Text { get; set; } = String.Empty;

        public Color TextColor { get; set; } = Color.Black;

        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 14f);

        public StringAlignment Alignment { get; set; } = StringAlignment.Center;

        internal ChartTitle Copy()
        {
            return (ChartTitle)MemberwiseClone();
        }
    }

    /// <summary>
    /// The titles of a chart, drawn top down in this order.
    /// </summary>
    public class ChartTitleCollection : IEnumerable<ChartTitle>
    {
        private readonly List<ChartTitle> items = new List<ChartTitle>();
        private readonly ChartControl owner;

        internal ChartTitleCollection(ChartControl spezOwner)
        {
            owner = spezOwner;
        }

        public int Count => items.Count;

        public void Add(ChartTitle spezTitle)
        {
            items.Add(spezTitle);
            owner.Invalidate();
        }

        public void Clear()
        {
            items.Clear();
            owner.Invalidate();
        }

        public IEnumerator<ChartTitle> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Names and line samples of the series.
    /// </summary>
    public class Legend
    {
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Gap between a line sample and its text.
        /// </summary>
        public int HorizontalIndent { get; set; } = 4;

        /// <summary>
        /// Gap between two rows.
        /// </summary>
        public int VerticalIndent { get; set; } = 2;

        public ChartBorder Border { get; private set; } = new ChartBorder();

        /// <summary>
        /// Distance from the edge it is aligned to.
        /// </summary>
        public ChartIndents Margins { get; private set; } = new ChartIndents(5);

        /// <summary>
        /// Distance between border and content.
        /// </summary>
        public ChartIndents Padding { get; private set; } = new ChartIndents(2);

        public Color BackColor { get; set; } = Color.White;

        /// <summary>
        /// Kept only: the legend is always drawn in the top left corner of the area below the
        /// titles, the place of LeftOutside and TopOutside, which the program sets.
        /// </summary>
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.Right;

        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;

        internal Legend Copy()
        {
            var copy = (Legend)MemberwiseClone();
            copy.Border = Border.Copy();
            copy.Margins = Margins.Copy();
            copy.Padding = Padding.Copy();
            return copy;
        }
    }

    /// <summary>
    /// A picture or note over the diagram. With RuntimeMoving the user can drag it.
    /// </summary>
    public abstract class Annotation
    {
        protected Annotation(string spezName)
        {
            Name = spezName;
        }

        public string Name { get; }

        public bool RuntimeMoving { get; set; }

        public ChartBorder Border { get; private set; } = new ChartBorder();

        public AnnotationConnectorStyle ConnectorStyle { get; set; } = AnnotationConnectorStyle.Line;

        /// <summary>
        /// Top left corner relative to the diagram, once the user moved it; null stacks the
        /// annotations in the top left corner.
        /// </summary>
        internal Point? Offset { get; set; }

        /// <summary>
        /// Where it was last drawn, for dragging.
        /// </summary>
        internal Rectangle Bounds { get; set; }

        internal abstract Size ContentSize { get; }

        internal abstract void DrawContent(Graphics spezGraphics, Rectangle spezBounds);

        internal Annotation Copy()
        {
            var copy = (Annotation)MemberwiseClone();
            copy.Border = Border.Copy();
            return copy;
        }
    }

    /// <summary>
    /// An annotation showing a picture.
    /// </summary>
    public class ImageAnnotation : Annotation
    {
        internal ImageAnnotation(string spezName, Image spezImage) : base(spezName)
        {
            Image = spezImage;
        }

        internal Image Image { get; }

        internal override Size ContentSize => (Image == null) ? Size.Empty : Image.Size;

        internal override void DrawContent(Graphics spezGraphics, Rectangle spezBounds)
        {
            spezGraphics.FillRectangle(Brushes.White, spezBounds);
            if (Image != null)
            {
                spezGraphics.DrawImage(Image, spezBounds);
            }
        }
    }

    /// <summary>
    /// The annotations of a chart.
    /// </summary>
    public class AnnotationCollection : IEnumerable<Annotation>
    {
        private readonly List<Annotation> items = new List<Annotation>();
        private readonly ChartControl owner;

        internal AnnotationCollection(ChartControl spezOwner)
        {
            owner = spezOwner;
        }

        public int Count => items.Count;

        public Annotation this[int spezIndex] => items[spezIndex];

        public ImageAnnotation AddImageAnnotation(string spezName, Image spezImage)
        {
            var annotation = new ImageAnnotation(spezName, spezImage);
            Add(annotation);
            return annotation;
        }

        /// <summary>
        /// Removes the annotation; null or one not in the chart is ignored.
        /// </summary>
        public bool Remove(Annotation spezAnnotation)
        {
            bool removed = spezAnnotation != null && items.Remove(spezAnnotation);
            owner.Invalidate();
            return removed;
        }

        public void Clear()
        {
            items.Clear();
            owner.Invalidate();
        }

        internal void Add(Annotation spezAnnotation)
        {
            items.Add(spezAnnotation);
            owner.Invalidate();
        }

        public IEnumerator<Annotation> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Crosshair settings. GroupHeaderPattern heads the crosshair label when it lists several
    /// series, e.g. "{A:HH:mm:ss}" for the argument.
    /// </summary>
    public class CrosshairOptions
    {
        public string GroupHeaderPattern { get; set; } = "{A}";
    }

    /// <summary>
    /// Where a chart was hit.
    /// </summary>
    public class ChartHitInfo
    {
        internal ChartHitInfo()
        {
        }
    }

    /// <summary>
    /// A point of a series: its argument and values.
    /// </summary>
    public class SeriesPoint
    {
        internal SeriesPoint(object spezArgument, double[] spezValues)
        {
            Argument = spezArgument;
            Values = spezValues;
        }

        public DateTime DateTimeArgument => (Argument is DateTime) ? (DateTime)Argument : DateTime.MinValue;

        public double[] Values { get; }

        internal object Argument { get; }
    }

    /// <summary>
    /// The text shown for a series in the crosshair label.
    /// </summary>
    public class CrosshairLabelElement
    {
        public string Text { get; set; } = String.Empty;
    }

    /// <summary>
    /// The point of one series under the crosshair.
    /// </summary>
    public class CrosshairElement
    {
        internal CrosshairElement(Series spezSeries, SeriesPoint spezPoint, PointF spezLocation, Color spezColor)
        {
            Series = spezSeries;
            SeriesPoint = spezPoint;
            Location = spezLocation;
            Color = spezColor;
        }

        public bool Visible { get; set; } = true;

        public Series Series { get; }

        public SeriesPoint SeriesPoint { get; }

        public CrosshairLabelElement LabelElement { get; } = new CrosshairLabelElement();

        internal PointF Location { get; }

        internal Color Color { get; }
    }

    /// <summary>
    /// Raised before the crosshair is drawn; the handler may change the label texts.
    /// </summary>
    public class CustomDrawCrosshairEventArgs : EventArgs
    {
        internal CustomDrawCrosshairEventArgs(List<CrosshairElement> spezElements)
        {
            CrosshairElements = spezElements;
        }

        public IEnumerable<CrosshairElement> CrosshairElements { get; }
    }

    public delegate void CustomDrawCrosshairEventHandler(object sender, CustomDrawCrosshairEventArgs e);

    /// <summary>
    /// Ends of an axis range after a scroll or zoom.
    /// </summary>
    public class RangeInfo
    {
        internal RangeInfo(object spezMin, object spezMax)
        {
            Min = spezMin;
            Max = spezMax;
        }

        public object Min { get; }

        public object Max { get; }
    }

    /// <summary>
    /// Raised after the user dragged the diagram; the range is that of the primary Y axis.
    /// </summary>
    public class ChartScrollEventArgs : EventArgs
    {
        internal ChartScrollEventArgs(RangeInfo spezNewYRange)
        {
            NewYRange = spezNewYRange;
        }

        public RangeInfo NewYRange { get; }
    }

    public delegate void ChartScrollEventHandler(object sender, ChartScrollEventArgs e);

    /// <summary>
    /// Range of the primary Y axis after a zoom; this chart does not zoom, so none is raised.
    /// </summary>
    public class ChartZoomEventArgs : EventArgs
    {
        public RangeInfo NewYRange { get; }
    }

    /// <summary>
    /// Fills chart text patterns: "{A}" is the argument and "{V}" the value, each optionally with
    /// a format after a colon, e.g. "{A:HH\:mm}" or "{V:F2}".
    /// </summary>
    internal static class ChartTextPattern
    {
        private static readonly Regex placeholder = new Regex(@"\{([AV])(?::([^}]*))?\}");

        internal static string Format(string spezPattern, object spezArgument, object spezValue)
        {
            return placeholder.Replace(spezPattern, match =>
            {
                object value = (match.Groups[1].Value == "A") ? spezArgument : spezValue;
                var formattable = value as IFormattable;
                if (match.Groups[2].Success && formattable != null)
                {
                    try
                    {
                        return formattable.ToString(match.Groups[2].Value, CultureInfo.CurrentCulture);
                    }
                    catch (FormatException)
                    {
                        return formattable.ToString(null, CultureInfo.CurrentCulture);
                    }
                }

                return Convert.ToString(value, CultureInfo.CurrentCulture);
            });
        }
    }
}
