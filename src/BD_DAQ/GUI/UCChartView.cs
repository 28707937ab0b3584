/*
 * Plots pressure and temperature over time from the logger service's LoadedData on one swift-plot
 * chart, pressure on the primary Y axis and temperature on the secondary one. UpdateView binds the
 * data or resets the chart to an empty state; binding raises BoundDataChanged, which picks the
 * crosshair time format, pads both Y axes, wires the vertical range controls and rebuilds the
 * extra-option titles and annotation. The left and right range controls drive the Y visual ranges,
 * and the bottom one forwards its start time to the parent UCDm01; the flags fromZoom and fromView
 * decide which of these events are acted on. A context menu edits colour, dash style and thickness
 * of each curve, and every style change redraws the legend, which is a bitmap image annotation
 * named "Legend" next to an optional one named "Extra".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using BD_DAQ.Properties;

using Beldazo;
using Beldazo.Datalogger;
using Beldazo.Helpers;
using Beldazo.PressureDevices;

using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

using NLog;

namespace BD_DAQ.GUI
{
    /// <summary>
    /// Control for measurements' view
    /// </summary>
    public partial class UCChartView : UserControl
    {
        #region Variables

        /// <summary>
        /// application event protocol
        /// </summary>
        private readonly Logger clLog = LogManager.GetCurrentClassLogger();

        private const int END_PADDING = 25;

        /// <summary>
        /// Divided by 10 it gives the 2-pixel top margin where LegendToBitmap starts drawing.
        /// </summary>
        private const int VERT_PADDING = 20;

        /// <summary>
        /// Gap between entries in a horizontal legend row and extra margin in the size calculation;
        /// divided by 4 it gives the 5-pixel left margin where drawing starts.
        /// </summary>
        private const int HOR_PADDING = 20;

        /// <summary>
        /// The chart's diagram cast once in the constructor; every axis range, scale and grid
        /// change in this control goes through it.
        /// </summary>
        private SwiftPlotDiagram diagram;

        /// <summary>
        /// Gap in milliseconds between the first two samples, set in
        /// chartControlViewBoundDataChanged and read again when crosshair labels are drawn; 0 when
        /// there is only one sample.
        /// </summary>
        private double msDelta;

        /// <summary>
        /// Same gap in seconds; it is only updated when msDelta is at least 1000, which is also the
        /// only case in which the crosshair code reads it.
        /// </summary>
        private double sDelta;

        /// <summary>
        /// DevExpress text pattern for the argument: culture short date, a line break, then culture
        /// long time, built once when the control is created. Used for axis labels while "show
        /// date" is checked.
        /// </summary>
        private readonly string patternDateTimeFormat = $"{{A:{CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern}{Environment.NewLine}{CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern}}}";

        /// <summary>
        /// Argument pattern with the culture long time only, used when "show date" is unchecked.
        /// </summary>
        private readonly string patternTimeFormat = $"{{A:{CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern}}}";

        /// <summary>
        /// Set true by the chart scroll and zoom handlers and false by a mouse down on either
        /// vertical range control; while true, the RangeChanged handlers of those controls leave
        /// the Y axes alone, so a range set from the chart is not pushed back again.
        /// </summary>
        private bool fromZoom;

        /// <summary>
        /// Set true by a mouse down on the bottom range control and false by SetNewSelectedRange;
        /// only while it is true does rangeControlValues_RangeChanged pass the new range to the
        /// parent.
        /// </summary>
        private bool fromView;

        /// <summary>
        /// Logger service looked up in the constructor; its LoadedData supplies the samples, the
        /// view options and the ShowExtraOptions and UseListLayout flags read throughout. It stays
        /// null when the lookup is skipped in design mode.
        /// </summary>
        private ClassDm01 dm01;

        /// <summary>
        /// GridControl seen in the last DragEnter, kept so DragLeave can restore its docking and
        /// the column width.
        /// </summary>
        private GridControl tmp;
        #endregion



        /// <summary>
        /// Initializes a new instance of the <see cref="UCChartView"/> class
        /// </summary>
        public UCChartView()
        {
            // Creates the designer controls, including the two preset series and the secondary Y
            // axis that the rest of the code indexes as Series[0], Series[1] and
            // SecondaryAxesY[0].
            InitializeComponent();

            // The service lookup and menu setup run only when DesignMode is false.
            if (DesignMode == false)
            {
                // The next line dereferences the result, so the device manager must provide this
                // service before the control is constructed.
                this.dm01 = ClassDeviceManager.Default.GetService(typeof(ClassDl01)) as ClassDl01;

                // Changes to the loaded data's display options rebuild the header titles and the
                // extra annotation through LoadedData_PropertyChanged.
                this.dm01.LoadedData.PropertyChanged += LoadedData_PropertyChanged;

                // Public static properties declared on Color are its named colours; their names
                // fill both colour lists and are turned back into colours with Color.FromName when
                // one is picked.
                var colors = typeof(Color).GetProperties(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                foreach (var prop in colors)
                {
                    this.tscbTCColor.ComboBox.Items.Add(prop.Name);
                    this.tscbPCColor.ComboBox.Items.Add(prop.Name);
                }

                // Owner drawing lets the DrawItem handlers paint a colour swatch in place of the
                // name text.
                tscbTCColor.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
                tscbTCColor.ComboBox.DrawItem += tscbTCColor_ComboBox_DrawItem;
                tscbPCColor.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
                tscbPCColor.ComboBox.DrawItem += tscbPCColor_ComboBox_DrawItem;
                // Item index i stands for DevExpress DashStyle value i + 1 in the selection
                // handlers and value - 1 in the drop-down handlers, so the items must be added in
                // this order.
                tscbTCLineType.ComboBox.Items.Add(DashStyle.Solid.ToString());
                tscbTCLineType.ComboBox.Items.Add(DashStyle.Dash.ToString());
                tscbTCLineType.ComboBox.Items.Add(DashStyle.Dot.ToString());
                tscbTCLineType.ComboBox.Items.Add(DashStyle.DashDot.ToString());
                tscbTCLineType.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;

                tscbTCLineType.ComboBox.DrawItem += tscbTCLineType_ComboBox_DrawItem;

                // Same order as the temperature list, because the pressure handlers use the same
                // index-to-style mapping.
                tscbPCLineStyle.ComboBox.Items.Add(DashStyle.Solid.ToString());
                tscbPCLineStyle.ComboBox.Items.Add(DashStyle.Dash.ToString());
                tscbPCLineStyle.ComboBox.Items.Add(DashStyle.Dot.ToString());
                tscbPCLineStyle.ComboBox.Items.Add(DashStyle.DashDot.ToString());
                tscbPCLineStyle.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
                tscbPCLineStyle.ComboBox.DrawItem += tscbPCLineStyle_ComboBox_DrawItem;
                // Under Mono the menu closes on Enter before KeyPress sees the key; KeyUp still
                // gets it, so the thickness boxes hand it on from there as well.
                tstbPCThickness.KeyUp += (s, ev) => TstbPCThicknessKeyPress(s, new KeyPressEventArgs((char)ev.KeyCode));
                tstbTCThickness.KeyUp += (s, ev) => TstbTCThicknessKeyPress(s, new KeyPressEventArgs((char)ev.KeyCode));
            }

            // Runs in design mode as well, so the diagram field is set whenever the designer built
            // a swift-plot diagram.
            this.diagram = this.chartControlView.Diagram as SwiftPlotDiagram;

            // Replaces the crosshair label text with the formats chosen from the sample gap.
            this.chartControlView.CustomDrawCrosshair += chartControlViewCustomDrawCrosshair;

            // Binding new data raises BoundDataChanged, which finishes the setup that UpdateView
            // starts.
            this.chartControlView.BoundDataChanged += chartControlViewBoundDataChanged;
        }

        /// <summary>
        /// Applies changes of LoadedData's display options to the live chart without rebinding the
        /// data.
        /// </summary>
        private void LoadedData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.clLog.Debug($"Handler called for {sender.GetType().Name}-{e.PropertyName}");

            // Only these five property names trigger a rebuild; any other change is only logged.
            switch (e.PropertyName)
            {
                case "ShowExtraOptions":
                case "ShowInAnnotation":
                case "ShowInHeader":
                case "Value":
                case "UseListLayout":

                    // With extra options off, every header title is removed, including one added
                    // with SetTitle.
                    if (this.dm01.LoadedData.ShowExtraOptions == false)
                    {
                        this.clLog.Debug("Try to clean titles list");
                        this.chartControlView.Titles.Clear();

                        // The "Legend" annotation counts as one, so an "Extra" one is only
                        // searched for when there are more.
                        if (this.chartControlView.Annotations.Count > 1)
                        {
                            var annotationToBeDeleted = this.chartControlView.Annotations.Cast<Annotation>().Where(ann => ann.Name.Equals("Extra")).FirstOrDefault();

                            if (annotationToBeDeleted != null)
                            {
                                this.clLog.Debug("Try to remove ExtraAnnotation");
                                this.chartControlView.Annotations.Remove(annotationToBeDeleted);
                            }
                        }
                    }
                    else
                    {
                        this.clLog.Debug("Try to reload ExtraAnnotation");
                        // UseListLayout is passed as the vertical-layout flag: true stacks the
                        // entries, false puts them in one row.
                        AddExtraAnnotation(this.dm01.LoadedData.ViewOptions.ExportAsAnnotationParts().ToArray(), this.dm01.LoadedData.UseListLayout);

                        this.clLog.Debug("Try to reload chart titles");
                        AddExtraTitle(this.dm01.LoadedData.ViewOptions.ExportAsHeaderParts().ToArray(), this.dm01.LoadedData.UseListLayout);
                    }

                    break;
            }
        }

        #region Public API

        /// <summary>
        /// Save view to a file
        /// </summary>
        /// <param name="spezPath">Path for file</param>
        public void SaveAs(string spezPath)
        {
            // Stretch makes the chart fill the printed page instead of keeping its screen size.
            this.chartControlView.OptionsPrint.SizeMode = PrintSizeMode.Stretch;

            // Create a report link that prints the chart.
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());

            // Specify the chart to be printed by the link.
            link.Component = this.chartControlView;
            // Landscape page orientation for PDF and image export.
            link.Landscape = true; // true|false

            ImageExportOptions iOptions = new ImageExportOptions();

            // The format is chosen from the extension, matched exactly in all-lower or all-upper
            // case; any other spelling or extension such as ".Png" or ".jpeg" writes no file.
            string fileExtension = Path.GetExtension(spezPath);
            switch (fileExtension)
            {
                case ".pdf":
                case ".PDF":
                    link.ExportToPdf(spezPath);
                    break;

                case ".jpg":
                case ".JPG":
                    iOptions.Format = ImageFormat.Jpeg;
                    link.ExportToImage(spezPath, iOptions);
                    break;

                case ".png":
                case ".PNG":
                    iOptions.Format = ImageFormat.Png;
                    link.ExportToImage(spezPath, iOptions);
                    break;

                case ".bmp":
                case ".BMP":
                    iOptions.Format = ImageFormat.Bmp;
                    link.ExportToImage(spezPath, iOptions);
                    break;
            }
        }

        /// <summary>
        /// Sets a title for view.
        /// </summary>
        /// <param name="spezTitle">Content for header</param>
        public void SetTitle(string spezTitle)
        {
            // Appends a title without clearing; AddExtraTitle and chartControlViewBoundDataChanged
            // clear all titles, so it is removed on their next run.
            ChartTitle ct = new ChartTitle();

            ct.Text = spezTitle;
            this.chartControlView.Titles.Add(ct);
        }

        /// <summary>
        /// Legend for extra options
        /// </summary>
        /// <param name="spezView">Image with extra options</param>
        public void AddExtraAnnotation(Bitmap spezView)
        {
            // An image is only added once at least one annotation exists, which is the case after
            // InitAnnotation has added "Legend"; before the first data binding the bitmap is
            // dropped.
            if (this.chartControlView.Annotations.Count > 0)
            {
                // The name "Extra" is what the other methods search for when removing this
                // annotation.
                var optionsAnnotation = this.chartControlView.Annotations.AddImageAnnotation("Extra", spezView);
                this.clLog.Debug("Annotation with extra options created");

                // RuntimeMoving lets the user drag the annotation on the chart.
                optionsAnnotation.RuntimeMoving = true;
                this.clLog.Debug("ExtraAnnotation moving mode set");

                optionsAnnotation.Border.Thickness = 1;
                optionsAnnotation.Border.Color = Color.Empty;
                this.clLog.Debug("ExtraAnnotation color and thickness set");

                optionsAnnotation.ConnectorStyle = AnnotationConnectorStyle.None;
                this.clLog.Debug("ExtraAnnotation connector style set");
            }
        }

        /// <summary>
        /// Replaces the "Extra" annotation with a bitmap drawn from the given parts.
        /// </summary>
        public void AddExtraAnnotation(AnnotationPart[] spezParts, bool spezVertLayout)
        {
            // With no parts the current "Extra" annotation, if any, stays as it is.
            if (spezParts.Length == 0)
            {
                return;
            }

            // Removing the old "Extra" annotation first keeps repeated calls from stacking several
            // copies.
            if (this.chartControlView.Annotations.Count > 1)
            {
                this.clLog.Debug("Annotation with extra option will be deleted");
                var annotationToBeDeleted = this.chartControlView.Annotations.Cast<Annotation>().Where(ann => ann.Name.Equals("Extra")).FirstOrDefault();

                this.chartControlView.Annotations.Remove(annotationToBeDeleted);
            }

            this.clLog.Debug("Try to add {0} ExtraOptions into an annotation", spezParts.Length);
            // LegendToBitmap sizes and draws the image, and the Bitmap overload adds it as the
            // "Extra" annotation.
            AddExtraAnnotation(LegendToBitmap(spezParts, spezVertLayout));
        }

        /// <summary>
        /// Rebuilds the header titles from the parts: one title per non-comment part and one merged
        /// title for all comment parts.
        /// </summary>
        public void AddExtraTitle(AnnotationPart[] spezParts, bool spezVertLayout)
        {
            // An empty array leaves the existing titles untouched.
            if (spezParts.Length == 0)
            {
                return;
            }

            Font captionFont = new Font(System.Drawing.FontFamily.GenericSansSerif, 14, System.Drawing.FontStyle.Regular);
            this.clLog.Debug("Titles font set to {0}", captionFont.ToString());

            // All titles go, including any from SetTitle, so the header shows only these parts
            // afterwards.
            this.chartControlView.Titles.Clear();
            this.clLog.Debug("Titels list cleaned");

            // Addition of titles for non-comment parts
            AnnotationPart[] parts = spezParts.Where(ap => !ap.Target.Equals(OptionTarget.Comment)).ToArray();
            this.clLog.Debug("Add titles for non-comment parts ({0})", parts.Length);
            // Each non-comment part with a non-empty Value becomes its own left-aligned title
            // "Caption Value" in the part's colour and font; parts with an empty Value get no
            // title.
            if (parts.Length > 0)
            {
                foreach (var part in parts)
                {
                    if (String.IsNullOrEmpty(part.Value) == false)
                    {
                        ChartTitle chrTitle = new ChartTitle();

                        chrTitle.Text = part.Caption + " " + part.Value;
                        chrTitle.TextColor = part.TextColor;
                        chrTitle.Font = part.TextFont;
                        chrTitle.Alignment = StringAlignment.Near;
                        this.clLog.Debug("Titel for [{0}] with align {1} will be added", chrTitle.Text, chrTitle.Alignment);

                        this.chartControlView.Titles.Add(chrTitle);
                    }
                }
            }

            // Addition of titles for commet part
            parts = spezParts.Where(ap => ap.Target.Equals(OptionTarget.Comment)).ToArray();
            this.clLog.Debug("Add titles for comment parts ({0})", parts.Length);
            // All comment parts share one title using the first part's caption, colour and font.
            // Example: caption "Note", values "a" and "b" give "Note a;  b;  " in a horizontal
            // layout and "Note a\nb\n" in a vertical one.
            if (parts.Length > 0)
            {
                ChartTitle chrTitle = new ChartTitle();

                chrTitle.Text = parts[0].Caption + " " + String.Concat(parts.Select(pt => pt.Value + ((spezVertLayout) ? "\n" : ";  ")).ToArray());
                chrTitle.TextColor = parts[0].TextColor;
                chrTitle.Font = parts[0].TextFont;
                chrTitle.Alignment = StringAlignment.Near;
                this.clLog.Debug("Titel for [{0}] with align {1} will be added", chrTitle.Text, chrTitle.Alignment);

                this.chartControlView.Titles.Add(chrTitle);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Calculate current size of annotation bitmap dependet on drawing pattern (horizental or vertical)
        /// </summary>
        /// <param name="spezGr">Graphics from parent control for evaluating sizes</param>
        private Size CalcAnnonationSize(AnnotationPart[] spezParts, bool spezVertLayout, Graphics spezGr)
        {
            // Mirrors LegendToBitmap's layout: the comment block is measured as one string, and
            // the non-comment parts are stacked (vertical) or placed side by side (horizontal)
            // using the same steps.
            Size res = Size.Empty;

            // Commentar parts
            AnnotationPart captionForComments = null;
            string caption = String.Empty;
            string[] texts = new string[0];
            int maxWidth = 0;
            int maxHeight = 0;

            // Sorting only serves the log line below; parts[0] throws on an empty array, and both
            // callers return early on empty input.
            var parts = spezParts.OrderByDescending(ap => ap.Value.Length + ap.Caption.Length + 2).ToList();

            this.clLog.Debug("Longest row from ExtraOption view: {0}", parts[0].Value);

            // Non-comment parts
            int neadedWidth;
            int neadedHeight;
            int maxTextWidth;
            int maxTextHeight;
            // The comment text is built the same way LegendToBitmap builds it, so the measured
            // size fits the drawn text.
            if (spezParts.Count(pt => pt.Target.Equals(OptionTarget.Comment)) > 0)
            {
                captionForComments = spezParts.FirstOrDefault(ap => ap.Target == OptionTarget.Comment);
                caption = (captionForComments == null) ? String.Empty : captionForComments.Caption;
                texts = spezParts.Where(ap => ap.Target == OptionTarget.Comment).Select(ap => ap.Value + ((spezVertLayout) ? "\n" : "; ")).ToArray();
                caption = $"{caption}{((spezVertLayout) ? "\n" : " ")}{String.Concat(texts)}";
                this.clLog.Debug("Text for graphics' size evaluation: {0}", caption);

                // captionForComments is non-null here because at least one comment part exists.
                SizeF textSize = spezGr.MeasureString(caption, captionForComments.TextFont);
                this.clLog.Debug("Size of [{0}]: {1};{2}", caption, textSize.Width, textSize.Height);

                // The comment block's width gets HOR_PADDING (20) on top; its height is used as
                // measured.
                maxWidth = (int)textSize.Width + HOR_PADDING;
                maxHeight = (int)textSize.Height;
            }
            this.clLog.Debug("Current size after commentar parts evaluated {0};{1}", maxWidth, maxHeight);

            // Unlike LegendToBitmap, parts with an empty Value are measured here as well.
            parts = spezParts.Where(pt => pt.Target != OptionTarget.Comment).ToList();
            neadedWidth = 0;
            neadedHeight = 0;

            maxTextWidth = 0;
            maxTextHeight = 0;
            foreach (var part in parts)
            {
                // The three trailing spaces add slack to each measured width.
                caption = $"{part.Caption} {part.Value}   ";
                this.clLog.Debug("Text for graphics' size evaluation: {0}", caption);

                SizeF textSize = spezGr.MeasureString(caption, part.TextFont);
                this.clLog.Debug("Size of [{0}]: {1};{2}", caption, textSize.Width, textSize.Height);

                // Vertical rows add their height plus 5, the same step LegendToBitmap moves y by;
                // horizontal entries add their width plus 20, the same step it moves x by.
                if (spezVertLayout)
                {
                    neadedHeight = neadedHeight + (int)textSize.Height + 5;

                    if ((int)textSize.Width > maxTextWidth)
                    {
                        maxTextWidth = (int)textSize.Width;
                    }
                }
                else
                {
                    neadedWidth = neadedWidth + (int)textSize.Width + HOR_PADDING;

                    if ((int)textSize.Height > maxTextHeight)
                    {
                        maxTextHeight = (int)textSize.Height;
                    }
                }
                this.clLog.Debug("Current size after commentar parts evaluated {0};{1}", neadedWidth, neadedHeight);
            }
            this.clLog.Debug("Current max posible size after commentar parts evaluated {0};{1}", maxTextWidth, maxTextHeight);

            // Vertical: stacked rows go below the comment block and the width is the wider of the
            // two. Example: comment 150x30 gives 170x30; rows 80x16 and 60x16 add 42, so the
            // result is 170x72.
            if (spezVertLayout)
            {
                maxHeight += neadedHeight;
                this.clLog.Debug("New legend height: {0}", maxHeight);

                if (maxWidth < maxTextWidth)
                {
                    maxWidth = maxTextWidth;
                }

                this.clLog.Debug("New legend width: {0}", maxWidth);
            }
            else
            {
                // Horizontal: the width grows only when the row is wider than the comment block,
                // and the tallest entry plus 20 goes under it. Example: comment 150x15 gives
                // 170x15; entries 80 and 60 wide and 16 high give neadedWidth 180, so the result
                // is 200x51.
                if (maxWidth < neadedWidth)
                {
                    maxWidth = neadedWidth + HOR_PADDING;
                }
                this.clLog.Debug("New legend width: {0}", maxWidth);

                maxHeight += maxTextHeight + HOR_PADDING;
                this.clLog.Debug("New legend height: {0}", maxHeight);
            }

            res.Width = maxWidth;
            res.Height = maxHeight;
            this.clLog.Debug("Current size to return {0};{1}", res.Width, res.Height);
            return res;
        }

        /// <summary>
        /// Common routine to get bitmap with extra options to view legend
        /// </summary>
        /// <returns>Bitmap for future annotation</returns>
        private Bitmap LegendToBitmap(AnnotationPart[] spezParts, bool spezVertLayout)
        {
            this.clLog.Debug("Try to create annotation bitmap for {0} ExtraOptions", spezParts.Length);

            // A Graphics from this control measures the text with the screen's settings; it is
            // only needed for sizing and is disposed right after.
            Graphics gr = CreateGraphics();

            // Commentar parts
            string[] texts = new string[0];

            // Common draw options
            var x = HOR_PADDING / 4;
            // Drawing starts at (5, 2), from HOR_PADDING / 4 and VERT_PADDING / 10.
            var y = VERT_PADDING / 10;
            var size = CalcAnnonationSize(spezParts, spezVertLayout, gr);
            gr.Dispose();
            this.clLog.Debug("Bitmat size to create {0};{1}", size.Width, size.Height);

            // Output bitmap
            Bitmap legend = new Bitmap(size.Width, size.Height);

            Graphics surface = Graphics.FromImage(legend);
            this.clLog.Debug("Graphics for legend bitmap created {0};{1}", surface.VisibleClipBounds.Width, surface.VisibleClipBounds.Height);

            surface.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            StringFormat sf = new StringFormat();
            // NoClip keeps text that reaches the bitmap edge from being cut by the layout
            // rectangle.
            sf.FormatFlags = StringFormatFlags.DisplayFormatControl | StringFormatFlags.NoClip;
            SizeF textSze = SizeF.Empty;
            var text = String.Empty;

            // Non-comment parts
            this.clLog.Debug("{0} annotation parts will be draw to the bitmap", spezParts.Length);
            // Non-comment parts are drawn in array order; a part with an empty Value is skipped
            // and does not move the drawing position.
            foreach (var part in spezParts.Where(pt => !pt.Target.Equals(OptionTarget.Comment)).ToArray())
            {
                if (String.IsNullOrEmpty(part.Value) == false)
                {
                    text = string.Format("{0} {1}", part.Caption, part.Value);
                    textSze = surface.MeasureString(text, part.TextFont);

                    this.clLog.Debug("({0}; {1})Part to draw: {2}", x, y, text);
                    surface.DrawString(text, part.TextFont, new SolidBrush(part.TextColor), new PointF(x, y), sf);

                    // The steps here (+5 down, +20 across) match CalcAnnonationSize so the drawn
                    // entries fit the bitmap.
                    if(spezVertLayout)
                    {
                        y = y + (int)textSze.Height + 5;
                    }
                    else
                    {
                        x = x + (int)textSze.Width + HOR_PADDING;
                    }

                    this.clLog.Debug("Next point to draw text {0};{1}", x, y);
                }
            }

            // Commentar parts
            if (spezParts.Any(pt => pt.Target.Equals(OptionTarget.Comment)))
            {
                // In a horizontal layout y has not moved, so the comment block goes 20 pixels
                // below the row; in a vertical layout y is already past the last row.
                if (spezVertLayout == false)
                {
                    y = y + 20; // current toolbar height
                }

                // Commentar parts
                x = HOR_PADDING / 4;

                AnnotationPart captionForComments = spezParts.Where(pt => pt.Target.Equals(OptionTarget.Comment)).FirstOrDefault();
                texts = spezParts.Where(pt => pt.Target.Equals(OptionTarget.Comment)).Select(pt => pt.Value + ((spezVertLayout) ? "\n" : "; ")).ToArray();
                // Same text that CalcAnnonationSize measured, so the width it reserved fits.
                text = $"{captionForComments.Caption}{((spezVertLayout) ? "\n" : " ")}{String.Concat(texts)}";
                this.clLog.Debug("({0};{1}) Comment to draw: {2}", x, y, text);
                surface.DrawString(text, captionForComments.TextFont, new SolidBrush(captionForComments.TextColor), new PointF(x, y), sf);
            }

            // Flushed and disposed before the bitmap is returned, so the caller gets a finished
            // image to attach as an annotation.
            surface.Flush();
            surface.Dispose();

            return legend;
        }

        /// <summary>
        /// A null binding resets the chart to an empty, disabled state; a non-null one binds
        /// LoadedData.Data, and the rest of the setup happens in chartControlViewBoundDataChanged
        /// when the bound data arrives.
        /// </summary>
        public void UpdateView(BindingSource spezBinding)
        {
            if (spezBinding == null)
            {
                // BeginInit and EndInit batch the changes so the chart redraws once.
                this.chartControlView.BeginInit();

                // Placeholder axes: one day starting now on X, -1..1 on both Y axes.
                this.diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Day;
                this.diagram.AxisX.VisualRange.SetMinMaxValues(System.DateTime.Now, System.DateTime.Now.AddDays(1));
                this.diagram.AxisX.WholeRange.SetMinMaxValues(System.DateTime.Now, System.DateTime.Now.AddDays(1));

                this.diagram.AxisY.VisualRange.SetMinMaxValues(-1, 1);
                this.diagram.AxisY.WholeRange.SetMinMaxValues(-1, 1);
                this.numericRangeControlClientPressure.Maximum = -1;
                this.numericRangeControlClientPressure.Minimum = 1;

                this.diagram.SecondaryAxesY[0].VisualRange.SetMinMaxValues(-1, 1);
                this.diagram.SecondaryAxesY[0].WholeRange.SetMinMaxValues(-1, 1);
                this.numericRangeControlClientTemperature.Maximum = -1;
                this.numericRangeControlClientTemperature.Minimum = 1;

                // An exception from detaching the chart as client of the bottom range control is
                // logged at debug level and the reset goes on.
                try
                {
                    this.rangeControlValues.Client = null;
                }
                catch(Exception x)
                {
                    this.clLog.Debug(x, "Cannot set rangecontrol client null");
                }

                // Detaching both vertical range controls from their clients and resetting the
                // clients to 0..1 leaves them without a live range until ActivateAxisYRangeControl
                // runs again.
                this.numericRangeControlClientPressure.RangeControl = null;
                this.numericRangeControlClientPressure.Maximum = 1;
                this.numericRangeControlClientPressure.Minimum = 0;

                this.numericRangeControlClientTemperature.RangeControl = null;
                this.numericRangeControlClientTemperature.Maximum = 1;
                this.numericRangeControlClientTemperature.Minimum = 0;

                this.chartControlView.DataSource = null;
                this.chartControlView.EndInit();

                // The chart and the pressure and bottom range controls are disabled while there is
                // no data.
                EnableUserInterface(false);

                return;
            }

            this.chartControlView.BeginInit();

            // The caller's BindingSource is pointed at the loaded sample list and becomes the
            // chart's data source.
            spezBinding.DataSource = dm01.LoadedData.Data;
            this.chartControlView.DataSource = spezBinding;
            // With the chart as its client, the bottom range control shows the series overview,
            // drawn as area views by the curve setup.
            this.rangeControlValues.Client = this.chartControlView;

            // The curves are configured before SetupLegend, because InitAnnotation draws the
            // legend from a clone of the configured chart.
            SetupPressureCurve();
            SetupTemperatureCurve();
            SetupLegend();

            this.chartControlView.EndInit();

            EnableUserInterface(true);
        }

        /// <summary>
        /// Enables or disables some controls for showing data only if dataset has data inside
        /// </summary>
        /// <param name="spezEnable">Flag of showing</param>
        private void EnableUserInterface(bool spezEnable)
        {
            this.chartControlView.Enabled = spezEnable;
            this.rangeControlPressure.Enabled = spezEnable;
            this.rangeControlValues.Enabled = spezEnable;
        }

        /// <summary>
        /// Loads the whole range of each Y axis into its vertical range control and selects all of
        /// it, so both curves are shown in full.
        /// </summary>
        private void ActivateAxisYRangeControl()
        {
            // chrMin takes the axis maximum and chrMax the minimum, so the client gets them
            // reversed. Example: whole range 0..110 gives Minimum 110, Maximum 0 and RulerDelta (0
            // - 110) / 11 = -10; the RangeChanged handlers accept a selection in either order.
            double chrMin = Convert.ToDouble(this.diagram.AxisY.WholeRange.MaxValue);
            double chrMax = Convert.ToDouble(this.diagram.AxisY.WholeRange.MinValue);

            this.numericRangeControlClientPressure.RangeControl = this.rangeControlPressure;
            this.numericRangeControlClientPressure.Minimum = chrMin;
            this.numericRangeControlClientPressure.Maximum = chrMax;
            this.numericRangeControlClientPressure.RulerDelta = (chrMax - chrMin) / 11.0;
            // Range labels show two decimals.
            this.numericRangeControlClientPressure.LabelFormatString = "{0:##0.00}";

            // The selection covers the whole client range.
            this.rangeControlPressure.SelectedRange.Maximum = this.numericRangeControlClientPressure.Maximum;
            this.rangeControlPressure.SelectedRange.Minimum = this.numericRangeControlClientPressure.Minimum;

            // Same for the temperature axis and the right-hand control.
            chrMin = Convert.ToDouble(this.diagram.SecondaryAxesY[0].WholeRange.MaxValue);
            chrMax = Convert.ToDouble(this.diagram.SecondaryAxesY[0].WholeRange.MinValue);

            this.numericRangeControlClientTemperature.RangeControl = this.rangeControlTemperature;
            this.numericRangeControlClientTemperature.Minimum = chrMin;
            this.numericRangeControlClientTemperature.Maximum = chrMax;
            this.numericRangeControlClientTemperature.RulerDelta = (chrMax - chrMin) / 11.0;
            this.numericRangeControlClientTemperature.LabelFormatString = "{0:##0.00}";

            this.rangeControlTemperature.SelectedRange.Maximum = this.numericRangeControlClientTemperature.Maximum;
            this.rangeControlTemperature.SelectedRange.Minimum = this.numericRangeControlClientTemperature.Minimum;
        }

        /// <summary>
        /// Series 0 is pressure: TimeStamp on the date-time argument axis, ScaledPressure as value,
        /// plotted against the primary Y axis.
        /// </summary>
        private void SetupPressureCurve()
        {
            this.chartControlView.Series[0].ArgumentScaleType = ScaleType.DateTime;
            this.chartControlView.Series[0].ArgumentDataMember = "TimeStamp";
            this.chartControlView.Series[0].ValueScaleType = ScaleType.Numerical;

            // AddRange appends to the value members.
            this.chartControlView.Series[0].ValueDataMembers.AddRange(new string[] { "ScaledPressure" });

            SwiftPlotSeriesView lineView = this.chartControlView.Series[0].View as SwiftPlotSeriesView;
            lineView.AxisY = this.diagram.AxisY;
            lineView.AxisX.Label.TextPattern = this.patternDateTimeFormat;
            // Area is how this series appears in the bottom range control's overview.
            lineView.RangeControlOptions.ViewType = RangeControlViewType.Area;
        }

        /// <summary>
        /// Series 1 is temperature: TimeStamp as argument, ScaledTemperature as value, plotted
        /// against the secondary Y axis.
        /// </summary>
        private void SetupTemperatureCurve()
        {
            this.chartControlView.Series[1].ArgumentScaleType = ScaleType.DateTime;
            this.chartControlView.Series[1].ArgumentDataMember = "TimeStamp";
            this.chartControlView.Series[1].ValueScaleType = ScaleType.Numerical;

            this.chartControlView.Series[1].ValueDataMembers.AddRange(new string[] { "ScaledTemperature" });

            SwiftPlotSeriesView lineView = this.chartControlView.Series[1].View as SwiftPlotSeriesView;
            lineView.AxisY = this.diagram.SecondaryAxesY[0];
            lineView.AxisX.Label.TextPattern = this.patternDateTimeFormat;
            lineView.RangeControlOptions.ViewType = RangeControlViewType.Area;
        }

        private void SetupLegend()
        {
            // The built-in legend stays hidden; InitAnnotation shows the curve legend as a movable
            // image annotation.
            this.chartControlView.Legend.Visible = false;

            try
            {
                // Axes
                this.clLog.Debug("Try to setup chart axes");

                // Millisecond measure unit keeps arguments at millisecond resolution, while grid
                // lines align to whole seconds.
                this.diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Millisecond;
                this.clLog.Debug("AxisX measurement unit set to {0}", this.diagram.AxisX.DateTimeScaleOptions.MeasureUnit);

                this.diagram.AxisX.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Second;
                this.clLog.Debug("AxisX alignment set to {0}", this.diagram.AxisX.DateTimeScaleOptions.GridAlignment);

                this.diagram.AxisX.Label.TextPattern = this.patternDateTimeFormat;
                this.clLog.Debug("AxisX FormatString set to {0}", this.diagram.AxisX.Label.TextPattern);

                // First throws on empty data; the catch below only logs it, so the remaining axis
                // setup is skipped and InitAnnotation still runs.
                var firstValue = this.dm01.LoadedData.Data.First();
                this.clLog.Debug("AxisX start point set to {0}", firstValue.TimeStamp);

                // After First succeeded the list is non-empty, so lastValue is set.
                var lastValue = this.dm01.LoadedData.Data.LastOrDefault();
                this.clLog.Debug("AxisX end point set to {0}", lastValue.TimeStamp);
                // The visible X range spans the full recording from first to last sample.
                this.diagram.AxisX.VisualRange.SetMinMaxValues(firstValue.TimeStamp, lastValue.TimeStamp);

                // X can be scrolled and zoomed with the mouse; Y is not, so the Y ranges are
                // changed only through the vertical range controls and the chart scroll handler
                // leaves the pressure control alone.
                this.diagram.EnableAxisXScrolling = true;
                this.diagram.EnableAxisYScrolling = false;
                this.diagram.EnableAxisXZooming = true;
                this.diagram.EnableAxisYZooming = false;
            }
            catch (Exception x)
            {
                this.clLog.Debug(x);
            }

            // Runs outside the try, so a legend is drawn even if the axis setup failed.
            InitAnnotation();
        }

        private void InitAnnotation()
        {
            // Fixed 100x50 image; legend content outside that area is not captured.
            Bitmap legendItem = new Bitmap(100, 50);

            // Removing the previous "Legend" keeps one copy, since every style change calls this
            // method again.
            if (this.chartControlView.Annotations.Count > 0)
            {
                this.clLog.Debug("Main legend will be deleted");
                var chartAnntToBeDeleted = this.chartControlView.Annotations.Cast<Annotation>().Where(ann => ann.Name.Equals("Legend")).FirstOrDefault();
                this.chartControlView.Annotations.Remove(chartAnntToBeDeleted);
            }

            // The clone carries the current series colours and dash styles, so the legend can be
            // drawn without changing the live chart; using disposes it after drawing.
            using (var ctlCart = this.chartControlView.Clone() as ChartControl)
            {
                // The header titles stay on the live chart; the legend image is drawn without them.
                ctlCart.Titles.Clear();
                // The legend is shown on the clone only.
                ctlCart.Legend.Visible = true;
                this.clLog.Debug("Legend coordinates: {0};{1}", ctlCart.Legend.HorizontalIndent, ctlCart.Legend.VerticalIndent);

                ctlCart.BorderOptions.Visibility = DefaultBoolean.False;
                ctlCart.Padding.All = 0;
                ctlCart.Legend.Border.Visibility = DefaultBoolean.False;
                ctlCart.Legend.Margins.All = 0;
                ctlCart.Legend.Padding.All = 0;
                ctlCart.Legend.BackColor = Color.Transparent;
                // With the legend placed outside the diagram at top left and the pane hidden, the
                // bitmap holds only the legend entries.
                ctlCart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.LeftOutside;
                ctlCart.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;

                ((XYDiagram2D)ctlCart.Diagram).DefaultPane.Visible = false;
                ctlCart.DrawToBitmap(legendItem, new Rectangle(Point.Empty, legendItem.Size));
            }

            // The name "Legend" is what this method removes on the next call, and its presence is
            // what AddExtraAnnotation(Bitmap) checks for.
            var mainAnnotation = this.chartControlView.Annotations.AddImageAnnotation("Legend", legendItem);
            this.clLog.Debug("mainAnnotation for curves added");

            mainAnnotation.RuntimeMoving = true;
            this.clLog.Debug("mainAnnotation moving mode set");

            // A grey 2-pixel border tells this annotation apart from the "Extra" one, which has a
            // 1-pixel border.
            mainAnnotation.Border.Thickness = 2;
            mainAnnotation.Border.Color = Color.Gray;
            this.clLog.Debug("mainAnnotation border color and thickness set");

            mainAnnotation.ConnectorStyle = AnnotationConnectorStyle.None;
            this.clLog.Debug("mainAnnotation connector style set");
        }

        /// <summary>
        /// Correcting standard date format for the crosshair header
        /// </summary>
        private void chartControlViewBoundDataChanged(object sender, EventArgs e)
        {
            // With no samples nothing changes: ranges, titles and annotations stay as they were.
            if (dm01.LoadedData.Data.Count > 0)
            {
                // Starting crosshair header format: culture short date, a space, culture long
                // time.
                var dateTimePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern +
                    " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;

                // The gap between the first two samples sets the time format for the crosshair
                // header here and for the crosshair labels later: under 1000 ms adds milliseconds,
                // over 59 s drops the seconds. A single sample counts as a gap of 0 ms.
                this.msDelta = (this.dm01.LoadedData.Data.Count > 1) ? this.dm01.LoadedData.Data[1].TimeStamp.Subtract(this.dm01.LoadedData.Data[0].TimeStamp).TotalMilliseconds : 0;

                // Example: samples 250 ms apart turn "HH:mm:ss" into "HH:mm:ss.fff"; a culture
                // pattern without ":ss" stays unchanged.
                if (this.msDelta.CompareTo(1000) < 0)
                {
                    dateTimePattern = dateTimePattern.Replace(":ss", ":ss.fff");
                }
                else
                {
                    // Example: samples 120 s apart give sDelta 120, so the header drops the date
                    // and seconds and uses the short time pattern.
                    this.sDelta = this.dm01.LoadedData.Data[1].TimeStamp.Subtract(this.dm01.LoadedData.Data[0].TimeStamp).TotalSeconds;

                    if (this.sDelta > 59)
                    {
                        dateTimePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                    }
                }

                // Colons are escaped with a backslash before the format is put inside the {A:...}
                // placeholder; "HH:mm" becomes "HH\:mm".
                dateTimePattern = dateTimePattern.Replace(":", @"\:");

                this.chartControlView.CrosshairOptions.GroupHeaderPattern = $"{{A:{dateTimePattern}}}";

                // SetupAxis sets the padded visual ranges before ActivateAxisYRangeControl reads
                // the whole ranges into the vertical controls.
                SetupAxis();
                ActivateAxisYRangeControl();

                // The titles of the previous data are cleared, and AddExtraTitle clears them again,
                // so header titles only come from ViewOptions.
                if (this.chartControlView.Titles.Count > 0)
                {
                    this.clLog.Debug("Header with extra option will be deleted");
                    this.chartControlView.Titles.Clear();
                }

                // With extra options on, the "Extra" annotation and the header titles are rebuilt
                // from ViewOptions with the current layout flag.
                if (this.dm01.LoadedData.ShowExtraOptions == true)
                {
                    this.clLog.Debug("List with annotation extra option will be created");
                    var lAnnotationParts = this.dm01.LoadedData.ViewOptions.ExportAsAnnotationParts();
                    this.clLog.Debug("{0} annotation parts added", lAnnotationParts.Count);
                    AddExtraAnnotation(lAnnotationParts.ToArray(), this.dm01.LoadedData.UseListLayout);

                    lAnnotationParts.Clear();
                    lAnnotationParts = this.dm01.LoadedData.ViewOptions.ExportAsHeaderParts();
                    this.clLog.Debug("{0} header parts added", lAnnotationParts.Count);
                    AddExtraTitle(lAnnotationParts.ToArray(), this.dm01.LoadedData.UseListLayout);
                }
            }
        }

        /// <summary>
        /// Sets each Y visual range to the data span plus 5 percent of that span on both sides.
        /// Example: pressure 10..30 gives delta 1 and range 9..31; when all values are equal, delta
        /// is 0 and min equals max.
        /// </summary>
        private void SetupAxis()
        {
            // Min and Max throw on an empty list; the only caller runs this after checking that
            // there are samples.
            var pressureMin = this.dm01.LoadedData.Data.Min(lv => lv.ScaledPressure);
            var pressureMax = this.dm01.LoadedData.Data.Max(lv => lv.ScaledPressure);
            var delta = 0.05f*(pressureMax-pressureMin);
            this.diagram.AxisY.VisualRange.SetMinMaxValues(pressureMin-delta, pressureMax+delta);

            var tempMin = this.dm01.LoadedData.Data.Min(lv => lv.ScaledTemperature);
            var tempMax = this.dm01.LoadedData.Data.Max(lv => lv.ScaledTemperature);
            delta = 0.05f * (tempMax - tempMin);
            this.diagram.SecondaryAxesY[0].VisualRange.SetMinMaxValues(tempMin - delta, tempMax + delta);
        }

        /// <summary>
        /// Draw values at the crosshead position depending on how much series are present
        /// </summary>
        private void chartControlViewCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            // Rewrites the crosshair labels: with one element they show time and value, with two
            // they show series legend text and value, and with any other count the labels stay as
            // the chart made them.
            string p;
            switch (e.CrosshairElements.Count())
            {
                case 1:
                    // Only visible elements are used; the code below takes the first one and needs
                    // at least one.
                    var elementLines = e.CrosshairElements.Where(chr => chr.Visible);
                    var currLabel = elementLines.FirstOrDefault().LabelElement;

                    // Same gap thresholds as the header format, but without the date.
                    if (this.msDelta.CompareTo(1000) < 0)
                    {
                        p = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern.Replace(":ss", ":ss.fff");
                    }
                    else
                    {
                        if (this.sDelta > 59)
                        {
                            p = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                        }
                        else
                        {
                            p = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                        }
                    }

                    p = p.Replace(":", @"\:");

                    // Gives for example "{0:HH\:mm\:ss} :"; string.Format reads the escaped colons
                    // as literal colons.
                    p = $"{{0:{p}}} :";
                    // The series whose SeriesID is 1 shows two decimals, any other series four:
                    // 21.456 gives "21.46", 1.23456 gives "1.2346".
                    p = p + ((elementLines.FirstOrDefault().Series.SeriesID == 1) ?
                        " {1:F2}" :
                        " {1:F4}");

                    currLabel.Text = string.Format(p, elementLines.FirstOrDefault().SeriesPoint.DateTimeArgument, elementLines.FirstOrDefault().SeriesPoint.Values[0]);
                    break;

                case 2:
                    var factLines = e.CrosshairElements.Where(chr => chr.Visible);

                    foreach (var line in factLines)
                    {
                        var currLabelItem = line.LabelElement;

                        // The time is left out here because the group header already shows it.
                        p = "{0} :" + ((line.Series.SeriesID == 1) ?
                            " {1:F2}" :
                            " {1:F4}");

                        currLabelItem.Text = string.Format(p, line.Series.LegendText, line.SeriesPoint.Values[0]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Moves the visible X range so it is centred on the given time, keeping its width.
        /// </summary>
        internal void SetNewSelectedRange(DateTime spezMiddle)
        {
            // Clearing fromView makes the bottom range control's RangeChanged return early, so the
            // shift made here is not sent back to the parent.
            this.fromView = false;

            // When the whole range is already shown there is nothing to move.
            if (this.diagram.AxisX.VisualRange.MinValue.Equals(this.diagram.AxisX.WholeRange.MinValue) &&
                this.diagram.AxisX.VisualRange.MaxValue.Equals(this.diagram.AxisX.WholeRange.MaxValue))
            {
                return;
            }

            VisualRange actRange = this.diagram.AxisX.VisualRange;
            // Example: visible internal range 100..200 has mid 150; a target of 170 gives shift 20
            // and a new range 120..220.
            double visibleMid = actRange.MinValueInternal + (actRange.MaxValueInternal - actRange.MinValueInternal) / 2;
            double shift = this.diagram.AxisX.GetScaleInternalValue(spezMiddle) - visibleMid;
            actRange.SetMinMaxValues(actRange.MinValueInternal + shift, actRange.MaxValueInternal + shift);
        }

        private void chartControlViewZoom(object sender, ChartZoomEventArgs e)
        {
            // Marks the Y change as coming from the chart so the vertical range controls do not
            // apply it back.
            this.fromZoom = true;

            // Only acts when Y zooming is enabled, which SetupLegend turns off.
            if (this.diagram.EnableAxisYZooming)
            {
                this.rangeControlPressure.SelectedRange.Minimum = e.NewYRange.Min;
                this.rangeControlPressure.SelectedRange.Maximum = e.NewYRange.Max;
            }
        }

        private void chartControlViewScroll(object sender, ChartScrollEventArgs e)
        {
            // Same flag as for zooming; it stays set until a mouse down on a vertical range
            // control.
            this.fromZoom = true;

            if (this.diagram.EnableAxisYScrolling)
            {
                this.clLog.Debug("chartControlViewScroll :: Try to set new range values {0:F2}..{1:F2}", e.NewYRange.Min, e.NewYRange.Max);
                this.rangeControlPressure.SelectedRange.Minimum = e.NewYRange.Min;
                this.rangeControlPressure.SelectedRange.Maximum = e.NewYRange.Max;
            }
        }

        /// <summary>
        /// A press on the range control marks the following range changes as user input that should
        /// reach the axis.
        /// </summary>
        private void rangeControlPressureMouseDown(object sender, MouseEventArgs e)
        {
            this.fromZoom = false;
        }

        private void RangeControlPressureRangeChanged(object sender, DevExpress.XtraEditors.RangeControlRangeEventArgs range)
        {
            // to keep secondary axis from shrinking
            void CorrectTempYAxis()
            {
                double actTempRngMax = Convert.ToDouble(this.rangeControlTemperature.SelectedRange.Maximum);
                double actTempRngMin = Convert.ToDouble(this.rangeControlTemperature.SelectedRange.Minimum);
                // The temperature selection is applied in ascending order; a selection whose ends
                // are equal within double.Epsilon sets nothing.
                if (actTempRngMax - actTempRngMin > double.Epsilon)
                {
                    this.diagram.SecondaryAxesY[0].VisualRange.SetMinMaxValues(this.rangeControlTemperature.SelectedRange.Minimum, this.rangeControlTemperature.SelectedRange.Maximum);
                }
                else
                {
                    if (actTempRngMin - actTempRngMax > double.Epsilon)
                    {
                        this.diagram.SecondaryAxesY[0].VisualRange.SetMinMaxValues(this.rangeControlTemperature.SelectedRange.Maximum, this.rangeControlTemperature.SelectedRange.Minimum);
                    }
                }
            }

            // Acts only on user input (fromZoom false) and only when both ends of the new range
            // are set.
            if (this.fromZoom == false && range.Range.Maximum != null && range.Range.Minimum != null)
            {
                double actPressureRngMax = Convert.ToDouble(this.rangeControlPressure.SelectedRange.Maximum);
                double actPressureRngMin = Convert.ToDouble(this.rangeControlPressure.SelectedRange.Minimum);
                // The selection can come in either order because the client limits are reversed.
                // Example: Minimum 110, Maximum 0 fails the first test and passes the second, so
                // the axis gets 0..110.
                if (actPressureRngMax - actPressureRngMin > double.Epsilon)
                {
                    this.clLog.Debug("RangeControlPressureRangeChanged :: Try to set new range values {0:F2}..{1:F2}", range.Range.Minimum, range.Range.Maximum);
                    this.diagram.AxisY.VisualRange.SetMinMaxValues(range.Range.Minimum, range.Range.Maximum);
                    // After the primary axis changes, the temperature selection is applied to the
                    // secondary axis again.
                    CorrectTempYAxis();
                }
                else
                {
                    if (actPressureRngMin - actPressureRngMax > double.Epsilon)
                    {
                        this.clLog.Debug("RangeControlPressureRangeChanged :: Try to set new range values {0:F2}..{1:F2}", range.Range.Maximum, range.Range.Minimum);
                        this.diagram.AxisY.VisualRange.SetMinMaxValues(range.Range.Maximum, range.Range.Minimum);
                        CorrectTempYAxis();
                    }
                }
            }
        }

        private void rangeControlTemperatureMouseDown(object sender, MouseEventArgs e)
        {
            this.fromZoom = false;
        }

        /// <summary>
        /// Same order handling as the pressure handler, applied to the secondary Y axis only.
        /// </summary>
        private void RangeControlTemperatureRangeChanged(object sender, DevExpress.XtraEditors.RangeControlRangeEventArgs range)
        {
            if (this.fromZoom == false && range.Range.Maximum != null && range.Range.Minimum != null)
            {
                double actvisTempMax = Convert.ToDouble(this.rangeControlTemperature.SelectedRange.Maximum);
                double actvisTempMin = Convert.ToDouble(this.rangeControlTemperature.SelectedRange.Minimum);
                if (actvisTempMax - actvisTempMin > double.Epsilon)
                {
                    this.clLog.Debug("RangeControlTemperatureRangeChanged :: Try to set new range values {0:F2}..{1:F2}", range.Range.Minimum, range.Range.Maximum);
                    this.diagram.SecondaryAxesY[0].VisualRange.SetMinMaxValues(range.Range.Minimum, range.Range.Maximum);
                }
                else
                {
                    if (actvisTempMin - actvisTempMax > double.Epsilon)
                    {
                        this.clLog.Debug("RangeControlTemperatureRangeChanged :: Try to set new range values {0:F2}..{1:F2}", range.Range.Maximum, range.Range.Minimum);
                        this.diagram.SecondaryAxesY[0].VisualRange.SetMinMaxValues(range.Range.Maximum, range.Range.Minimum);
                    }
                }
            }
        }

        private void TableLayoutPanelDiagrammPaint(object sender, PaintEventArgs e)
        {
        }

        private void ChartControlViewMouseDown(object sender, MouseEventArgs e)
        {
            // A right click opens the context menu at the click point, converted from chart
            // coordinates to screen coordinates.
            if (e.Button == MouseButtons.Right)
            {
                this.contextMenuView.Show(this.chartControlView.PointToScreen(e.Location));
            }
        }

        private void TstbPCThicknessLeave(object sender, EventArgs e)
        {
            // When the box loses focus, numeric text becomes the pressure line thickness; other
            // text is ignored.
            if (int.TryParse(tstbPCThickness.Text, out int thickness))
            {
                ((SwiftPlotSeriesView)this.chartControlView.Series[0].View).LineStyle.Thickness = thickness;
            }
        }

        private void TstbPCThicknessKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter with numeric text applies the thickness and repaints the chart; other keys are
            // not filtered for this box.
            if (e.KeyChar == (char)Keys.Enter && int.TryParse(this.tstbPCThickness.Text, out int thickness))
            {
                ((SwiftPlotSeriesView)this.chartControlView.Series[0].View).LineStyle.Thickness = thickness;
                this.chartControlView.Invalidate();
            }
        }

        private void TsmiPCLineStyleClick(object sender, EventArgs e)
        {
        }

        private void TsmiTCLineStyleClick(object sender, EventArgs e)
        {
        }

        private void TstbTCThicknessKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter with numeric text applies the temperature line thickness and repaints.
            if (e.KeyChar == (char)Keys.Enter && int.TryParse(this.tstbTCThickness.Text, out int thickness))
            {
                ((SwiftPlotSeriesView)this.chartControlView.Series[1].View).LineStyle.Thickness = thickness;
                this.chartControlView.Invalidate();
            }
            else
            {
                // Every key that is not a digit is marked handled, which keeps it out of the box.
                if (Char.IsDigit(e.KeyChar) == false)
                {
                    e.Handled = true;
                }
            }
        }

        private void ShowMenu(ChartHitInfo hi, Point p)
        {
            this.contextMenuView.Show(this.chartControlView.PointToScreen(p));
        }

        /// <summary>
        /// Fills the pressure submenu with the curve's current colour, thickness and dash style
        /// before it opens.
        /// </summary>
        private void TsmiPressureCurveDropDownOpening(object sender, EventArgs e)
        {
            var palette = this.chartControlView.PaletteRepository["DAQ"];

            var currLine = this.chartControlView.Series[0].View as SwiftPlotSeriesView;

            // An empty series colour means the palette colour is in use, so entry 0 of the "DAQ"
            // palette is shown.
            Color currColor = (currLine.Color.IsEmpty) ? palette[0].Color : currLine.Color;
            // Named colours give the same name as the properties used for the list items, so the
            // matching item gets selected; changing the selection raises SelectedIndexChanged,
            // which writes the colour back and redraws the legend.
            this.tscbPCColor.ComboBox.SelectedItem = currColor.Name;
            this.tscbPCColor.ComboBox.SelectionLength = 0;

            this.tstbPCThickness.Text = currLine.LineStyle.Thickness.ToString();

            // Inverse of the selection handlers: DashStyle value minus one is the item index.
            this.tscbPCLineStyle.ComboBox.SelectedIndex = (int)(currLine.LineStyle.DashStyle) - 1;
            this.tscbPCLineStyle.ComboBox.SelectionLength = 0;
        }

        /// <summary>
        /// Same as the pressure submenu for series 1, with palette entry 1 as the fallback colour.
        /// </summary>
        private void TsmiTemperatureCurveDropDownOpening(object sender, EventArgs e)
        {
            var palette = this.chartControlView.PaletteRepository["DAQ"];

            var currLine = this.chartControlView.Series[1].View as SwiftPlotSeriesView;

            Color currColor = (currLine.Color.IsEmpty) ? palette[1].Color : currLine.Color;
            this.tscbTCColor.ComboBox.SelectedItem = currColor.Name;
            this.tscbTCColor.ComboBox.SelectionLength = 0;

            this.tstbTCThickness.Text = currLine.LineStyle.Thickness.ToString();

            this.tscbTCLineType.ComboBox.SelectedIndex = (int)(currLine.LineStyle.DashStyle) - 1;
            this.tscbTCLineType.ComboBox.SelectionLength = 0;
        }

        /// <summary>
        /// Any key press in the box applies the selected index as dash style, with the same +1
        /// mapping as the selection handler.
        /// </summary>
        private void TscbTCLineTypeKeyPress(object sender, KeyPressEventArgs e)
        {
            ((SwiftPlotSeriesView)this.chartControlView.Series[1].View).LineStyle.DashStyle = (DashStyle)tscbTCLineType.SelectedIndex + 1;
            // The legend image is redrawn so it shows the new dash style.
            InitAnnotation();
        }

        /// <summary>
        /// Item index plus one gives the DevExpress dash style; the legend is redrawn to match.
        /// </summary>
        private void TscbTCLineTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            ((SwiftPlotSeriesView)this.chartControlView.Series[1].View).LineStyle.DashStyle = (DashStyle)tscbTCLineType.SelectedIndex + 1;
            InitAnnotation();
        }

        /// <summary>
        /// Same mapping and legend redraw for the pressure curve.
        /// </summary>
        private void TscbPCLineStyleSelectedIndexChanged(object sender, EventArgs e)
        {
            ((SwiftPlotSeriesView)this.chartControlView.Series[0].View).LineStyle.DashStyle = (DashStyle)tscbPCLineStyle.SelectedIndex + 1;
            InitAnnotation();
        }

        /// <summary>
        /// Tints each curve's menu item with that curve's colour, or the palette colour when the
        /// series has none set.
        /// </summary>
        private void ContextMenuViewOpening(object sender, CancelEventArgs e)
        {
            var palette = this.chartControlView.PaletteRepository["DAQ"];

            var currLine = this.chartControlView.Series[0].View as SwiftPlotSeriesView;
            if (currLine.Color.IsEmpty)
            {
                this.tsmiPressureCurve.ForeColor = palette[0].Color;
            }
            else
            {
                this.tsmiPressureCurve.ForeColor = currLine.Color;
            }

            currLine = this.chartControlView.Series[1].View as SwiftPlotSeriesView;
            if (currLine.Color.IsEmpty)
            {
                this.tsmiTemperatureCurve.ForeColor = palette[1].Color;
            }
            else
            {
                this.tsmiTemperatureCurve.ForeColor = currLine.Color;
            }
        }

        /// <summary>
        /// The combo text is the chosen colour name, turned back into a colour by name; the legend
        /// image is redrawn to show it.
        /// </summary>
        private void TscbTCColorSelectedIndexChanged(object sender, EventArgs e)
        {
            ((SwiftPlotSeriesView)this.chartControlView.Series[1].View).Color = Color.FromName(this.tscbTCColor.Text);
            InitAnnotation();
        }

        /// <summary>
        /// Same for the pressure curve, series 0.
        /// </summary>
        private void TscbPCColorSelectedIndexChanged(object sender, EventArgs e)
        {
            ((SwiftPlotSeriesView)this.chartControlView.Series[0].View).Color = Color.FromName(this.tscbPCColor.Text);
            InitAnnotation();
        }

        private void TsmiSaveChartAsClick(object sender, EventArgs e)
        {
            // Lets the user pick a file and exports the chart through SaveAs.
            var dlgSave = new SaveFileDialog();

            dlgSave.Filter = "Portable document format (*.pdf)|*.pdf|JPEG image (*.jpg)|*.jpg|Bitmap image (*.bmp)|*.bmp|PNG image (*.png)|*.png|All Files (*.*)|*.*";
            // FilterIndex is 1-based, so PDF is preselected.
            dlgSave.FilterIndex = 1;
            dlgSave.RestoreDirectory = true;
            // The dialog opens in a subfolder of the user's temp path; RestoreDirectory puts the
            // process's current directory back after the dialog closes.
            dlgSave.InitialDirectory = Path.Combine(Path.GetTempPath(), "LANBEREX DAQ");

            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // With "All Files" and an extension SaveAs does not handle, no file is written.
                SaveAs(dlgSave.FileName);
            }
        }

        private void rangeControlValues_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on the bottom range control marks the following range changes as user input
            // to forward.
            this.fromView = true;
        }

        private void rangeControlValues_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Axis-X part of control is changed
        /// </summary>
        private void rangeControlValues_RangeChanged(object sender, DevExpress.XtraEditors.RangeControlRangeEventArgs range)
        {
            // Nothing to forward when no data is loaded.
            if (this.dm01.LoadedData == null)
            {
                return;
            }

            // Changes not started by a mouse press here, such as the shift from
            // SetNewSelectedRange, are ignored.
            if (this.fromView == false)
            {
                return;
            }

            // The parent UCDm01 is four levels up; a different nesting makes this null, and the
            // resulting exception is caught and logged below.
            var parrentControl = this.Parent.Parent.Parent.Parent as UCDm01;

            try
            {
                // The start of the new selection is passed to the parent; a minimum that is not a
                // DateTime also ends in the logged exception.
                parrentControl.SetNewSelectedRange((DateTime)range.Range.Minimum);
            }
            catch (Exception x)
            {
                this.clLog.Debug(x);
            }
        }

        /// <summary>
        /// Set date format for axis-X
        /// </summary>
        private void tsmiShowDate_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked shows date and time on X axis labels, unchecked time only; the indeterminate
            // state changes nothing.
            switch (this.tsmiShowDate.CheckState)
            {
                case CheckState.Unchecked:
                    this.diagram.AxisX.Label.TextPattern = this.patternTimeFormat;
                    break;

                case CheckState.Checked:
                    this.diagram.AxisX.Label.TextPattern = this.patternDateTimeFormat;
                    break;
            }
        }

        /// <summary>
        /// Turn on\turn off time grid lines
        /// </summary>
        private void tsmiShowTimeGrig_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked shows solid gainsboro major lines and dash-dot-dot light grey minor lines on
            // the X axis; unchecked hides both.
            switch (this.tsmiShowTimeGrig.CheckState)
            {
                case CheckState.Unchecked:
                    {
                        this.diagram.AxisX.GridLines.Visible = false;
                        this.diagram.AxisX.GridLines.MinorVisible = false;
                    }
                    break;

                case CheckState.Checked:
                    {
                        this.diagram.AxisX.GridLines.Visible = true;
                        this.diagram.AxisX.GridLines.LineStyle.DashStyle = DashStyle.Solid;
                        this.diagram.AxisX.GridLines.Color = Color.Gainsboro;
                        this.diagram.AxisX.GridLines.MinorVisible = true;
                        this.diagram.AxisX.GridLines.MinorLineStyle.DashStyle = DashStyle.DashDotDot;
                        this.diagram.AxisX.GridLines.MinorColor = Color.LightGray;
                    }
                    break;
            }
        }

        /// <summary>
        /// A dropped GridControl goes into column 0 spanning both rows, and that column is widened
        /// to a third of the control. Example: width 901 gives 300 pixels, by integer division.
        /// </summary>
        private void tableLayoutPanelDiagramm_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(typeof(GridControl)) is GridControl)
            {
                var p = sender as TableLayoutPanel;
                GridControl s = (GridControl)e.Data.GetData(typeof(GridControl));
                p.Controls.Add(s, 0, 0);
                p.SetRowSpan(s, 2);

                p.ColumnStyles[0].Width = this.Width / 3;
                s.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Only a GridControl is accepted, as a copy; it is remembered for DragLeave, undocked, and
        /// column 0 is opened to 100 pixels as a preview.
        /// </summary>
        private void tableLayoutPanelDiagramm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(typeof(GridControl)) is GridControl)
            {
                e.Effect = DragDropEffects.Copy;
                this.tmp = (GridControl)e.Data.GetData(typeof(GridControl));
                this.tmp.Dock = DockStyle.None;

                var p = sender as TableLayoutPanel;
                p.ColumnStyles[0].Width = 100;
            }
        }

        /// <summary>
        /// When the drag leaves, a grid already in the panel is docked again with column 0 at 260
        /// pixels; otherwise the column shrinks to 10 pixels.
        /// </summary>
        private void tableLayoutPanelDiagramm_DragLeave(object sender, EventArgs e)
        {
            this.clLog.Debug("leave");
            if (this.tmp == null)
            { return; }

            TableLayoutPanel p = sender as TableLayoutPanel;
            // Reads the grid's parent name, so the remembered grid must have a parent at this
            // point.
            this.clLog.Debug("GridControl parent is {0}", this.tmp.Parent.Name);
            if (p.Contains(this.tmp))
            {
                this.tmp.Dock = DockStyle.Fill;
                p.ColumnStyles[0].Width = 260;
            }
            else
            {
                p.ColumnStyles[0].Width = 10;
            }
        }

        private void tableLayoutPanelDiagramm_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Only logs the drag action; the drag itself is not changed.
            this.clLog.Debug(e.Action.ToString());
        }

        /// <summary>
        /// Draws each dash-style item as a sample line across the item in the pressure curve's
        /// colour and thickness.
        /// </summary>
        private void tscbPCLineStyle_ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            ///A spezial draw interpretation for secondary ComboBox object in combined ToolStrip object            
            SwiftPlotSeriesView lsv = this.chartControlView.Series[0].View as SwiftPlotSeriesView;

            string currItemText = this.tscbPCLineStyle.ComboBox.Items[e.Index].ToString();

            // The item text is a DevExpress DashStyle name, parsed back to its value.
            DashStyle dashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), currItemText);
            // Thickness is capped at 10 pixels so wide lines fit the item; thickness 15 gives a
            // 10-pixel pen.
            int penSize = (lsv.LineStyle.Thickness > 10) ? 10 : lsv.LineStyle.Thickness;

            Pen pen = new Pen(lsv.Color, penSize);
            // Assumes each DevExpress dash-style value is one above the GDI+ value of the same
            // name, so Dash becomes the GDI+ Dash.
            pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)((int)dashStyle - 1);
            e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Top + e.Bounds.Height * 0.5f, e.Bounds.Left + e.Bounds.Width, e.Bounds.Top + e.Bounds.Height * 0.5f);
            pen.Dispose();
        }

        /// <summary>
        /// Paints each colour item as a swatch of that named colour, inset by one pixel, with no
        /// text.
        /// </summary>
        private void tscbPCColor_ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            ///A spezial draw interpretation for secondary ComboBox object in combined ToolStrip object
            string currItemText = this.tscbPCColor.ComboBox.Items[e.Index].ToString();

            Rectangle colorRect = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromName(currItemText)), colorRect);
        }

        /// <summary>
        /// Same as the pressure line-style drawing, using series 1 and a line inset two pixels on
        /// each side.
        /// </summary>
        private void tscbTCLineType_ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            ///A spezial draw interpretation for secondary ComboBox object in combined ToolStrip object            
            SwiftPlotSeriesView lsv = this.chartControlView.Series[1].View as SwiftPlotSeriesView;

            string currItemText = this.tscbTCLineType.ComboBox.Items[e.Index].ToString();

            DashStyle dashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), currItemText);
            int penSize = (lsv.LineStyle.Thickness > 10) ? 10 : lsv.LineStyle.Thickness;

            Pen pen = new Pen(lsv.Color, penSize);
            pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)((int)dashStyle - 1);
            e.Graphics.DrawLine(pen, e.Bounds.Left + 2, e.Bounds.Top + e.Bounds.Height * 0.5f, e.Bounds.Left + e.Bounds.Width - 2, e.Bounds.Top + e.Bounds.Height * 0.5f);
            pen.Dispose();
        }

        /// <summary>
        /// Same swatch drawing as the pressure colour list.
        /// </summary>
        private void tscbTCColor_ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            ///A spezial draw interpretation for secondary ComboBox object in combined ToolStrip object
            string currItemText = this.tscbTCColor.ComboBox.Items[e.Index].ToString();

            Rectangle colorRect = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromName(currItemText)), colorRect);
        }

        #endregion
    }
}
