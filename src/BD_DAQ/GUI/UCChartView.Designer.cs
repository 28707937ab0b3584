namespace BD_DAQ.GUI
{
    partial class UCChartView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.SwiftPlotDiagram swiftPlotDiagram1 = new DevExpress.XtraCharts.SwiftPlotDiagram();
            DevExpress.XtraCharts.SwiftPlotDiagramSecondaryAxisY swiftPlotDiagramSecondaryAxisY1 = new DevExpress.XtraCharts.SwiftPlotDiagramSecondaryAxisY();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SwiftPlotSeriesView swiftPlotSeriesView1 = new DevExpress.XtraCharts.SwiftPlotSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SwiftPlotSeriesView swiftPlotSeriesView2 = new DevExpress.XtraCharts.SwiftPlotSeriesView();
            DevExpress.XtraCharts.SwiftPlotSeriesView swiftPlotSeriesView3 = new DevExpress.XtraCharts.SwiftPlotSeriesView();
            this.tableLayoutPanelDiagramm = new System.Windows.Forms.TableLayoutPanel();
            this.rangeControlTemperature = new DevExpress.XtraEditors.RangeControl();
            this.numericRangeControlClientTemperature = new DevExpress.XtraEditors.NumericRangeControlClient();
            this.rangeControlValues = new DevExpress.XtraEditors.RangeControl();
            this.numericRangeControlClientPressure = new DevExpress.XtraEditors.NumericRangeControlClient();
            this.rangeControlPressure = new DevExpress.XtraEditors.RangeControl();
            this.chartControlView = new DevExpress.XtraCharts.ChartControl();
            this.contextMenuView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPressureCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbPCColor = new System.Windows.Forms.ToolStripComboBox();
            this.tscbPCLineStyle = new System.Windows.Forms.ToolStripComboBox();
            this.tstbPCThickness = new System.Windows.Forms.ToolStripTextBox();
            this.tsmiTemperatureCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbTCColor = new System.Windows.Forms.ToolStripComboBox();
            this.tscbTCLineType = new System.Windows.Forms.ToolStripComboBox();
            this.tstbTCThickness = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSaveChartAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowDate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowTimeGrig = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelDiagramm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotDiagramSecondaryAxisY1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView3)).BeginInit();
            this.contextMenuView.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelDiagramm
            // 
            this.tableLayoutPanelDiagramm.AllowDrop = true;
            this.tableLayoutPanelDiagramm.ColumnCount = 4;
            this.tableLayoutPanelDiagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelDiagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanelDiagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDiagramm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanelDiagramm.Controls.Add(this.rangeControlTemperature, 3, 0);
            this.tableLayoutPanelDiagramm.Controls.Add(this.rangeControlValues, 2, 1);
            this.tableLayoutPanelDiagramm.Controls.Add(this.rangeControlPressure, 1, 0);
            this.tableLayoutPanelDiagramm.Controls.Add(this.chartControlView, 2, 0);
            this.tableLayoutPanelDiagramm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDiagramm.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelDiagramm.Name = "tableLayoutPanelDiagramm";
            this.tableLayoutPanelDiagramm.RowCount = 2;
            this.tableLayoutPanelDiagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85.88235F));
            this.tableLayoutPanelDiagramm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.11765F));
            this.tableLayoutPanelDiagramm.Size = new System.Drawing.Size(901, 508);
            this.tableLayoutPanelDiagramm.TabIndex = 1;
            this.tableLayoutPanelDiagramm.DragDrop += new System.Windows.Forms.DragEventHandler(this.tableLayoutPanelDiagramm_DragDrop);
            this.tableLayoutPanelDiagramm.DragEnter += new System.Windows.Forms.DragEventHandler(this.tableLayoutPanelDiagramm_DragEnter);
            this.tableLayoutPanelDiagramm.DragLeave += new System.EventHandler(this.tableLayoutPanelDiagramm_DragLeave);
            this.tableLayoutPanelDiagramm.Paint += new System.Windows.Forms.PaintEventHandler(this.TableLayoutPanelDiagrammPaint);
            this.tableLayoutPanelDiagramm.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.tableLayoutPanelDiagramm_QueryContinueDrag);
            // 
            // rangeControlTemperature
            // 
            this.rangeControlTemperature.Client = this.numericRangeControlClientTemperature;
            this.rangeControlTemperature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rangeControlTemperature.Location = new System.Drawing.Point(855, 3);
            this.rangeControlTemperature.Name = "rangeControlTemperature";
            this.rangeControlTemperature.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.rangeControlTemperature.Size = new System.Drawing.Size(43, 430);
            this.rangeControlTemperature.TabIndex = 3;
            this.rangeControlTemperature.Text = "rangeControl1";
            this.rangeControlTemperature.RangeChanged += new DevExpress.XtraEditors.RangeChangedEventHandler(this.RangeControlTemperatureRangeChanged);
            this.rangeControlTemperature.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rangeControlTemperatureMouseDown);
            // 
            // numericRangeControlClientTemperature
            // 
            this.numericRangeControlClientTemperature.RangeControl = null;
            // 
            // rangeControlValues
            // 
            this.rangeControlValues.Client = null;
            this.rangeControlValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rangeControlValues.Location = new System.Drawing.Point(53, 439);
            this.rangeControlValues.Name = "rangeControlValues";
            this.rangeControlValues.Size = new System.Drawing.Size(796, 66);
            this.rangeControlValues.TabIndex = 0;
            this.rangeControlValues.Text = "rangeControl1";
            this.rangeControlValues.RangeChanged += new DevExpress.XtraEditors.RangeChangedEventHandler(this.rangeControlValues_RangeChanged);
            this.rangeControlValues.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rangeControlValues_MouseDown);
            this.rangeControlValues.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rangeControlValues_MouseUp);
            // 
            // numericRangeControlClientPressure
            // 
            this.numericRangeControlClientPressure.RangeControl = null;
            // 
            // rangeControlPressure
            // 
            this.rangeControlPressure.Client = this.numericRangeControlClientPressure;
            this.rangeControlPressure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rangeControlPressure.Location = new System.Drawing.Point(8, 3);
            this.rangeControlPressure.Name = "rangeControlPressure";
            this.rangeControlPressure.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.rangeControlPressure.Size = new System.Drawing.Size(39, 430);
            this.rangeControlPressure.TabIndex = 1;
            this.rangeControlPressure.Text = "rangeControl1";
            this.rangeControlPressure.RangeChanged += new DevExpress.XtraEditors.RangeChangedEventHandler(this.RangeControlPressureRangeChanged);
            this.rangeControlPressure.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rangeControlPressureMouseDown);
            // 
            // chartControlView
            // 
            swiftPlotDiagram1.AxisX.WholeRange.AutoSideMargins = true;
            swiftPlotDiagram1.AxisX.VisualRange.AutoSideMargins = true;
            swiftPlotDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            swiftPlotDiagram1.AxisY.WholeRange.AutoSideMargins = true;
            swiftPlotDiagram1.AxisY.VisualRange.AutoSideMargins = true;
            swiftPlotDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            swiftPlotDiagram1.EnableAxisXScrolling = true;
            swiftPlotDiagram1.EnableAxisXZooming = true;
            swiftPlotDiagram1.EnableAxisYScrolling = true;
            swiftPlotDiagramSecondaryAxisY1.AxisID = 0;
            swiftPlotDiagramSecondaryAxisY1.Name = "Secondary AxisY 1";
            swiftPlotDiagramSecondaryAxisY1.WholeRange.AutoSideMargins = true;
            swiftPlotDiagramSecondaryAxisY1.VisualRange.AutoSideMargins = true;
            swiftPlotDiagramSecondaryAxisY1.VisibleInPanesSerializable = "-1";
            swiftPlotDiagram1.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SwiftPlotDiagramSecondaryAxisY[] {
            swiftPlotDiagramSecondaryAxisY1});
            this.chartControlView.Diagram = swiftPlotDiagram1;
            this.chartControlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlView.Legend.Visible = false;
            this.chartControlView.Location = new System.Drawing.Point(53, 3);
            this.chartControlView.Name = "chartControlView";
            this.chartControlView.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
            this.chartControlView.PaletteName = "DAQ";
            this.chartControlView.PaletteRepository.Add("DAQ", new DevExpress.XtraCharts.Palette("DAQ", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Blue, System.Drawing.Color.Blue),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Red, System.Drawing.Color.Red)}));
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            series1.Name = "Series 1";
            series1.View = swiftPlotSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            series2.Name = "Series 2";
            series2.View = swiftPlotSeriesView2;
            this.chartControlView.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
                series1,
                series2};
            this.chartControlView.SeriesTemplate.View = swiftPlotSeriesView3;
            this.chartControlView.Size = new System.Drawing.Size(796, 430);
            this.chartControlView.TabIndex = 2;
            this.chartControlView.Scroll += new DevExpress.XtraCharts.ChartScrollEventHandler(this.chartControlViewScroll);
            this.chartControlView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChartControlViewMouseDown);
            // 
            // contextMenuView
            // 
            this.contextMenuView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiPressureCurve,
                this.tsmiTemperatureCurve,
                this.toolStripSeparator1,
                this.tsmiSaveChartAs,
                this.toolStripSeparator2,
                this.tsmiShowDate,
                this.tsmiShowTimeGrig});
            this.contextMenuView.Name = "contextMenuView";
            this.contextMenuView.Size = new System.Drawing.Size(154, 126);
            this.contextMenuView.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuViewOpening);
            // 
            // tsmiPressureCurve
            // 
            this.tsmiPressureCurve.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tscbPCColor,
                this.tscbPCLineStyle,
                this.tstbPCThickness});
            this.tsmiPressureCurve.Name = "tsmiPressureCurve";
            this.tsmiPressureCurve.Size = new System.Drawing.Size(153, 22);
            this.tsmiPressureCurve.Text = "Pressure...";
            this.tsmiPressureCurve.DropDownOpening += new System.EventHandler(this.TsmiPressureCurveDropDownOpening);
            // 
            // tscbPCColor
            // 
            this.tscbPCColor.Name = "tscbPCColor";
            this.tscbPCColor.Size = new System.Drawing.Size(121, 23);
            this.tscbPCColor.SelectedIndexChanged += new System.EventHandler(this.TscbPCColorSelectedIndexChanged);
            // 
            // tscbPCLineStyle
            // 
            this.tscbPCLineStyle.Name = "tscbPCLineStyle";
            this.tscbPCLineStyle.Size = new System.Drawing.Size(121, 23);
            this.tscbPCLineStyle.SelectedIndexChanged += new System.EventHandler(this.TscbPCLineStyleSelectedIndexChanged);
            // 
            // tstbPCThickness
            // 
            this.tstbPCThickness.Name = "tstbPCThickness";
            this.tstbPCThickness.Size = new System.Drawing.Size(100, 23);
            this.tstbPCThickness.Leave += new System.EventHandler(this.TstbPCThicknessLeave);
            this.tstbPCThickness.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TstbPCThicknessKeyPress);
            // 
            // tsmiTemperatureCurve
            // 
            this.tsmiTemperatureCurve.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tscbTCColor,
                this.tscbTCLineType,
                this.tstbTCThickness});
            this.tsmiTemperatureCurve.Name = "tsmiTemperatureCurve";
            this.tsmiTemperatureCurve.Size = new System.Drawing.Size(153, 22);
            this.tsmiTemperatureCurve.Text = "Temperature...";
            this.tsmiTemperatureCurve.DropDownOpening += new System.EventHandler(this.TsmiTemperatureCurveDropDownOpening);
            // 
            // tscbTCColor
            // 
            this.tscbTCColor.Name = "tscbTCColor";
            this.tscbTCColor.Size = new System.Drawing.Size(121, 23);
            this.tscbTCColor.SelectedIndexChanged += new System.EventHandler(this.TscbTCColorSelectedIndexChanged);
            // 
            // tscbTCLineType
            // 
            this.tscbTCLineType.Name = "tscbTCLineType";
            this.tscbTCLineType.Size = new System.Drawing.Size(121, 23);
            this.tscbTCLineType.Text = "dashdot";
            this.tscbTCLineType.SelectedIndexChanged += new System.EventHandler(this.TscbTCLineTypeSelectedIndexChanged);
            this.tscbTCLineType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TscbTCLineTypeKeyPress);
            // 
            // tstbTCThickness
            // 
            this.tstbTCThickness.Name = "tstbTCThickness";
            this.tstbTCThickness.Size = new System.Drawing.Size(100, 23);
            this.tstbTCThickness.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TstbTCThicknessKeyPress);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // tsmiSaveChartAs
            // 
            this.tsmiSaveChartAs.Name = "tsmiSaveChartAs";
            this.tsmiSaveChartAs.Size = new System.Drawing.Size(153, 22);
            this.tsmiSaveChartAs.Text = "save as";
            this.tsmiSaveChartAs.Click += new System.EventHandler(this.TsmiSaveChartAsClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // tsmiShowDate
            // 
            this.tsmiShowDate.Checked = true;
            this.tsmiShowDate.CheckOnClick = true;
            this.tsmiShowDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiShowDate.Name = "tsmiShowDate";
            this.tsmiShowDate.Size = new System.Drawing.Size(153, 22);
            this.tsmiShowDate.Text = "show date";
            this.tsmiShowDate.CheckStateChanged += new System.EventHandler(this.tsmiShowDate_CheckStateChanged);
            // 
            // tsmiShowTimeGrig
            // 
            this.tsmiShowTimeGrig.CheckOnClick = true;
            this.tsmiShowTimeGrig.Name = "tsmiShowTimeGrig";
            this.tsmiShowTimeGrig.Size = new System.Drawing.Size(153, 22);
            this.tsmiShowTimeGrig.Text = "show time grid";
            this.tsmiShowTimeGrig.CheckStateChanged += new System.EventHandler(this.tsmiShowTimeGrig_CheckStateChanged);
            // 
            // UCChartView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelDiagramm);
            this.Name = "UCChartView";
            this.Size = new System.Drawing.Size(901, 508);
            this.tableLayoutPanelDiagramm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(swiftPlotDiagramSecondaryAxisY1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlView)).EndInit();
            this.contextMenuView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDiagramm;
        private DevExpress.XtraEditors.RangeControl rangeControlValues;
        internal DevExpress.XtraCharts.ChartControl chartControlView;
        internal System.Windows.Forms.ContextMenuStrip contextMenuView;
        private System.Windows.Forms.ToolStripMenuItem tsmiPressureCurve;
        private System.Windows.Forms.ToolStripMenuItem tsmiTemperatureCurve;
        private System.Windows.Forms.ToolStripTextBox tstbPCThickness;
        private System.Windows.Forms.ToolStripTextBox tstbTCThickness;
        private System.Windows.Forms.ToolStripComboBox tscbTCLineType;
        private System.Windows.Forms.ToolStripComboBox tscbPCLineStyle;
        private System.Windows.Forms.ToolStripComboBox tscbTCColor;
        private System.Windows.Forms.ToolStripComboBox tscbPCColor;
        private DevExpress.XtraEditors.RangeControl rangeControlPressure;
        private DevExpress.XtraEditors.NumericRangeControlClient numericRangeControlClientPressure;
        private DevExpress.XtraEditors.RangeControl rangeControlTemperature;
        private DevExpress.XtraEditors.NumericRangeControlClient numericRangeControlClientTemperature;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveChartAs;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowDate;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowTimeGrig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
