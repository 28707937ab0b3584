// Stand-in for DevExpress XtraPrinting: the link, area events and brick graphics that the grid's PDF export draws page margins with.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Sides of a brick that get a border line; the program draws none.
    /// </summary>
    public enum BorderSide
    {
        None
    }

    public enum BrickAlignment
    {
        None,
        Center
    }

    /// <summary>
    /// What a page info brick shows.
    /// </summary>
    public enum PageInfo
    {
        NumberOfTotal
    }

    /// <summary>
    /// Text drawn into a page area. Font, colours and alignment may still be changed after
    /// BrickGraphics.DrawString has returned the brick: bricks are drawn onto the pages later.
    /// </summary>
    public class TextBrick
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }

        /// <summary>
        /// Place in the area, in pixels at 96 dpi.
        /// </summary>
        public RectangleF Rect { get; set; }
        public BrickAlignment Alignment { get; set; }
        public BrickAlignment LineAlignment { get; set; }

        /// <summary>
        /// The text as it appears on page spezPage (counted from 1) of spezPageCount.
        /// </summary>
        internal virtual string GetText(int spezPage, int spezPageCount) => Text ?? string.Empty;

        internal void Draw(Graphics spezGraphics, PointF spezOffset, int spezPage, int spezPageCount)
        {
            var rect = new RectangleF(Rect.X + spezOffset.X, Rect.Y + spezOffset.Y, Rect.Width, Rect.Height);
            using (var brush = new SolidBrush(ForeColor))
            using (var format = new StringFormat())
            {
                format.Alignment = ToStringAlignment(Alignment);
                format.LineAlignment = ToStringAlignment(LineAlignment);
                spezGraphics.DrawString(GetText(spezPage, spezPageCount), Font, brush, rect, format);
            }
        }

        private static StringAlignment ToStringAlignment(BrickAlignment spezAlignment)
        {
            switch (spezAlignment)
            {
                case BrickAlignment.Center: return StringAlignment.Center;
                default: return StringAlignment.Near;
            }
        }
    }

    /// <summary>
    /// Text that depends on the page it is drawn on. NumberOfTotal shows "Page x of y" unless
    /// Format gives another pattern ({0} the page, {1} the page count).
    /// </summary>
    public class PageInfoBrick : TextBrick
    {
        public string Format { get; set; }

        internal override string GetText(int spezPage, int spezPageCount)
        {
            return string.Format(string.IsNullOrEmpty(Format) ? "Page {0} of {1}" : Format, spezPage, spezPageCount);
        }
    }

    /// <summary>
    /// Collects the bricks a CreateArea handler draws into one page area. Units are pixels of
    /// a 96 dpi page; ClientPageSize is the page less its margins.
    /// </summary>
    public class BrickGraphics
    {
        private readonly List<TextBrick> bricks = new List<TextBrick>();

        internal BrickGraphics(SizeF spezClientPageSize, Font spezFont)
        {
            ClientPageSize = spezClientPageSize;
            Font = spezFont;
        }

        /// <summary>
        /// The font of the next DrawString or DrawPageInfo, and of MeasureString.
        /// </summary>
        public Font Font { get; set; }

        public SizeF ClientPageSize { get; }

        /// <summary>
        /// The lowest edge of all bricks, 0 when there are none.
        /// </summary>
        internal float UsedHeight
        {
            get
            {
                float height = 0;
                foreach (TextBrick brick in bricks)
                {
                    height = Math.Max(height, brick.Rect.Bottom);
                }
                return height;
            }
        }

        public TextBrick DrawString(string spezText, Color spezForeColor, RectangleF spezRect, BorderSide spezSides)
        {
            var brick = new TextBrick { Text = spezText, ForeColor = spezForeColor, Rect = spezRect, Font = Font };
            bricks.Add(brick);
            return brick;
        }

        public PageInfoBrick DrawPageInfo(PageInfo spezPageInfo, string spezFormat, Color spezForeColor, RectangleF spezRect, BorderSide spezSides)
        {
            var brick = new PageInfoBrick { Format = spezFormat, ForeColor = spezForeColor, Rect = spezRect, Font = Font };
            bricks.Add(brick);
            return brick;
        }

        /// <summary>
        /// The size of spezText in Font when wrapped at spezWidth pixels.
        /// </summary>
        public SizeF MeasureString(string spezText, int spezWidth)
        {
            return PdfPages.Measure(graphics => graphics.MeasureString(spezText ?? string.Empty, Font, spezWidth));
        }

        internal void DrawBricks(Graphics spezGraphics, PointF spezOffset, int spezPage, int spezPageCount)
        {
            foreach (TextBrick brick in bricks)
            {
                brick.Draw(spezGraphics, spezOffset, spezPage, spezPageCount);
            }
        }
    }

    /// <summary>
    /// Hands a CreateArea handler the graphics of the area it draws.
    /// </summary>
    public class CreateAreaEventArgs : EventArgs
    {
        public CreateAreaEventArgs(BrickGraphics spezGraph)
        {
            Graph = spezGraph;
        }

        public BrickGraphics Graph { get; }
    }

    public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);

    /// <summary>
    /// Builds one printed document; its area events let the caller draw the page margins. Each
    /// area event is raised once per document and what it draws repeats on every page.
    /// </summary>
    public class LinkBase
    {
        public event CreateAreaEventHandler CreateMarginalHeaderArea;

        public event CreateAreaEventHandler CreateMarginalFooterArea;

        internal void RaiseCreateMarginalHeaderArea(BrickGraphics spezGraph)
        {
            CreateMarginalHeaderArea?.Invoke(this, new CreateAreaEventArgs(spezGraph));
        }

        internal void RaiseCreateMarginalFooterArea(BrickGraphics spezGraph)
        {
            CreateMarginalFooterArea?.Invoke(this, new CreateAreaEventArgs(spezGraph));
        }
    }

    /// <summary>
    /// Hands a PrintInitialize handler the link of the document about to be built.
    /// </summary>
    public class PrintInitializeEventArgs : EventArgs
    {
        public PrintInitializeEventArgs(LinkBase spezLink)
        {
            Link = spezLink;
        }

        public LinkBase Link { get; }
    }
}
