/*
 * Hosts the user interface for one pressure data logger in a single WinForms user control. It has
 * a connection and module-info page, a table page, a chart page and a settings and calibration
 * page, all stacked in one flow panel and switched by the public Show* methods. The constructor
 * builds the designer layout, restores saved settings, fetches dm01 and the communication device
 * from ClassDeviceManager.Default and adds child controls for device storage, local storage,
 * chart, menu settings and calibration. Opening a port reads module info and device settings into
 * the info boxes, and dm01's events then set the button states and detach or reattach the chart
 * around each communication. When an entry is loaded, its metadata is written into
 * LoadedData.ViewOptions and bound two-way to text boxes and check boxes, which also feed the PDF
 * export of the grid. The grid's timestamp format is chosen from the spacing of the first two
 * loaded values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Windows.Forms;

using Beldazo.Datalogger;
using Beldazo.Helpers;
using Beldazo.PressureDevices;

using NLog;

using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Binding = System.Windows.Forms.Binding;
using ControlUpdateMode = System.Windows.Forms.ControlUpdateMode;
using DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using System.IO;
using Beldazo.Forms;
using System.ComponentModel;

namespace BD_DAQ.GUI
{
    /// <summary>
    /// Signature of ResetControlsStateOnCommunication, so that SetControlsOnCommunication can pass
    /// it to Control.Invoke with the communication type as the single element of the argument
    /// array.
    /// </summary>
    public delegate void SetControlsOnCommunicationState(Beldazo.Helpers.CommunicationType spezComm);

    /// <summary>
    /// All four Show* methods set Visible on the same five areas: the values box, the chart box,
    /// the menu settings, the main view table and the calibration panel. The page on screen
    /// therefore depends only on the last Show* call. The areas sit in a top-down flow panel, where
    /// only visible controls take part in the layout.
    /// </summary>
    public class UCDm01 : UserControl
    {
        /// <summary>
        /// Communication device taken from ClassDeviceManager.Default in
        /// InitializeComponentsAtRuntime. dm01.OpenPort receives it, ucDeviceStorage gets it after
        /// a successful open, and both port event handlers read its IsOpened to set the buttons.
        /// </summary>
        private Beldazo.Helpers.ICommunicationDevice device;
        /// <summary>
        /// Device model behind many handlers. Its events drive the button states and the chart, its
        /// ModuleInfo and DeviceSettings fill the info boxes, and its LoadedEntry and LoadedData
        /// hold the entry being shown. It is assigned in InitializeComponentsAtRuntime and again in
        /// the constructor right after that call.
        /// </summary>
        private Beldazo.PressureDevices.ClassDm01 dm01;
        private UCMenuSettings ucMenuSettings;
        private UCDeviceStorage ucDeviceStorage;
        private UCLocalStorage ucLocalStorage;
        private UCChartView ucChartView;
        private UCCalibration ucCalibration;
        /// <summary>
        /// Grid taken from the drag data in tableLayoutPanelValues_DragEnter and kept so that
        /// tableLayoutPanelValues_DragLeave can dock it again; it is not cleared when the drag
        /// ends.
        /// </summary>
        private DevExpress.XtraGrid.GridControl tmp;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxModuleInfo;
        private System.Windows.Forms.TextBox textBoxProductionDate;
        private System.Windows.Forms.Label labelProductionDate;
        private System.Windows.Forms.TextBox textBoxValuesCount;
        private System.Windows.Forms.Label labelLoggerValuesCount;
        private System.Windows.Forms.TextBox textBoxTemperatureRange;
        private System.Windows.Forms.Label labelTemperatureRange;
        private System.Windows.Forms.TextBox textBoxPressureKind;
        private System.Windows.Forms.Label labelPressureKind;
        private System.Windows.Forms.TextBox textBoxPressureRange;
        private System.Windows.Forms.Label labelPressureRange;
        private System.Windows.Forms.TextBox textBoxModuleSerial;
        private System.Windows.Forms.Label labelModuleSerial;
        private System.Windows.Forms.TextBox textBoxLoggerSerial;
        private System.Windows.Forms.Label labelLoggerSerial;
        private System.Windows.Forms.TextBox textBoxFirmwareVersion;
        private System.Windows.Forms.Label labelFirmwareVersion;
        internal System.Windows.Forms.GroupBox groupBoxComport;
        private System.Windows.Forms.Button buttonOpenPort;
        private System.Windows.Forms.CheckBox checkBoxSynchronize;
        private System.Windows.Forms.Label labelSynchronize;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.Label labelPortBaudrate;
        private System.Windows.Forms.ComboBox comboBoxPortName;
        private System.Windows.Forms.Label labelPortName;
        private System.Windows.Forms.GroupBox groupBoxMenuSettings;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.GroupBox groupBoxDataloggerValues;
        private System.Windows.Forms.GroupBox groupBoxDataloggerView;
        private System.Windows.Forms.GroupBox groupBoxEntriesDevice;
        internal System.Windows.Forms.GroupBox groupBoxEntriesPC;
        private System.Windows.Forms.Label labelSynchTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMainView;
        private System.Windows.Forms.Panel panelMainSettings;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private System.Windows.Forms.BindingSource bindingSourceLoadedValues;
        private System.Windows.Forms.Button buttonClosePort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelModuleInfo;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelExceptionText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelValues;
        private System.Windows.Forms.GroupBox groupBoxExtraInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.TextBox textBoxTestDate;
        private System.Windows.Forms.Label labelTestDate;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.Label labelTestPoint;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Label labelRangeCaption;
        private System.Windows.Forms.TextBox textBoxTestPoint;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.TextBox textBoxRangeCaption;
        private System.Windows.Forms.RichTextBox richTextBoxComment;
        private DevExpress.XtraGrid.GridControl gridControlLoadedValues;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLoadedValues;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTimestamp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnScaledPressure;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnScaledTemperature;
        private System.Windows.Forms.Panel panelCalibration;
        private System.Windows.Forms.PictureBox pictureBoxShowInHeader;
        private System.Windows.Forms.PictureBox pictureBoxShowInAnnotation;
        private System.Windows.Forms.CheckBox checkBoxShowDateInAnnotation;
        private System.Windows.Forms.CheckBox checkBoxShowDateInHeader;
        private System.Windows.Forms.CheckBox checkBoxShowRangeInAnnotation;
        private System.Windows.Forms.CheckBox checkBoxShowRangeInHeader;
        private System.Windows.Forms.CheckBox checkBoxShowUserNameInAnnotation;
        private System.Windows.Forms.CheckBox checkBoxShowUserNameInHeader;
        private System.Windows.Forms.CheckBox checkBoxShowTestPointInAnnotation;
        private System.Windows.Forms.CheckBox checkBoxShowTestPointInHeader;
        private System.Windows.Forms.CheckBox checkBoxShowCommentInAnnotation;
        private System.Windows.Forms.CheckBox checkBoxShowCommentInHeader;
        private System.Windows.Forms.CheckBox checkBoxShowInChart;
        private System.Windows.Forms.Button buttonExportGridAsPdf;
        private System.Windows.Forms.ContextMenuStrip cmsExtraOptionProps;
        private System.Windows.Forms.ToolStripMenuItem cmsiFont;
        private System.Windows.Forms.ToolStripMenuItem cmsiColor;
        private System.Windows.Forms.CheckBox checkBoxVertLayout;
        private System.Windows.Forms.TextBox textBoxBaudRate;

        /// <summary>
        /// Shows the connection page and hides the other four areas. It needs Parent to be a Form,
        /// because the cast result is used without a check. The size handler is removed before it
        /// is added, so repeated calls leave exactly one subscription from this method.
        /// ucDeviceStorage and ucLocalStorage must already exist, which the constructor ensures
        /// outside design mode.
        /// </summary>
        public void ShowMainView(bool spezWithLocalStorage)
        {
            groupBoxDataloggerValues.Visible = false;
            groupBoxDataloggerView.Visible = false;
            groupBoxMenuSettings.Visible = false;
            panelCalibration.Visible = false;

            // Overwrites the baud rate restored from settings in InitializeComponentsAtRuntime.
            // The box is read-only, so once the main view has been shown, ButtonOpenPortClick
            // parses this default.
            textBoxBaudRate.Text = dm01.DEFAULT_BAUDRATE.ToString();

            tableLayoutPanelMainView.Visible = true;
            clLog.Debug("groupBoxEntriesDevice size {0}x{1}", groupBoxEntriesDevice.Width, groupBoxEntriesDevice.Height);
            clLog.Debug("groupBoxEntriesPC size {0}x{1}", groupBoxEntriesPC.Width, groupBoxEntriesPC.Height);

            (Parent as Form).SizeChanged -= new EventHandler(OnParentSizeChanged);
            (Parent as Form).SizeChanged += new EventHandler(OnParentSizeChanged);

            // With local storage, the PC entries box and the device storage's download button are
            // shown and the local list is put into its main view. Without it, both are hidden and
            // ucLocalStorage is left untouched.
            if (spezWithLocalStorage)
            {
                groupBoxEntriesPC.Visible = true;
                ucDeviceStorage.buttonDownload.Visible = true;

                ucLocalStorage.ShowMainView();
            }
            else
            {
                groupBoxEntriesPC.Visible = false;
                ucDeviceStorage.buttonDownload.Visible = false;
            }

            // The saved language index may lie outside the combo box's two items (0 english, 1
            // german). Setting SelectedIndex then throws, which is only logged and leaves the
            // current selection in place.
            try
            {
                comboBoxLanguage.SelectedIndex = BD_DAQ.Properties.Settings.Default.GUILanguage;
            }
            catch (Exception ex)
            {
                this.clLog.Debug(ex);
            }

            // Runs even when the combo box rejected the index, so message texts follow the saved
            // setting whatever the combo box shows.
            ErrorMessageGenerator.Language = BD_DAQ.Properties.Settings.Default.GUILanguage;
        }

        /// <summary>
        /// Shows only the chart page. Under MainForm, the chart box takes the form's client size
        /// less 6 pixels in width and 50 in height, e.g. 1000x700 gives 994x650. Under any other
        /// parent it keeps its current size.
        /// </summary>
        public void ShowDiagrammView()
        {
            groupBoxDataloggerValues.Visible = false;
            groupBoxDataloggerView.Visible = true;
            if (this.Parent is MainForm)
            {
                groupBoxDataloggerView.Width = (this.Parent as MainForm).ClientSize.Width - 6;
                groupBoxDataloggerView.Height = (this.Parent as MainForm).ClientSize.Height - 50;
            }
            groupBoxMenuSettings.Visible = false;
            tableLayoutPanelMainView.Visible = false;
            panelCalibration.Visible = false;
        }

        /// <summary>
        /// Shows only the table page, sized from MainForm's client area in the same way as
        /// ShowDiagrammView (width minus 6, height minus 50).
        /// </summary>
        public void ShowTableView()
        {
            groupBoxDataloggerValues.Visible = true;
            if (this.Parent is MainForm)
            {
                groupBoxDataloggerValues.Width = (this.Parent as MainForm).ClientSize.Width - 6;
                groupBoxDataloggerValues.Height = (this.Parent as MainForm).ClientSize.Height - 50;
            }
            groupBoxDataloggerView.Visible = false;
            groupBoxMenuSettings.Visible = false;
            panelCalibration.Visible = false;
            tableLayoutPanelMainView.Visible = false;
        }

        /// <summary>
        /// Handler for dm01.OnLocalStorageEntryLoaded, subscribed in InitializeComponentsAtRuntime.
        /// It writes the entry's metadata into LoadedData.ViewOptions, titles both data boxes and
        /// makes sure the controls are bound to those options. It then enables the option check
        /// boxes and the PDF export.
        /// </summary>
        private void LoadedEntry_EntryValuesLoaded(object sender, System.EventArgs e)
        {
            // Without an entry nothing is touched, so the controls keep the previous entry's
            // values and their enabled state.
            if (dm01.LoadedEntry == null)
            {
                return;
            }
            // Comment and user name are reset to empty on each load, so text typed for a previous
            // entry is not carried over. The other options are taken from the entry.
            dm01.LoadedData.ViewOptions[OptionTarget.Comment].Value = string.Empty;
            dm01.LoadedData.ViewOptions[OptionTarget.Range].Value = dm01.LoadedEntry.PressureRangeFormated;
            // One date when start and end fall on the same day, otherwise a span. Values from the
            // 3rd to the 5th of a month give both short dates joined by '..', while values all on
            // the 3rd give that date alone. Only the date parts are compared, so the times of day
            // don't matter.
            dm01.LoadedData.ViewOptions[OptionTarget.TestDate].Value = (dm01.LoadedEntry.StartValue.TimeStamp.Date.Equals(dm01.LoadedEntry.EndValue.TimeStamp.Date) ? string.Format("{0:d}", dm01.LoadedEntry.StartValue.TimeStamp.Date) : string.Format("{0:d}..{1:d}", dm01.LoadedEntry.StartValue.TimeStamp.Date, dm01.LoadedEntry.EndValue.TimeStamp.Date));
            // LoadedEntry has to be a DataloggerLeakageTableEntry here. For any other type the
            // as-cast yields null and reading LeakageTag throws.
            dm01.LoadedData.ViewOptions[OptionTarget.TestPoint].Value = (dm01.LoadedEntry as DataloggerLeakageTableEntry).LeakageTag;
            dm01.LoadedData.ViewOptions[OptionTarget.UserName].Value = string.Empty;
            dm01.LoadedData.ViewOptions[OptionTarget.SerialNumber].Value = dm01.LoadedEntry.SerialNumberModul.ToString();

            // Both page titles show the localized module serial caption followed by the entry's
            // module serial number.
            groupBoxDataloggerValues.Text = $"{ErrorMessageGenerator.Instance.SerialNumberModule}: {dm01.LoadedEntry.SerialNumberModul}";
            groupBoxDataloggerView.Text = $"{ErrorMessageGenerator.Instance.SerialNumberModule}: {dm01.LoadedEntry.SerialNumberModul}";

            // Runs after the options are filled, so that new bindings pick up these values when
            // they are created; existing text bindings read them again, since a simple binding
            // under Mono does not follow the options' PropertyChanged.
            CreateBindings();
            foreach (Control ctrl in new Control[] { textBoxUserName, textBoxTestDate, textBoxTestPoint, textBoxRangeCaption, richTextBoxComment })
            {
                ctrl.DataBindings["Text"]?.ReadValue();
            }

            // The designer creates these controls disabled, and they become usable only after an
            // entry has been loaded. This is what lets buttonExportGridAsPdf_Click read
            // LoadedEntry without a null check.
            checkBoxShowInChart.Enabled = true;
            checkBoxShowCommentInAnnotation.Enabled = true;
            checkBoxShowCommentInHeader.Enabled = true;
            checkBoxShowDateInAnnotation.Enabled = true;
            checkBoxShowDateInHeader.Enabled = true;
            checkBoxShowRangeInAnnotation.Enabled = true;
            checkBoxShowRangeInHeader.Enabled = true;
            checkBoxShowTestPointInAnnotation.Enabled = true;
            checkBoxShowTestPointInHeader.Enabled = true;
            checkBoxShowUserNameInAnnotation.Enabled = true;
            checkBoxShowUserNameInHeader.Enabled = true;
            checkBoxVertLayout.Enabled = true;
            buttonExportGridAsPdf.Enabled = true;
        }

        /// <summary>
        /// Creates the two-way bindings between the extra-info controls and LoadedData's options,
        /// once per control lifetime. The whole set is added in one pass, so any binding on
        /// textBoxRangeCaption is taken to mean the set already exists. The bindings point at the
        /// option objects present at that first call.
        /// </summary>
        private void CreateBindings()
        {
            if (this.textBoxRangeCaption.DataBindings.Count == 0)
            {
                try
                {
                    dm01.LoadedData.PropertyChanged += LoadedData_PropertyChanged;
                    // Each text box binds Text to an option's Value, and each check box pair binds
                    // Checked to that option's ShowInAnnotation and ShowInHeader. With both update
                    // modes on OnPropertyChanged, typing or clicking writes into the option at
                    // once, and a change the option reports updates the control.
                    Binding bnd = new Binding("Text", dm01.LoadedData.ViewOptions[OptionTarget.UserName], "Value");
                    bnd.DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = System.Windows.Forms.ControlUpdateMode.OnPropertyChanged;

                    textBoxUserName.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData.ViewOptions[OptionTarget.UserName], "ShowInAnnotation");
                    bnd.DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = System.Windows.Forms.ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowUserNameInAnnotation.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData.ViewOptions[OptionTarget.UserName], "ShowInHeader");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowUserNameInHeader.DataBindings.Add(bnd);

                    bnd = new Binding("Text", dm01.LoadedData.ViewOptions[OptionTarget.TestDate], "Value");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    textBoxTestDate.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData.ViewOptions[OptionTarget.TestDate], "ShowInAnnotation");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowDateInAnnotation.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData.ViewOptions[OptionTarget.TestDate], "ShowInHeader");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowDateInHeader.DataBindings.Add(bnd);

                    bnd = new Binding("Text", dm01.LoadedData.ViewOptions[OptionTarget.TestPoint], "Value");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    textBoxTestPoint.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData.ViewOptions[OptionTarget.TestPoint], "ShowInAnnotation");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowTestPointInAnnotation.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData.ViewOptions[OptionTarget.TestPoint], "ShowInHeader");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowTestPointInHeader.DataBindings.Add(bnd);

                    bnd = new Binding("Text", dm01.LoadedData.ViewOptions[OptionTarget.Range], "Value");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    textBoxRangeCaption.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData.ViewOptions[OptionTarget.Range], "ShowInAnnotation");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowRangeInAnnotation.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData.ViewOptions[OptionTarget.Range], "ShowInHeader");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowRangeInHeader.DataBindings.Add(bnd);

                    // This binding keeps the default update modes. Text typed into the comment box
                    // therefore reaches the option when the box validates, usually on leaving it,
                    // and not on each keystroke.
                    bnd = new Binding("Text", dm01.LoadedData.ViewOptions[OptionTarget.Comment], "Value");

                    richTextBoxComment.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData.ViewOptions[OptionTarget.Comment], "ShowInAnnotation");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowCommentInAnnotation.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData.ViewOptions[OptionTarget.Comment], "ShowInHeader");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowCommentInHeader.DataBindings.Add(bnd);

                    // These two bind to LoadedData itself: ShowExtraOptions, which TranslateView
                    // also toggles, and UseListLayout for the list-layout check box.
                    bnd = new Binding("Checked", dm01.LoadedData, "ShowExtraOptions");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxShowInChart.DataBindings.Add(bnd);

                    bnd = new Binding("Checked", dm01.LoadedData, "UseListLayout");
                    bnd.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    bnd.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

                    checkBoxVertLayout.DataBindings.Add(bnd);
                }
                catch (Exception ex)
                {
                    // Failures are only logged; bindings added before the failing one stay in
                    // place.
                    clLog.Debug("Error while binding of ExtraOptions properties to controls: [{0}] {1}", ex.GetType().Name, ex.Message);
                }
            }
        }

        private void LoadedData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Shows menu settings and calibration together and hides the rest. Under MainForm, the
        /// calibration panel's height becomes the client height less 50.
        /// </summary>
        public void ShowSettingsView()
        {
            groupBoxDataloggerValues.Visible = false;
            groupBoxDataloggerView.Visible = false;
            groupBoxMenuSettings.Visible = true;
            panelCalibration.Visible = true;
            if (this.Parent is MainForm)
            {
                panelCalibration.Height = (this.Parent as MainForm).ClientSize.Height - 50;
            }
            tableLayoutPanelMainView.Visible = false;
        }

        /// <summary>
        /// Handler for the parent form's SizeChanged, attached in ShowMainView. It resizes every
        /// area, visible or not, from this control's client size: width less 6, and height less the
        /// status strip and 4 pixels. For example, 1000x700 with a 22-pixel strip gives 994x674.
        /// The grid then gets the values box's client height less the extra-info box and 24 pixels.
        /// </summary>
        private void OnParentSizeChanged(object sender, System.EventArgs e)
        {
            clLog.Debug("UCDm01 size: {0}x{1}", this.ClientRectangle.Width, this.ClientRectangle.Height);
            clLog.Debug("UCDm01 parent size: {0}x{1}", this.Parent.ClientRectangle.Width, this.Parent.ClientRectangle.Height);

            // The flow panel loses only the status strip's height, not the extra 4 pixels used for
            // the areas inside it.
            flowLayoutPanel.Height = this.ClientSize.Height - statusStripMain.Height;

            tableLayoutPanelMainView.Width = this.ClientSize.Width - 6;
            tableLayoutPanelMainView.Height = this.ClientSize.Height - statusStripMain.Height - 4;

            groupBoxDataloggerValues.Width = this.ClientSize.Width - 6;
            groupBoxDataloggerValues.Height = this.ClientSize.Height - statusStripMain.Height - 4;
            groupBoxDataloggerValues.Invalidate();

            groupBoxDataloggerView.Width = this.ClientSize.Width - 6;
            groupBoxDataloggerView.Height = this.ClientSize.Height - statusStripMain.Height - 4;
            groupBoxDataloggerView.Invalidate();

            groupBoxMenuSettings.Height = this.ClientSize.Height - statusStripMain.Height - 4;
            groupBoxMenuSettings.Invalidate();
            panelCalibration.Height = this.ClientSize.Height - statusStripMain.Height - 4;
            panelCalibration.Invalidate();

            // GridControl
            gridControlLoadedValues.Height = groupBoxDataloggerValues.ClientRectangle.Height - groupBoxExtraInfo.Height - (2 * 10) - 4;
            gridControlLoadedValues.Invalidate();
        }

        /// <summary>
        /// Updates the titles, test date and range text from an entry loaded from local storage and
        /// points the chart at bindingSourceLoadedValues. A null entry only clears the chart and
        /// leaves the texts as they were.
        /// </summary>
        private void locStorageOnDataLoaded(object sender, EntryLoadedEventArgs e)
        {
            if (e.Entry == null)
            {
                ucChartView.UpdateView(null);
                return;
            }
            groupBoxDataloggerValues.Text = string.Format("{0}: {1}", ErrorMessageGenerator.Instance.SerialNumberModule, e.Entry.SerialNumberModul);
            groupBoxDataloggerView.Text = string.Format("{0}: {1}", ErrorMessageGenerator.Instance.SerialNumberModule, e.Entry.SerialNumberModul);
            // Always writes the span form 'start..end', even when both dates fall on the same day,
            // unlike the single-date form chosen in LoadedEntry_EntryValuesLoaded.
            textBoxTestDate.Text = string.Format("{0:d}..{1:d}", e.Entry.StartValue.TimeStamp.Date, e.Entry.EndValue.TimeStamp.Date);
            textBoxRangeCaption.Text = e.Entry.PressureRangeFormated;
            ucChartView.UpdateView(bindingSourceLoadedValues);
        }

        /// <summary>
        /// Chooses the timestamp column's format from the spacing of the first two loaded values,
        /// set by GridViewLoadedValuesDataSourceChanged, so every row uses one format that fits the
        /// sampling interval. Only cells of the TimeStamp field change the format; other columns
        /// keep their designer formats.
        /// </summary>
        private void gridViewLoadedValuesCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The deltas start at negative infinity, which IsInfinity also matches. The designer's
            // short-time format therefore stays until at least two values have been seen.
            if (double.IsInfinity(msDelta))
            {
                return;
            }
            if (e.Column.FieldName.Equals("TimeStamp"))
            {
                string formatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                // Sub-second spacing adds milliseconds to the long time pattern, e.g. 250 ms
                // spacing turns 'HH:mm:ss' into 'HH:mm:ss.fff'. Patterns without ':ss' are left
                // unchanged by Replace.
                if (msDelta.CompareTo(1000) < 0)
                {
                    formatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern.Replace(":ss", ":ss.fff");
                }
                else if (sDelta > 59)
                {
                    // For spacing over a minute, up to an hour (e.g. 120 s) uses the short time
                    // pattern. Above 3599 s the date is added: with long time up to 1439 minutes
                    // (e.g. 2 h = 120 min), and with short time from a full day (1440 min) on.
                    if (sDelta > 3599)
                    {
                        if (mDelta > 1439)
                        {
                            formatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                        }
                        else
                        {
                            formatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                        }
                    }
                    else
                    {
                        formatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                    }
                }
                else
                {
                    // Spacing from one second up to 59 s, e.g. 10 s, keeps the long time pattern.
                    formatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                }

                // Escapes every colon so the custom format string writes a literal ':' and does
                // not treat it as the time-separator placeholder.
                formatString = formatString.Replace(":", "\\:");
                // The format belongs to the column, so setting it while drawing one cell applies
                // it to all rows of that column.
                e.Column.DisplayFormat.FormatString = formatString;
            }
        }

        /// <summary>
        /// Spacing between the first two loaded values in minutes, seconds and milliseconds, all
        /// from the same TimeSpan. Negative infinity means nothing has been measured yet.
        /// </summary>
        private double mDelta = double.NegativeInfinity;
        private double sDelta = double.NegativeInfinity;
        private double msDelta = double.NegativeInfinity;
        private Logger clLog = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Builds the designer layout. Outside design mode it then restores settings and fetches
        /// dm01 and the device through InitializeComponentsAtRuntime, subscribes to dm01's port,
        /// communication and settings events, and finally adds the child controls that ShowMainView
        /// and the chart handlers use.
        /// </summary>
        public UCDm01()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                InitializeComponentsAtRuntime();
                this.dm01 = (Beldazo.PressureDevices.ClassDl01)Beldazo.PressureDevices.ClassDeviceManager.Default.GetService(typeof(Beldazo.PressureDevices.ClassDl01));

                // The port opened and closed handlers read device.IsOpened, so device has to be
                // set, which InitializeComponentsAtRuntime has done by this point.
                dm01.OnPortOpened += new EventHandler(SetControlsOnPortOpened);
                dm01.OnPortClosed += new EventHandler(ResetControlsOnPortClosed);
                dm01.OnCommunication += new CommunicationEventHandler(SetControlsOnCommunication);
                dm01.OnDeviceSettingsRead += new EventHandler(SetControlsOnDeviceSettingsRead);
                clLog.Debug("Event handlers added");

                // Each child control is docked to fill its container, with layout suspended around
                // the add so that each container lays out once.
                groupBoxMenuSettings.SuspendLayout();
                ucMenuSettings = new UCMenuSettings();
                groupBoxMenuSettings.Controls.Add(ucMenuSettings);
                ucMenuSettings.Dock = System.Windows.Forms.DockStyle.Fill;
                groupBoxMenuSettings.ResumeLayout();
                groupBoxEntriesDevice.SuspendLayout();
                ucDeviceStorage = new UCDeviceStorage();
                groupBoxEntriesDevice.Controls.Add(ucDeviceStorage);
                ucDeviceStorage.Dock = System.Windows.Forms.DockStyle.Fill;
                groupBoxEntriesDevice.ResumeLayout();
                groupBoxEntriesPC.SuspendLayout();
                ucLocalStorage = new UCLocalStorage();
                groupBoxEntriesPC.Controls.Add(ucLocalStorage);
                ucLocalStorage.Dock = System.Windows.Forms.DockStyle.Fill;
                groupBoxEntriesPC.ResumeLayout();
                groupBoxDataloggerView.SuspendLayout();
                ucChartView = new UCChartView();
                // Placed at cell 0,0, spanning all 3 columns and 6 rows of the chart table, so the
                // chart covers the whole table.
                tableLayoutPanelView.Controls.Add(ucChartView, 0, 0);
                tableLayoutPanelView.SetColumnSpan(ucChartView, 3);
                tableLayoutPanelView.SetRowSpan(ucChartView, 6);
                ucChartView.Dock = System.Windows.Forms.DockStyle.Fill;
                groupBoxDataloggerView.ResumeLayout();

                panelCalibration.SuspendLayout();
                ucCalibration = new UCCalibration();
                panelCalibration.Controls.Add(ucCalibration);
                ucCalibration.Dock = System.Windows.Forms.DockStyle.Fill;
                panelCalibration.ResumeLayout();
            }
        }

        /// <summary>
        /// Called when communication has stopped. If the loaded entry is marked loaded, the chart
        /// is refreshed from bindingSourceLoadedValues as it stands; otherwise the binding source
        /// is emptied and the chart cleared. Without a loaded entry nothing changes, so the chart
        /// stays detached after UpdateBeforeCommunication.
        /// </summary>
        private void UpdateAfterCommunication()
        {
            if (this.dm01.LoadedEntry == null) return;
            clLog.Debug("Try to update bindingSource for cuChartView");
            if (this.dm01.LoadedEntry.Loaded)
            {
                ucChartView.UpdateView(bindingSourceLoadedValues);
            }
            else
            {
                clLog.Debug("ucChartView will be disconnected from bindingSource");
                this.bindingSourceLoadedValues.DataSource = null;
                ucChartView.UpdateView(null);
            }
        }

        /// <summary>
        /// Called for every communication type other than stopped. It empties the binding source,
        /// which also empties the grid, and clears the chart, so neither shows data during the
        /// communication.
        /// </summary>
        private void UpdateBeforeCommunication()
        {
            clLog.Debug("ucChartView will be disconnected from bindingSource");
            this.bindingSourceLoadedValues.DataSource = null;
            ucChartView.UpdateView(null);
        }

        /// <summary>
        /// Refreshes the recorded-value count and the temperature range when dm01 reports that
        /// settings were read. When called off the UI thread, it re-enters through Invoke, which
        /// runs both updates, and then returns.
        /// </summary>
        private void SetControlsOnDeviceSettingsRead(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new MethodInvoker(() => { this.textBoxValuesCount.Text = this.dm01.DeviceSettings.DataloggerRecordedValues.ToString(); this.textBoxTemperatureRange.Text = !float.IsNaN(this.dm01.ModuleInfo.NominalTemperatureLower) ? string.Format("{0:#0.0}..{1:#0.0} {2}", this.dm01.ModuleInfo.NominalTemperatureLower, this.dm01.ModuleInfo.NominalTemperatureUpper, HartUnit.Units[this.dm01.ModuleInfo.TemperatureUnit]) : Beldazo.Helpers.ErrorMessageGenerator.Instance.RangeNotSet; }));
                return;
            }
            else
            {
                this.textBoxValuesCount.Text = this.dm01.DeviceSettings.DataloggerRecordedValues.ToString();
            }
            // Reached only on the UI-thread path. A NaN lower limit means no range and shows
            // RangeNotSet. Otherwise both limits use one decimal and are followed by the unit name
            // from HartUnit.Units, e.g. -20 and 80 give '-20.0..80.0' plus the unit, with the
            // decimal mark set by the culture.
            this.textBoxTemperatureRange.Text = !float.IsNaN(this.dm01.ModuleInfo.NominalTemperatureLower) ? string.Format("{0:#0.0}..{1:#0.0} {2}", this.dm01.ModuleInfo.NominalTemperatureLower, this.dm01.ModuleInfo.NominalTemperatureUpper, HartUnit.Units[this.dm01.ModuleInfo.TemperatureUnit]) : Beldazo.Helpers.ErrorMessageGenerator.Instance.RangeNotSet;
        }

        /// <summary>
        /// Marshals ResetControlsStateOnCommunication to the UI thread with the event's
        /// communication type; Invoke waits until it has run.
        /// </summary>
        private void SetControlsOnCommunication(object sender, CommunicationEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SetControlsOnCommunicationState(this.ResetControlsStateOnCommunication), new object[] { e.CommType });
            }
            else
            {
                this.ResetControlsStateOnCommunication(e.CommType);
            }
        }

        private void ResetControlsStateOnCommunication(CommunicationType spezComm)
        {
            // Close is enabled only while the port is open (Open disabled) and communication has
            // stopped, so it stays disabled while communication is running.
            if (this.buttonOpenPort.Enabled)
            {
                this.buttonClosePort.Enabled = false;
            }
            else
            {
                this.buttonClosePort.Enabled = spezComm == CommunicationType.CommunicationStoped;
            }
            // A stopped communication reattaches or clears the chart; every other type detaches it
            // first.
            switch (spezComm)
            {
                case CommunicationType.CommunicationStoped:
                    UpdateAfterCommunication();
                    break;

                default:
                    UpdateBeforeCommunication();
                    break;
            }
        }

        /// <summary>
        /// Sets Open and Close from device.IsOpened, which puts the two buttons in opposite states.
        /// </summary>
        private void SetControlsOnPortOpened(object sender, System.EventArgs e)
        {
            this.buttonClosePort.Enabled = this.device.IsOpened;
            this.buttonOpenPort.Enabled = !this.device.IsOpened;
        }

        /// <summary>
        /// Besides setting the buttons, empties all module-info boxes so no values from the closed
        /// device stay on screen.
        /// </summary>
        private void ResetControlsOnPortClosed(object sender, System.EventArgs e)
        {
            this.buttonClosePort.Enabled = this.device.IsOpened;
            this.buttonOpenPort.Enabled = !this.device.IsOpened;
            textBoxFirmwareVersion.Text = string.Empty;
            textBoxLoggerSerial.Text = string.Empty;
            textBoxModuleSerial.Text = string.Empty;
            textBoxPressureKind.Text = string.Empty;
            textBoxPressureRange.Text = string.Empty;
            textBoxProductionDate.Text = string.Empty;
            textBoxTemperatureRange.Text = string.Empty;
            textBoxValuesCount.Text = string.Empty;
        }

        /// <summary>
        /// Format handler that maps to Boolean by presence: any non-null value becomes true and
        /// null becomes false. Other target types pass through unchanged.
        /// </summary>
        private void bnd_Format (object sender, ConvertEventArgs e)
        {
            if (e.DesiredType.Name == "Boolean")
            {
                e.Value = e.Value != null;
            }
        }

        /// <summary>
        /// Initialisiert alle Steuerelemete
        /// </summary>
        private void InitializeComponentsAtRuntime()
        {
            // Lists the port names afresh and preselects the last used one. The order matters
            // because dm01 and device, fetched here, are used by the constructor right after this
            // call.
            this.comboBoxPortName.Items.Clear();
            ComPortHelper.AddAllComportsToComboBox(this.comboBoxPortName);

            clLog.Debug("Try to find last saved port name [{0}] in combobox items", BD_DAQ.Properties.Settings.Default.LastUsedComPort);
            // IndexOf gives -1 when the saved port is no longer present, which leaves nothing
            // selected. ButtonOpenPortClick then refuses to open and shows NoComPortSelected.
            this.comboBoxPortName.SelectedIndex = this.comboBoxPortName.Items.IndexOf(BD_DAQ.Properties.Settings.Default.LastUsedComPort);
            // Restored from settings, but ShowMainView later replaces it with
            // dm01.DEFAULT_BAUDRATE.
            this.textBoxBaudRate.Text = BD_DAQ.Properties.Settings.Default.LastUsedBaudrate.ToString();
            this.checkBoxSynchronize.Checked = BD_DAQ.Properties.Settings.Default.SynchWithPC;
            // Unlike in ShowMainView there is no try here, so a saved index outside the two
            // languages throws out of the constructor.
            comboBoxLanguage.SelectedIndex = BD_DAQ.Properties.Settings.Default.GUILanguage;
            ErrorMessageGenerator.Language = BD_DAQ.Properties.Settings.Default.GUILanguage;
            this.dm01 = Beldazo.PressureDevices.ClassDeviceManager.Default.GetService(typeof(Beldazo.PressureDevices.ClassDl01)) as Beldazo.PressureDevices.ClassDl01;
            // The only subscription to entry loads, and the one that fills and binds the
            // extra-info controls.
            this.dm01.OnLocalStorageEntryLoaded += new EventHandler(LoadedEntry_EntryValuesLoaded);
            this.textBoxValuesCount.Text = "";
            this.textBoxModuleSerial.Text = "";
            this.textBoxLoggerSerial.Text = "";
            this.textBoxFirmwareVersion.Text = "";
            this.textBoxPressureKind.Text = "";
            this.textBoxPressureRange.Text = "";
            this.textBoxTemperatureRange.Text = "";
            this.textBoxProductionDate.Text = "";
            // Replaces the designer's placeholder texts. The tool tip is owner-drawn, and
            // toolTipInfo_Draw looks up the text to draw again by control name.
            this.toolTipInfo.SetToolTip(this.labelModuleSerial, UILanguageFormatter.Instance.GetDefaultToolTipText(this.labelModuleSerial.Name));
            this.toolTipInfo.SetToolTip(this.labelComment, UILanguageFormatter.Instance.GetDefaultToolTipText(this.labelComment.Name));
            this.toolTipInfo.SetToolTip(this.labelRangeCaption, UILanguageFormatter.Instance.GetDefaultToolTipText(this.labelRangeCaption.Name));
            this.toolTipInfo.SetToolTip(this.labelTestDate, UILanguageFormatter.Instance.GetDefaultToolTipText(this.labelTestDate.Name));
            this.toolTipInfo.SetToolTip(this.labelTestPoint, UILanguageFormatter.Instance.GetDefaultToolTipText(this.labelTestPoint.Name));
            this.toolTipInfo.SetToolTip(this.labelUserName, UILanguageFormatter.Instance.GetDefaultToolTipText(this.labelUserName.Name));
            // Other handlers read device without null checks, so ClassDeviceManager has to supply
            // an ICommunicationDevice here.
            this.device = Beldazo.PressureDevices.ClassDeviceManager.Default.GetService(typeof(Beldazo.Helpers.ICommunicationDevice)) as Beldazo.Helpers.ICommunicationDevice;
            clLog.Info("Communication device created");
        }

        /// <summary>
        /// Updates the module info tab.
        /// </summary>
        public void SetModuleInfoControls()
        {
            // Copies module info and device settings into the read-only boxes, logging each value
            // at trace level before it is written. It expects ReadModuleInfo to have run.
            this.clLog.Trace("Try to set {0} as module serial number", this.dm01.ModuleInfo.SerialNumber);
            this.textBoxModuleSerial.Text = this.dm01.ModuleInfo.SerialNumber.ToString();

            this.clLog.Trace("Try to set {0} as device serial number", this.dm01.DeviceSettings.SerialNumber);
            this.textBoxLoggerSerial.Text = this.dm01.DeviceSettings.SerialNumber.ToString();

            this.clLog.Trace("Try to set {0} as device firmware version", this.dm01.DeviceSettings.FirmwareRevisionFormated);
            this.textBoxFirmwareVersion.Text = this.dm01.DeviceSettings.FirmwareRevisionFormated;

            this.clLog.Trace("Try to set {0} as module pressure kind", this.dm01.ModuleInfo.PressureKind);
            this.textBoxPressureKind.Text = UILanguageFormatter.Instance.PressureKindFormated;

            this.clLog.Trace("Try to set {0} as device pressure range (lower)", this.dm01.DeviceSettings.LowerRangePressure);
            this.clLog.Trace("Try to set {0} as device pressure range (upper)", this.dm01.DeviceSettings.UpperRangePressure);
            this.clLog.Trace("Try to set {0} as device pressure range (unit)", this.dm01.DeviceSettings.PressureUnitHartIndex);
            // Both limits get two decimals, followed by the unit from HartUnit.Units at the
            // device's unit index, e.g. 0 and 25 give '0.00..25.00' plus the unit.
            this.textBoxPressureRange.Text = string.Format("{0:#0.00}..{1:#0.00} {2}", this.dm01.DeviceSettings.LowerRangePressure, this.dm01.DeviceSettings.UpperRangePressure, HartUnit.Units[this.dm01.DeviceSettings.PressureUnitHartIndex]);

            this.clLog.Trace("Try to set {0} as module temperature range (lower)", this.dm01.ModuleInfo.NominalTemperatureLower);
            this.clLog.Trace("Try to set {0} as module temperature range (upper)", this.dm01.ModuleInfo.NominalTemperatureUpper);
            this.clLog.Trace("Try to set {0} as module temperature range (unit)", this.dm01.ModuleInfo.TemperatureUnit);
            this.textBoxTemperatureRange.Text = !float.IsNaN(this.dm01.ModuleInfo.NominalTemperatureLower) ? string.Format("{0:#0.0}..{1:#0.0} {2}", this.dm01.ModuleInfo.NominalTemperatureLower, this.dm01.ModuleInfo.NominalTemperatureUpper, HartUnit.Units[this.dm01.ModuleInfo.TemperatureUnit]) : ErrorMessageGenerator.Instance.RangeNotSet;

            this.clLog.Trace("Try to set synchronization flag for {0}", this.dm01.DeviceSettings.Time);
            // Checked only when the device clock reads hour 0 and minute 0, e.g. 00:00:30 checks
            // it and 00:05 does not. Setting Checked from code does not update
            // SynchronizeDateTime, which only checkBoxSynchronize_MouseUp and ButtonOpenPortClick
            // write.
            this.checkBoxSynchronize.Checked = this.dm01.DeviceSettings.Time.Hour == 0 && this.dm01.DeviceSettings.Time.Minute == 0;

            try
            {
                // A module production day above zero takes the date from ModuleInfo; otherwise the
                // device settings' date is used.
                if (this.dm01.ModuleInfo.Day > 0)
                {
                    this.clLog.Trace("Try to set {0}.{1}.{2} as module production date", this.dm01.ModuleInfo.Day, this.dm01.ModuleInfo.Month, this.dm01.ModuleInfo.Year);
                    this.textBoxProductionDate.Text = UILanguageFormatter.Instance.Parse(this.dm01.ModuleInfo.Day, this.dm01.ModuleInfo.Month, this.dm01.ModuleInfo.Year).ToShortDateString();
                }
                else
                {
                    try
                    {
                        this.clLog.Trace("Try to set {0} as device production date", this.dm01.DeviceSettings.ProductionDate);
                        this.textBoxProductionDate.Text = this.dm01.DeviceSettings.ProductionDate.ToShortDateString();
                    }
                    catch (ArgumentOutOfRangeException aore)
                    {
                        // An out-of-range device date is passed to SendEmailOnException with its
                        // stack trace, and the box keeps its previous text.
                        ErrorMessageGenerator.Instance.SendEmailOnException("while setting controls with configuration settings", aore.Message + Environment.NewLine + aore.StackTrace);
                    }
                }

                this.labelProductionDate.Text = UILanguageFormatter.Instance.ProductionDateCaption;

            }
            catch
            {
                // Any other failure, e.g. from Parse, empties the date box and skips the caption
                // update.
                this.textBoxProductionDate.Text = "";
            }
        }

        public void SaveDefaultSettings()
        {
            this.dm01.SaveDefaultSettings();
        }

        /// <summary>
        /// Removes the calibration panel's bindings before closing. Any failure is only logged, and
        /// the buttons are set by the port-closed handler.
        /// </summary>
        private void buttonClosePortClick(object sender, System.EventArgs e)
        {
            try
            {
                panelCalibration.DataBindings.Clear();
                this.dm01.ClosePort();
            }
            catch (Exception ex)
            {
                clLog.Debug(ex);
            }
        }

        /// <summary>
        /// Öffnet den Port und liest die ModuleInfo.
        /// Anschließend werden alle Steuerelemente aktulisiert.
        /// </summary>
        private void ButtonOpenPortClick(object sender, System.EventArgs e)
        {
            // The steps run in this order: check that a port is chosen, open it, hand the device
            // to the storage control, read module info, try the device settings, fill the info
            // boxes, apply the sync flag and read the recorded-value count. Any exception outside
            // the settings read lands in the outer catch.
            try
            {
                this.toolStripStatusLabelExceptionText.Text = "";
                // With no selection, e.g. because the saved port is missing, it stops here with a
                // status message and nothing is opened.
                if (this.comboBoxPortName.SelectedIndex < 0)
                {
                    this.toolStripStatusLabelExceptionText.Text = ErrorMessageGenerator.Instance.NoComPortSelected;
                    return;
                }
                else
                {
                    this.clLog.Debug("Try to open port {0}", this.comboBoxPortName.Text);
                }
                // int.Parse throws FormatException for a non-numeric baud text, which ends in the
                // outer catch like any other open failure.
                this.dm01.OpenPort(this.device, this.comboBoxPortName.Text, int.Parse(this.textBoxBaudRate.Text));
                this.ucDeviceStorage.Device = this.device;
                // Module info must be read successfully; a failure goes to the outer catch, which
                // closes the port again.
                this.dm01.ReadModuleInfo();
                try
                {
                    // A failed settings read is only logged, so the open continues with module
                    // info alone.
                    this.dm01.ReadDeviceSettings();
                }
                catch (Exception ex)
                {
                    clLog.Debug(ex);
                }
                // Click handlers run on the UI thread, so the direct call is the usual path.
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new MethodInvoker(() => { this.SetModuleInfoControls(); }));
                }
                else
                {
                    this.SetModuleInfoControls();
                }
                // Pushes the check box's current state into the device settings once they have
                // been read.
                this.dm01.DeviceSettings.SynchronizeDateTime = this.checkBoxSynchronize.Checked;
                this.textBoxValuesCount.Text = this.dm01.ReadDataloggerRecordedValues().ToString();
            }
            catch (Exception ex)
            {
                // meldung ausgeben
                this.clLog.Debug(ex.ToString());
                // The message goes to the status strip, and the port is closed again.
                this.toolStripStatusLabelExceptionText.Text = ex.Message;
                this.dm01.ClosePort();
            }
        }

        /// <summary>
        /// Format handler for bindings. Strings get ToString(). For Boolean targets, a byte value
        /// becomes true when it is 0, e.g. 0 checks a box and 1 unchecks it. Any other combination
        /// passes through unchanged.
        /// </summary>
        private void bd_Format(object sender, ConvertEventArgs e)
        {
            switch (e.DesiredType.Name.ToLower())
            {
                case "string":
                    e.Value = e.Value.ToString();
                    break;
                case "boolean":
                    if (e.Value.GetType().Name.ToLower() == "byte")
                    {
                        e.Value = (byte)e.Value == 0;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Parse handler that applies the same byte-to-Boolean rule as bd_Format (0 gives true) for
        /// Boolean targets.
        /// </summary>
        private void bd_Parse(object sender, ConvertEventArgs e)
        {
            switch (e.DesiredType.Name.ToLower())
            {
                case "string":
                    e.Value.ToString();
                    break;
                case "boolean":
                    if (e.Value.GetType().Name.ToLower() == "byte")
                    {
                        e.Value = (byte)e.Value == 0;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Moves the chart's selected range to the clicked row's timestamp. Row handles index
        /// LoadedData.Data directly. This holds because sorting, grouping and filtering are
        /// switched off on the grid, which keeps the rows in data order.
        /// </summary>
        private void GridViewLoadedValuesRowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (this.bindingSourceLoadedValues.DataSource == null) return;
            ucChartView.SetNewSelectedRange(this.dm01.LoadedData.Data[e.RowHandle].TimeStamp);
        }

        /// <summary>
        /// Choosing a language with the mouse saves it and then translates the parent, or this
        /// control when it has no parent.
        /// </summary>
        private void ComboBoxLanguageDropDownClosed(object sender, System.EventArgs e)
        {
            Control control = (this.Parent == null) ? this : this.Parent;

            // The index is stored as a byte; with two items it is 0 or 1.
            Properties.Settings.Default.GUILanguage = (byte)comboBoxLanguage.SelectedIndex;
            Properties.Settings.Default.Save();

            TranslateView(control);
        }

        /// <summary>
        /// Übersetzt die Benutzeroberfläche neu.
        /// </summary>
        /// <param name="toTranslate">Das auf der Oberfläche angezeigte Steuerelement.</param>
        private void TranslateView(Control toTranslate)
        {
            // While a loaded entry shows extra options, ShowExtraOptions is set to false for the
            // language change and back to true after it. Anything bound to it therefore sees the
            // option go off and then on again in the new language. When it was off, it stays off.
            bool showExtraOptionsTemporary = false;
            if (this.dm01.LoadedEntry != null)
            {
                clLog.Debug("Try to translate extra annotation and titles for loaded entry");
                if (this.dm01.LoadedEntry.Loaded)
                {
                    if (this.dm01.LoadedData.ShowExtraOptions)
                    {
                        this.dm01.LoadedData.ShowExtraOptions = false;
                        clLog.Debug("Extra annotation and titles for loaded entry hidden");
                        showExtraOptionsTemporary = true;
                    }
                    clLog.Debug("Extra annotation and titles for loaded entry translated");
                }
            }
            // Translates the given control tree to the combo box's current index.
            Beldazo.Helpers.UILanguageFormatter.Instance.ChangeLanguage(comboBoxLanguage.SelectedIndex, toTranslate);
            if (showExtraOptionsTemporary)
            {
                this.dm01.LoadedData.ShowExtraOptions = true;
                clLog.Debug("Extra annotation and titles for loaded entry shown");
            }
        }

        /// <summary>
        /// Keyboard navigation translates at once but, unlike DropDownClosed, does not save the
        /// language setting.
        /// </summary>
        private void ComboBoxLanguageKeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                case Keys.Up:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Tab:
                    Control control = (this.Parent == null) ? this : this.Parent;
                    TranslateView(control);
                    break;
            }
        }

        /// <summary>
        /// Measures the spacing between the first two values for
        /// gridViewLoadedValuesCustomDrawCell, e.g. 10:00:00 and 10:00:00.250 give 250 ms, 0.25 s
        /// and about 0.0042 min. With fewer than two values the previous deltas are kept.
        /// </summary>
        private void GridViewLoadedValuesDataSourceChanged(object sender, System.EventArgs e)
        {
            if (this.dm01.LoadedData.Data.Count > 1)
            {
                msDelta = this.dm01.LoadedData.Data[1].TimeStamp.Subtract(this.dm01.LoadedData.Data[0].TimeStamp).TotalMilliseconds;
                sDelta = this.dm01.LoadedData.Data[1].TimeStamp.Subtract(this.dm01.LoadedData.Data[0].TimeStamp).TotalSeconds;
                mDelta = this.dm01.LoadedData.Data[1].TimeStamp.Subtract(this.dm01.LoadedData.Data[0].TimeStamp).TotalMinutes;
            }
        }

        /// <summary>
        /// On a single left click on a row, cell or row indicator, starts dragging the grid itself
        /// with Copy allowed. A hit info that isn't a GridHitInfo leaves hInfo null, and the
        /// resulting exception is only logged.
        /// </summary>
        private void gridControlLoadedValues_MouseDown(object sender, MouseEventArgs e)
        {
            GridControl grid = sender as GridControl;
            BaseView baseView = grid.GetViewAt(e.Location);
            try
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = baseView.CalcHitInfo(e.Location) as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo;
                clLog.Debug("GridHitInfo mouse down on: {0}", hInfo.HitTest.ToString());
                switch (hInfo.HitTest)
                {
                    case DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Row:
                    case DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell:
                    case DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator:
                        if (e.Button == MouseButtons.Left && e.Clicks == 1)
                        {
                            // DoDragDrop blocks until the drop or cancel, so the DragEnter,
                            // DragDrop and DragLeave handlers run inside this call.
                            DoDragDrop(grid, DragDropEffects.Copy);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                clLog.Debug(ex);
            }
        }

        /// <summary>
        /// Moves the dragged grid into cell 0,0 of the target panel and docks it there; adding it
        /// to a new container takes it out of its old one.
        /// </summary>
        private void tableLayoutPanelValues_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(typeof(GridControl)) is GridControl)
            {
                TableLayoutPanel panel = sender as TableLayoutPanel;
                GridControl grid = (GridControl)e.Data.GetData(typeof(GridControl));
                panel.Controls.Add(grid, 0, 0);
                grid.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        /// <summary>
        /// Focuses the grid row of the last loaded value within 10 seconds of the given time, not
        /// the nearest one. With values at 10:00:00, 10:00:05 and 10:00:12 and a target of
        /// 10:00:06, they are 6, 1 and 6 s away, all under 10, so 10:00:12 is chosen. With no
        /// match, the focus stays as it is.
        /// </summary>
        internal void SetNewSelectedRange(DateTime spezTopValue)
        {
            clLog.Debug("try to find [{0}] in loaded values", spezTopValue);
            DataloggerValue dv = (from vl in dm01.LoadedData.Data where Math.Abs(vl.TimeStamp.Subtract(spezTopValue).TotalSeconds) < 10.0 select vl).LastOrDefault();
            clLog.Debug("value {0}found: {1}", dv == null ? "not " : "", dv == null ? "<null>" : dv.ToString());
            if (dv != null)
            {
                int ix = dm01.LoadedData.Data.IndexOf(dv);
                clLog.Debug("Index of {0} in loaded values: {1}", dv, ix);
                // The value's index in LoadedData.Data is used as the row handle, which matches
                // the unsorted, ungrouped grid.
                this.gridViewLoadedValues.Columns[0].View.FocusedRowHandle = ix;
            }
        }

        /// <summary>
        /// When a grid enters, allows Copy, remembers the grid in tmp and undocks it. When that
        /// grid sits in a panel named tableLayoutPanelDiagramm, the first column of the panel
        /// holding gridControlLoadedValues is narrowed to 10.
        /// </summary>
        private void tableLayoutPanelValues_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(typeof(GridControl)) is GridControl)
            {
                e.Effect = DragDropEffects.Copy;
                tmp = (GridControl)e.Data.GetData(typeof(GridControl));
                tmp.Dock = DockStyle.None;
                clLog.Debug("GridControl parent is {0}", tmp.Parent.Name);
                switch (tmp.Parent.Name)
                {
                    case "tableLayoutPanelDiagramm":
                        (this.gridControlLoadedValues.Parent as TableLayoutPanel).ColumnStyles[0].Width = 10;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Docks the grid again. If it now sits in tableLayoutPanelDiagramm, that panel's first
        /// column is widened to 260, undoing the 10 set in DragEnter.
        /// </summary>
        private void gridControlLoadedValues_MouseUp(object sender, MouseEventArgs e)
        {
            gridControlLoadedValues.Dock = DockStyle.Fill;
            switch (gridControlLoadedValues.Parent.Name)
            {
                case "tableLayoutPanelDiagramm":
                    (this.gridControlLoadedValues.Parent as TableLayoutPanel).ColumnStyles[0].Width = 260;
                    break;
                default:
                    break;
            }
        }

        private void gridViewLoadedValues_CustomDrawFooter(object sender, RowObjectCustomDrawEventArgs e)
        {
        }

        /// <summary>
        /// Drag-progress handlers that only log. They leave e.Action unchanged, so the drag
        /// continues or ends as the framework decides.
        /// </summary>
        private void tableLayoutPanelValues_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            clLog.Debug("cancel");
        }

        private void gridControlLoadedValues_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            clLog.Debug(e.Action.ToString());
        }

        /// <summary>
        /// Docks the remembered grid again if the panel being left still contains it, undoing the
        /// undock from DragEnter.
        /// </summary>
        private void tableLayoutPanelValues_DragLeave(object sender, EventArgs e)
        {
            clLog.Debug("leave");
            if (tmp != null)
            {
                clLog.Debug(tmp.Parent.Name);
                if ((sender as TableLayoutPanel).Contains(tmp))
                {
                    tmp.Dock = DockStyle.Fill;
                }
            }
        }

        private void UCDm01_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only a left-button release writes the flag to the device settings. Keyboard toggles, and
        /// Checked changes set from code as in SetModuleInfoControls, don't reach
        /// SynchronizeDateTime.
        /// </summary>
        private void checkBoxSynchronize_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.dm01.DeviceSettings.SynchronizeDateTime = (sender as CheckBox).Checked;
            }
        }

#region Export als PDF einrichten
        /// <summary>
        /// Adds the page-number footer and the option header to each print link the grid creates,
        /// so they are drawn on every page.
        /// </summary>
        private void gridViewLoadedValues_PrintInitialize(object sender, PrintInitializeEventArgs e)
        {
            e.Link.CreateMarginalFooterArea += Link_CreateMarginalFooterArea;
            e.Link.CreateMarginalHeaderArea += Link_CreateMarginalHeaderArea;
        }

        /// <summary>
        /// Report header that lists range, serial number and user name as tab-separated lines, with
        /// the comment on its own line under its label. It is drawn into the top quarter of the
        /// page, e.g. 250 units high on a 1000-unit page. Nothing is drawn without a loaded entry.
        /// </summary>
        private void Link_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            if (dm01.LoadedEntry != null)
            {
                e.Graph.Font = SystemFonts.MenuFont;
                string lineText = labelRangeCaption.Text + new string('\t', 1)
                    + dm01.LoadedData.ViewOptions[OptionTarget.Range].Value;
                lineText += Environment.NewLine;
                lineText += "Seriennummer:" + new string('\t', 1)
                    + dm01.LoadedData.ViewOptions[OptionTarget.SerialNumber].Value;
                lineText += Environment.NewLine;
                lineText += labelUserName.Text + new string('\t', 1)
                    + dm01.LoadedData.ViewOptions[OptionTarget.UserName].Value;
                lineText += Environment.NewLine;
                lineText += labelComment.Text +
                    Environment.NewLine +
                    dm01.LoadedData.ViewOptions[OptionTarget.Comment].Value;
                PointF point = new PointF(0, 0);
                RectangleF pageArea = new RectangleF(point.X, point.Y, e.Graph.ClientPageSize.Width, e.Graph.ClientPageSize.Height * 0.25f);
                clLog.Debug("Print [{0}] at {1:F2};{2:F2} with width {3:F4}", lineText, pageArea.X, pageArea.Y, pageArea.Width);
                e.Graph.DrawString(lineText, SystemColors.WindowText, pageArea, BorderSide.None);
            }
        }

        /// <summary>
        /// The left half of the page header stacks test point, user name and comment; the right
        /// half starts again at the top with the serial number and the range below it. Empty
        /// options are skipped, and the next line moves up into their place. Each line uses its
        /// saved font and colour, and the font is set on the graph before measuring, so the height
        /// fits that font.
        /// </summary>
        private void Link_CreateMarginalHeaderArea(object sender, CreateAreaEventArgs e)
        {
            if (dm01.LoadedEntry != null)
            {
                e.Graph.Font = Properties.Settings.Default.TestPointFont;
                string lineText = string.Format("{0} {1}", UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.TestPoint), dm01.LoadedData.ViewOptions[OptionTarget.TestPoint].Value);
                SizeF stringSize = SizeF.Empty;
                PointF point = PointF.Empty;
                RectangleF pageArea = RectangleF.Empty;
                // The height is measured with wrapping at the full page width, while the box is
                // half the page wide, e.g. 300 of 600 units.
                if (!string.IsNullOrEmpty(dm01.LoadedData.ViewOptions[OptionTarget.TestPoint].Value))
                {
                    stringSize = e.Graph.MeasureString(lineText, (int)e.Graph.ClientPageSize.Width);
                    point = new PointF(0, 0);
                    pageArea = new RectangleF(point.X, point.Y, e.Graph.ClientPageSize.Width * 0.5f, stringSize.Height);
                    clLog.Debug("Print [{0}] at {1:F2};{2:F2} with width {3:F4}", lineText, pageArea.X, pageArea.Y, pageArea.Width);
                    e.Graph.DrawString(lineText, Properties.Settings.Default.TestPointColor, pageArea, BorderSide.None).Font = Properties.Settings.Default.TestPointFont;
                }
                lineText = string.Format("{0} {1}", UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.UserName), dm01.LoadedData.ViewOptions[OptionTarget.UserName].Value);
                if (!string.IsNullOrEmpty(dm01.LoadedData.ViewOptions[OptionTarget.UserName].Value))
                {
                    e.Graph.Font = Properties.Settings.Default.UserNameFont;
                    stringSize = e.Graph.MeasureString(lineText, (int)e.Graph.ClientPageSize.Width);
                    // Moves down by the height of the last drawn box. When the test point was
                    // skipped, that box is still empty, so the user name starts at 0.
                    point.Y += pageArea.Height;
                    pageArea = new RectangleF(point.X, point.Y, e.Graph.ClientPageSize.Width * 0.5f, stringSize.Height);
                    clLog.Debug("Print [{0}] at {1:F2};{2:F2} with width {3:F4}", lineText, pageArea.X, pageArea.Y, pageArea.Width);
                    e.Graph.DrawString(lineText, Properties.Settings.Default.UserNameColor, pageArea, BorderSide.None).Font = Properties.Settings.Default.UserNameFont;
                }
                lineText = string.Format("{0} {1}", UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.Comment), dm01.LoadedData.ViewOptions[OptionTarget.Comment].Value);
                if (!string.IsNullOrEmpty(dm01.LoadedData.ViewOptions[OptionTarget.Comment].Value))
                {
                    e.Graph.Font = Properties.Settings.Default.CommentFont;
                    stringSize = e.Graph.MeasureString(lineText, (int)e.Graph.ClientPageSize.Width);
                    point.Y += pageArea.Height;
                    // The comment gets the full page width rather than half.
                    pageArea = new RectangleF(point.X, point.Y, e.Graph.ClientPageSize.Width, stringSize.Height);
                    clLog.Debug("Print [{0}] at {1:F2};{2:F2} in {3:F4};{4:F4}", lineText, pageArea.X, pageArea.Y, pageArea.Width, pageArea.Height);
                    e.Graph.DrawString(lineText, Properties.Settings.Default.CommentColor, pageArea, BorderSide.None).Font = Properties.Settings.Default.CommentFont;
                }
                lineText = string.Format("{0} {1}", UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.SerialNumber), dm01.LoadedData.ViewOptions[OptionTarget.SerialNumber].Value);
                if (!string.IsNullOrEmpty(dm01.LoadedData.ViewOptions[OptionTarget.SerialNumber].Value))
                {
                    // The right column restarts at the top, with x at half the page width, e.g.
                    // 300 on a 600-unit page.
                    point = new PointF(e.Graph.ClientPageSize.Width * 0.5f, 0);
                    e.Graph.Font = Properties.Settings.Default.SerialNumberFont;
                    stringSize = e.Graph.MeasureString(lineText, (int)e.Graph.ClientPageSize.Width);
                    stringSize.Width = e.Graph.ClientPageSize.Width * 0.5f;
                    pageArea = new RectangleF(point, stringSize);
                    clLog.Debug("Print [{0}] at {1:F2};{2:F2} with width {3:F4}", lineText, pageArea.X, pageArea.Y, pageArea.Width);
                    e.Graph.DrawString(lineText, Properties.Settings.Default.SerialNumberColor, pageArea, BorderSide.None).Font = Properties.Settings.Default.SerialNumberFont;
                }
                lineText = string.Format("{0} {1}", UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.Range), dm01.LoadedData.ViewOptions[OptionTarget.Range].Value);
                if (!string.IsNullOrEmpty(dm01.LoadedData.ViewOptions[OptionTarget.Range].Value))
                {
                    e.Graph.Font = Properties.Settings.Default.RangeCaptionFont;
                    stringSize = e.Graph.MeasureString(lineText, (int)e.Graph.ClientPageSize.Width);
                    stringSize.Width = e.Graph.ClientPageSize.Width * 0.5f;
                    // When the serial number was drawn, the range goes directly under it.
                    point.Y += pageArea.Height;
                    pageArea = new RectangleF(point, stringSize);
                    clLog.Debug("Print [{0}] at {1:F2};{2:F2} with width {3:F4}", lineText, pageArea.X, pageArea.Y, pageArea.Width);
                    e.Graph.DrawString(lineText, Properties.Settings.Default.RangeCaptionColor, pageArea, BorderSide.None).Font = Properties.Settings.Default.RangeCaptionFont;
                }
            }
        }

        /// <summary>
        /// Page footer showing the current page number and the page total in dim gray. It is
        /// centered in a 100 by 20 box at the top left of the footer area and uses this control's
        /// font.
        /// </summary>
        private void Link_CreateMarginalFooterArea(object sender, CreateAreaEventArgs e)
        {
            PageInfoBrick rb = e.Graph.DrawPageInfo(PageInfo.NumberOfTotal, "", Color.DimGray,
                new RectangleF(0, 0, 100, 20), BorderSide.None);
            rb.LineAlignment = BrickAlignment.Center;
            rb.Alignment = BrickAlignment.Center;
            rb.Font = this.Font;
        }

        /// <summary>
        /// Exports the grid to a PDF file the user chooses and then opens it. It reads LoadedEntry
        /// without a null check and relies on the button being enabled only after an entry has been
        /// loaded.
        /// </summary>
        private void buttonExportGridAsPdf_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sf = new SaveFileDialog())
            {
                sf.InitialDirectory = Properties.Settings.Default.LocalStoragePath;
                // The suggested name is the entry's target file name without its extension, e.g.
                // 'run.dat' becomes 'run'; the filter supplies .pdf.
                sf.FileName = Path.GetFileNameWithoutExtension(dm01.LoadedEntry.TargetFileName);
                sf.Filter = "Portable document format (*.pdf)|*.pdf";
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    gridViewLoadedValues.ExportToPdf(sf.FileName);
                    // Opens the written file with the application associated with .pdf. Where
                    // none can be started (Mono starts no viewer for a document), the file stays
                    // written and only the failure is logged.
                    try
                    {
                        System.Diagnostics.Process.Start(sf.FileName);
                    }
                    catch (System.ComponentModel.Win32Exception ex)
                    {
                        clLog.Debug(ex);
                    }
                }
            }
        }

#endregion Export als PDF einrichten

        /// <summary>
        /// Lets the user pick a font for the extra-info field whose label opened the context menu
        /// and saves it to settings at once. When printing, the marginal header reads the
        /// TestPoint, UserName, Comment, SerialNumber and RangeCaption fonts. A label without a
        /// case does nothing.
        /// </summary>
        private void cmsiFont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            // SourceControl is the control whose context menu was opened. The six cases match the
            // six labels that the designer gives cmsExtraOptionProps.
            switch ((cmsExtraOptionProps.SourceControl as Label).Name)
            {
                case "labelComment":
                    fd.Font = Properties.Settings.Default.CommentFont;
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.CommentFont = fd.Font;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case "labelModuleSerial":
                    fd.Font = Properties.Settings.Default.SerialNumberFont;
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.SerialNumberFont = fd.Font;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case "labelTestPoint":
                    fd.Font = Properties.Settings.Default.TestPointFont;
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.TestPointFont = fd.Font;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case "labelTestDate":
                    fd.Font = Properties.Settings.Default.TestDateFont;
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.TestDateFont = fd.Font;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case "labelRangeCaption":
                    fd.Font = Properties.Settings.Default.RangeCaptionFont;
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.RangeCaptionFont = fd.Font;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case "labelUserName":
                    fd.Font = Properties.Settings.Default.UserNameFont;
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.UserNameFont = fd.Font;
                        Properties.Settings.Default.Save();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Works like cmsiFont_Click, but for the colour of the chosen field, which is saved to
        /// settings on OK.
        /// </summary>
        private void cmsiColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            switch ((cmsExtraOptionProps.SourceControl as Label).Name)
            {
                case "labelComment":
                    cd.Color = Properties.Settings.Default.CommentColor;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.CommentColor = cd.Color;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case "labelModuleSerial":
                    cd.Color = Properties.Settings.Default.SerialNumberColor;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.SerialNumberColor = cd.Color;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case "labelTestPoint":
                    cd.Color = Properties.Settings.Default.TestPointColor;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.TestPointColor = cd.Color;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case "labelTestDate":
                    cd.Color = Properties.Settings.Default.TestDateColor;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.TestDateColor = cd.Color;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case "labelRangeCaption":
                    cd.Color = Properties.Settings.Default.RangeCaptionColor;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.RangeCaptionColor = cd.Color;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case "labelUserName":
                    cd.Color = Properties.Settings.Default.UserNameColor;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        Properties.Settings.Default.UserNameColor = cd.Color;
                        Properties.Settings.Default.Save();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sizes the owner-drawn tool tip to its localized text, measured in the control's font
        /// with wrapping at the visible width. The size is then enlarged by 35% in width and 50% in
        /// height to leave room around the text drawn at (5, 2), e.g. 200x16 becomes 270x24.
        /// </summary>
        private void toolTipInfo_Popup(object sender, PopupEventArgs e)
        {
            System.Drawing.Graphics graphics = this.CreateGraphics();
            string tipText = Beldazo.Helpers.UILanguageFormatter.Instance.GetToolTipText(e.AssociatedControl.Name);
            clLog.Debug("Get size for [{0}]", tipText);
            System.Drawing.SizeF sizef = graphics.MeasureString(tipText, e.AssociatedControl.Font, (int)graphics.VisibleClipBounds.Width);
            graphics.Dispose();
            e.ToolTipSize = new Size((int)(sizef.Width * 1.35f), (int)(sizef.Height * 1.5f));
            clLog.Debug("Size for [{0}]: {1};{2}", tipText, e.ToolTipSize.Width, e.ToolTipSize.Height);
        }

        /// <summary>
        /// Draws the localized text for the control, not the text passed to SetToolTip, over the
        /// default background and border.
        /// </summary>
        private void toolTipInfo_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            string tipText = Beldazo.Helpers.UILanguageFormatter.Instance.GetToolTipText(e.AssociatedControl.Name);

            e.Graphics.DrawString(tipText, e.Font, SystemBrushes.ControlText, new PointF(5f, 2f));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All five areas sit in one top-down flow panel docked to fill the
        /// control. The option check boxes and the export button start disabled, the baud rate box
        /// is read-only, and the grid's three columns are read-only with sorting, grouping, moving
        /// and filtering off. The tool tip is owner-drawn, and the drag-and-drop, grid drawing,
        /// printing, language, port button and context menu handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxMenuSettings = new System.Windows.Forms.GroupBox();
            this.groupBoxDataloggerValues = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelValues = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxExtraInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxShowDateInAnnotation = new System.Windows.Forms.CheckBox();
            this.checkBoxShowDateInHeader = new System.Windows.Forms.CheckBox();
            this.checkBoxShowRangeInAnnotation = new System.Windows.Forms.CheckBox();
            this.checkBoxShowRangeInHeader = new System.Windows.Forms.CheckBox();
            this.checkBoxShowUserNameInAnnotation = new System.Windows.Forms.CheckBox();
            this.checkBoxShowUserNameInHeader = new System.Windows.Forms.CheckBox();
            this.checkBoxShowTestPointInAnnotation = new System.Windows.Forms.CheckBox();
            this.checkBoxShowTestPointInHeader = new System.Windows.Forms.CheckBox();
            this.checkBoxShowCommentInAnnotation = new System.Windows.Forms.CheckBox();
            this.textBoxTestDate = new System.Windows.Forms.TextBox();
            this.labelTestDate = new System.Windows.Forms.Label();
            this.cmsExtraOptionProps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsiFont = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsiColor = new System.Windows.Forms.ToolStripMenuItem();
            this.labelComment = new System.Windows.Forms.Label();
            this.labelTestPoint = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.labelRangeCaption = new System.Windows.Forms.Label();
            this.textBoxTestPoint = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxRangeCaption = new System.Windows.Forms.TextBox();
            this.richTextBoxComment = new System.Windows.Forms.RichTextBox();
            this.pictureBoxShowInHeader = new System.Windows.Forms.PictureBox();
            this.pictureBoxShowInAnnotation = new System.Windows.Forms.PictureBox();
            this.checkBoxShowCommentInHeader = new System.Windows.Forms.CheckBox();
            this.checkBoxShowInChart = new System.Windows.Forms.CheckBox();
            this.buttonExportGridAsPdf = new System.Windows.Forms.Button();
            this.checkBoxVertLayout = new System.Windows.Forms.CheckBox();
            this.gridControlLoadedValues = new DevExpress.XtraGrid.GridControl();
            this.bindingSourceLoadedValues = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewLoadedValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnTimestamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnScaledPressure = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnScaledTemperature = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBoxDataloggerView = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelView = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMainView = new System.Windows.Forms.TableLayoutPanel();
            this.panelMainSettings = new System.Windows.Forms.Panel();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.labelSynchTime = new System.Windows.Forms.Label();
            this.checkBoxSynchronize = new System.Windows.Forms.CheckBox();
            this.labelSynchronize = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.groupBoxModuleInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelModuleInfo = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxProductionDate = new System.Windows.Forms.TextBox();
            this.labelProductionDate = new System.Windows.Forms.Label();
            this.textBoxValuesCount = new System.Windows.Forms.TextBox();
            this.labelLoggerValuesCount = new System.Windows.Forms.Label();
            this.textBoxTemperatureRange = new System.Windows.Forms.TextBox();
            this.labelTemperatureRange = new System.Windows.Forms.Label();
            this.textBoxPressureKind = new System.Windows.Forms.TextBox();
            this.textBoxPressureRange = new System.Windows.Forms.TextBox();
            this.labelPressureKind = new System.Windows.Forms.Label();
            this.labelPressureRange = new System.Windows.Forms.Label();
            this.labelModuleSerial = new System.Windows.Forms.Label();
            this.textBoxLoggerSerial = new System.Windows.Forms.TextBox();
            this.labelLoggerSerial = new System.Windows.Forms.Label();
            this.textBoxFirmwareVersion = new System.Windows.Forms.TextBox();
            this.labelFirmwareVersion = new System.Windows.Forms.Label();
            this.textBoxModuleSerial = new System.Windows.Forms.TextBox();
            this.groupBoxComport = new System.Windows.Forms.GroupBox();
            this.textBoxBaudRate = new System.Windows.Forms.TextBox();
            this.buttonClosePort = new System.Windows.Forms.Button();
            this.buttonOpenPort = new System.Windows.Forms.Button();
            this.labelPortBaudrate = new System.Windows.Forms.Label();
            this.comboBoxPortName = new System.Windows.Forms.ComboBox();
            this.labelPortName = new System.Windows.Forms.Label();
            this.groupBoxEntriesPC = new System.Windows.Forms.GroupBox();
            this.groupBoxEntriesDevice = new System.Windows.Forms.GroupBox();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelExceptionText = new System.Windows.Forms.ToolStripStatusLabel();
            this.flowLayoutPanel.SuspendLayout();
            this.groupBoxDataloggerValues.SuspendLayout();
            this.tableLayoutPanelValues.SuspendLayout();
            this.groupBoxExtraInfo.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.cmsExtraOptionProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowInHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowInAnnotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLoadedValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLoadedValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLoadedValues)).BeginInit();
            this.groupBoxDataloggerView.SuspendLayout();
            this.tableLayoutPanelMainView.SuspendLayout();
            this.panelMainSettings.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxModuleInfo.SuspendLayout();
            this.tableLayoutPanelModuleInfo.SuspendLayout();
            this.groupBoxComport.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.groupBoxMenuSettings);
            this.flowLayoutPanel.Controls.Add(this.groupBoxDataloggerValues);
            this.flowLayoutPanel.Controls.Add(this.groupBoxDataloggerView);
            this.flowLayoutPanel.Controls.Add(this.tableLayoutPanelMainView);
            this.flowLayoutPanel.Controls.Add(this.panelCalibration);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(2580, 785);
            this.flowLayoutPanel.TabIndex = 7;
            // 
            // groupBoxMenuSettings
            // 
            this.groupBoxMenuSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxMenuSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxMenuSettings.Name = "groupBoxMenuSettings";
            this.groupBoxMenuSettings.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxMenuSettings.Size = new System.Drawing.Size(365, 507);
            this.groupBoxMenuSettings.TabIndex = 13;
            this.groupBoxMenuSettings.TabStop = false;
            this.groupBoxMenuSettings.Text = "Menu settings";
            // 
            // groupBoxDataloggerValues
            // 
            this.groupBoxDataloggerValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxDataloggerValues.Controls.Add(this.tableLayoutPanelValues);
            this.groupBoxDataloggerValues.Location = new System.Drawing.Point(374, 3);
            this.groupBoxDataloggerValues.Name = "groupBoxDataloggerValues";
            this.groupBoxDataloggerValues.Size = new System.Drawing.Size(700, 507);
            this.groupBoxDataloggerValues.TabIndex = 14;
            this.groupBoxDataloggerValues.TabStop = false;
            this.groupBoxDataloggerValues.Text = "Daten";
            // 
            // tableLayoutPanelValues
            // 
            this.tableLayoutPanelValues.AllowDrop = true;
            this.tableLayoutPanelValues.ColumnCount = 2;
            this.tableLayoutPanelValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 315F));
            this.tableLayoutPanelValues.Controls.Add(this.groupBoxExtraInfo, 1, 0);
            this.tableLayoutPanelValues.Controls.Add(this.gridControlLoadedValues, 0, 0);
            this.tableLayoutPanelValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelValues.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelValues.Name = "tableLayoutPanelValues";
            this.tableLayoutPanelValues.RowCount = 2;
            this.tableLayoutPanelValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            this.tableLayoutPanelValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelValues.Size = new System.Drawing.Size(694, 488);
            this.tableLayoutPanelValues.TabIndex = 2;
            this.tableLayoutPanelValues.DragDrop += new System.Windows.Forms.DragEventHandler(this.tableLayoutPanelValues_DragDrop);
            this.tableLayoutPanelValues.DragEnter += new System.Windows.Forms.DragEventHandler(this.tableLayoutPanelValues_DragEnter);
            this.tableLayoutPanelValues.DragLeave += new System.EventHandler(this.tableLayoutPanelValues_DragLeave);
            this.tableLayoutPanelValues.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.tableLayoutPanelValues_QueryContinueDrag);
            // 
            // groupBoxExtraInfo
            // 
            this.groupBoxExtraInfo.Controls.Add(this.tableLayoutPanelHeader);
            this.groupBoxExtraInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxExtraInfo.Location = new System.Drawing.Point(382, 3);
            this.groupBoxExtraInfo.Name = "groupBoxExtraInfo";
            this.groupBoxExtraInfo.Size = new System.Drawing.Size(309, 344);
            this.groupBoxExtraInfo.TabIndex = 2;
            this.groupBoxExtraInfo.TabStop = false;
            this.groupBoxExtraInfo.Text = "groupBox1";
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 4;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.875F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.125F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowDateInAnnotation, 3, 5);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowDateInHeader, 2, 5);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowRangeInAnnotation, 3, 4);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowRangeInHeader, 2, 4);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowUserNameInAnnotation, 3, 3);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowUserNameInHeader, 2, 3);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowTestPointInAnnotation, 3, 2);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowTestPointInHeader, 2, 2);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowCommentInAnnotation, 3, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.textBoxTestDate, 1, 5);
            this.tableLayoutPanelHeader.Controls.Add(this.labelTestDate, 0, 5);
            this.tableLayoutPanelHeader.Controls.Add(this.labelComment, 0, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.labelTestPoint, 0, 2);
            this.tableLayoutPanelHeader.Controls.Add(this.labelUserName, 0, 3);
            this.tableLayoutPanelHeader.Controls.Add(this.labelRangeCaption, 0, 4);
            this.tableLayoutPanelHeader.Controls.Add(this.textBoxTestPoint, 1, 2);
            this.tableLayoutPanelHeader.Controls.Add(this.textBoxUserName, 1, 3);
            this.tableLayoutPanelHeader.Controls.Add(this.textBoxRangeCaption, 1, 4);
            this.tableLayoutPanelHeader.Controls.Add(this.richTextBoxComment, 1, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.pictureBoxShowInHeader, 2, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pictureBoxShowInAnnotation, 3, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowCommentInHeader, 2, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxShowInChart, 0, 6);
            this.tableLayoutPanelHeader.Controls.Add(this.buttonExportGridAsPdf, 1, 7);
            this.tableLayoutPanelHeader.Controls.Add(this.checkBoxVertLayout, 1, 6);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 8;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(303, 325);
            this.tableLayoutPanelHeader.TabIndex = 1;
            // 
            // checkBoxShowDateInAnnotation
            // 
            this.checkBoxShowDateInAnnotation.AutoSize = true;
            this.checkBoxShowDateInAnnotation.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowDateInAnnotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowDateInAnnotation.Enabled = false;
            this.checkBoxShowDateInAnnotation.Location = new System.Drawing.Point(257, 221);
            this.checkBoxShowDateInAnnotation.Name = "checkBoxShowDateInAnnotation";
            this.checkBoxShowDateInAnnotation.Size = new System.Drawing.Size(43, 24);
            this.checkBoxShowDateInAnnotation.TabIndex = 22;
            this.checkBoxShowDateInAnnotation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxShowDateInAnnotation.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowDateInHeader
            // 
            this.checkBoxShowDateInHeader.AutoSize = true;
            this.checkBoxShowDateInHeader.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowDateInHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowDateInHeader.Enabled = false;
            this.checkBoxShowDateInHeader.Location = new System.Drawing.Point(227, 221);
            this.checkBoxShowDateInHeader.Name = "checkBoxShowDateInHeader";
            this.checkBoxShowDateInHeader.Size = new System.Drawing.Size(24, 24);
            this.checkBoxShowDateInHeader.TabIndex = 21;
            this.checkBoxShowDateInHeader.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxShowDateInHeader.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowRangeInAnnotation
            // 
            this.checkBoxShowRangeInAnnotation.AutoSize = true;
            this.checkBoxShowRangeInAnnotation.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowRangeInAnnotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowRangeInAnnotation.Enabled = false;
            this.checkBoxShowRangeInAnnotation.Location = new System.Drawing.Point(257, 191);
            this.checkBoxShowRangeInAnnotation.Name = "checkBoxShowRangeInAnnotation";
            this.checkBoxShowRangeInAnnotation.Size = new System.Drawing.Size(43, 24);
            this.checkBoxShowRangeInAnnotation.TabIndex = 20;
            this.checkBoxShowRangeInAnnotation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxShowRangeInAnnotation.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowRangeInHeader
            // 
            this.checkBoxShowRangeInHeader.AutoSize = true;
            this.checkBoxShowRangeInHeader.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowRangeInHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowRangeInHeader.Enabled = false;
            this.checkBoxShowRangeInHeader.Location = new System.Drawing.Point(227, 191);
            this.checkBoxShowRangeInHeader.Name = "checkBoxShowRangeInHeader";
            this.checkBoxShowRangeInHeader.Size = new System.Drawing.Size(24, 24);
            this.checkBoxShowRangeInHeader.TabIndex = 19;
            this.checkBoxShowRangeInHeader.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxShowRangeInHeader.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowUserNameInAnnotation
            // 
            this.checkBoxShowUserNameInAnnotation.AutoSize = true;
            this.checkBoxShowUserNameInAnnotation.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowUserNameInAnnotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowUserNameInAnnotation.Enabled = false;
            this.checkBoxShowUserNameInAnnotation.Location = new System.Drawing.Point(257, 161);
            this.checkBoxShowUserNameInAnnotation.Name = "checkBoxShowUserNameInAnnotation";
            this.checkBoxShowUserNameInAnnotation.Size = new System.Drawing.Size(43, 24);
            this.checkBoxShowUserNameInAnnotation.TabIndex = 18;
            this.checkBoxShowUserNameInAnnotation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxShowUserNameInAnnotation.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowUserNameInHeader
            // 
            this.checkBoxShowUserNameInHeader.AutoSize = true;
            this.checkBoxShowUserNameInHeader.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowUserNameInHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowUserNameInHeader.Enabled = false;
            this.checkBoxShowUserNameInHeader.Location = new System.Drawing.Point(227, 161);
            this.checkBoxShowUserNameInHeader.Name = "checkBoxShowUserNameInHeader";
            this.checkBoxShowUserNameInHeader.Size = new System.Drawing.Size(24, 24);
            this.checkBoxShowUserNameInHeader.TabIndex = 17;
            this.checkBoxShowUserNameInHeader.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxShowUserNameInHeader.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowTestPointInAnnotation
            // 
            this.checkBoxShowTestPointInAnnotation.AutoSize = true;
            this.checkBoxShowTestPointInAnnotation.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowTestPointInAnnotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowTestPointInAnnotation.Enabled = false;
            this.checkBoxShowTestPointInAnnotation.Location = new System.Drawing.Point(257, 131);
            this.checkBoxShowTestPointInAnnotation.Name = "checkBoxShowTestPointInAnnotation";
            this.checkBoxShowTestPointInAnnotation.Size = new System.Drawing.Size(43, 24);
            this.checkBoxShowTestPointInAnnotation.TabIndex = 16;
            this.checkBoxShowTestPointInAnnotation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxShowTestPointInAnnotation.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowTestPointInHeader
            // 
            this.checkBoxShowTestPointInHeader.AutoSize = true;
            this.checkBoxShowTestPointInHeader.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowTestPointInHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowTestPointInHeader.Enabled = false;
            this.checkBoxShowTestPointInHeader.Location = new System.Drawing.Point(227, 131);
            this.checkBoxShowTestPointInHeader.Name = "checkBoxShowTestPointInHeader";
            this.checkBoxShowTestPointInHeader.Size = new System.Drawing.Size(24, 24);
            this.checkBoxShowTestPointInHeader.TabIndex = 15;
            this.checkBoxShowTestPointInHeader.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxShowTestPointInHeader.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowCommentInAnnotation
            // 
            this.checkBoxShowCommentInAnnotation.AutoSize = true;
            this.checkBoxShowCommentInAnnotation.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowCommentInAnnotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowCommentInAnnotation.Enabled = false;
            this.checkBoxShowCommentInAnnotation.Location = new System.Drawing.Point(257, 33);
            this.checkBoxShowCommentInAnnotation.Name = "checkBoxShowCommentInAnnotation";
            this.checkBoxShowCommentInAnnotation.Size = new System.Drawing.Size(43, 92);
            this.checkBoxShowCommentInAnnotation.TabIndex = 14;
            this.checkBoxShowCommentInAnnotation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxShowCommentInAnnotation.UseVisualStyleBackColor = true;
            // 
            // textBoxTestDate
            // 
            this.textBoxTestDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxTestDate.Location = new System.Drawing.Point(108, 221);
            this.textBoxTestDate.MaxLength = 20;
            this.textBoxTestDate.Name = "textBoxTestDate";
            this.textBoxTestDate.Size = new System.Drawing.Size(113, 20);
            this.textBoxTestDate.TabIndex = 7;
            // 
            // labelTestDate
            // 
            this.labelTestDate.ContextMenuStrip = this.cmsExtraOptionProps;
            this.labelTestDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTestDate.Location = new System.Drawing.Point(3, 223);
            this.labelTestDate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelTestDate.Name = "labelTestDate";
            this.labelTestDate.Size = new System.Drawing.Size(99, 18);
            this.labelTestDate.TabIndex = 9;
            this.labelTestDate.Text = "label4";
            this.toolTipInfo.SetToolTip(this.labelTestDate, "#########################################################################");
            // 
            // cmsExtraOptionProps
            // 
            this.cmsExtraOptionProps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsiFont,
            this.cmsiColor});
            this.cmsExtraOptionProps.Name = "cmsExtraOptionProps";
            this.cmsExtraOptionProps.Size = new System.Drawing.Size(104, 48);
            // 
            // cmsiFont
            // 
            this.cmsiFont.Name = "cmsiFont";
            this.cmsiFont.Size = new System.Drawing.Size(103, 22);
            this.cmsiFont.Text = "Font";
            this.cmsiFont.Click += new System.EventHandler(this.cmsiFont_Click);
            // 
            // cmsiColor
            // 
            this.cmsiColor.Name = "cmsiColor";
            this.cmsiColor.Size = new System.Drawing.Size(103, 22);
            this.cmsiColor.Text = "Color";
            this.cmsiColor.Click += new System.EventHandler(this.cmsiColor_Click);
            // 
            // labelComment
            // 
            this.labelComment.ContextMenuStrip = this.cmsExtraOptionProps;
            this.labelComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelComment.Location = new System.Drawing.Point(3, 35);
            this.labelComment.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(99, 17);
            this.labelComment.TabIndex = 0;
            this.labelComment.Text = "label1";
            this.toolTipInfo.SetToolTip(this.labelComment, "#########################################################################");
            // 
            // labelTestPoint
            // 
            this.labelTestPoint.ContextMenuStrip = this.cmsExtraOptionProps;
            this.labelTestPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTestPoint.Location = new System.Drawing.Point(3, 133);
            this.labelTestPoint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelTestPoint.Name = "labelTestPoint";
            this.labelTestPoint.Size = new System.Drawing.Size(99, 18);
            this.labelTestPoint.TabIndex = 1;
            this.labelTestPoint.Text = "label2";
            this.toolTipInfo.SetToolTip(this.labelTestPoint, "##########");
            // 
            // labelUserName
            // 
            this.labelUserName.ContextMenuStrip = this.cmsExtraOptionProps;
            this.labelUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelUserName.Location = new System.Drawing.Point(3, 163);
            this.labelUserName.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(99, 18);
            this.labelUserName.TabIndex = 2;
            this.labelUserName.Text = "label3";
            this.toolTipInfo.SetToolTip(this.labelUserName, "##########");
            // 
            // labelRangeCaption
            // 
            this.labelRangeCaption.ContextMenuStrip = this.cmsExtraOptionProps;
            this.labelRangeCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelRangeCaption.Location = new System.Drawing.Point(3, 193);
            this.labelRangeCaption.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelRangeCaption.Name = "labelRangeCaption";
            this.labelRangeCaption.Size = new System.Drawing.Size(99, 18);
            this.labelRangeCaption.TabIndex = 3;
            this.labelRangeCaption.Text = "Pressure range:";
            this.toolTipInfo.SetToolTip(this.labelRangeCaption, "#########################################################################");
            // 
            // textBoxTestPoint
            // 
            this.textBoxTestPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxTestPoint.Location = new System.Drawing.Point(108, 131);
            this.textBoxTestPoint.MaxLength = 20;
            this.textBoxTestPoint.Name = "textBoxTestPoint";
            this.textBoxTestPoint.Size = new System.Drawing.Size(113, 20);
            this.textBoxTestPoint.TabIndex = 4;
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxUserName.Location = new System.Drawing.Point(108, 161);
            this.textBoxUserName.MaxLength = 10;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(113, 20);
            this.textBoxUserName.TabIndex = 5;
            // 
            // textBoxRangeCaption
            // 
            this.textBoxRangeCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxRangeCaption.Location = new System.Drawing.Point(108, 191);
            this.textBoxRangeCaption.MaxLength = 100;
            this.textBoxRangeCaption.Name = "textBoxRangeCaption";
            this.textBoxRangeCaption.Size = new System.Drawing.Size(113, 20);
            this.textBoxRangeCaption.TabIndex = 6;
            // 
            // richTextBoxComment
            // 
            this.richTextBoxComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxComment.Location = new System.Drawing.Point(108, 33);
            this.richTextBoxComment.MaxLength = 100;
            this.richTextBoxComment.Name = "richTextBoxComment";
            this.richTextBoxComment.Size = new System.Drawing.Size(113, 92);
            this.richTextBoxComment.TabIndex = 3;
            this.richTextBoxComment.Text = "";
            // 
            // pictureBoxShowInHeader
            // 
            this.pictureBoxShowInHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxShowInHeader.Image = BD_DAQ.Properties.Resources.add_to_header;
            this.pictureBoxShowInHeader.Location = new System.Drawing.Point(227, 3);
            this.pictureBoxShowInHeader.Name = "pictureBoxShowInHeader";
            this.pictureBoxShowInHeader.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxShowInHeader.TabIndex = 11;
            this.pictureBoxShowInHeader.TabStop = false;
            this.toolTipInfo.SetToolTip(this.pictureBoxShowInHeader, "##########");
            // 
            // pictureBoxShowInAnnotation
            // 
            this.pictureBoxShowInAnnotation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxShowInAnnotation.Image = BD_DAQ.Properties.Resources.add_to_chart_legend;
            this.pictureBoxShowInAnnotation.Location = new System.Drawing.Point(257, 3);
            this.pictureBoxShowInAnnotation.Name = "pictureBoxShowInAnnotation";
            this.pictureBoxShowInAnnotation.Size = new System.Drawing.Size(43, 24);
            this.pictureBoxShowInAnnotation.TabIndex = 12;
            this.pictureBoxShowInAnnotation.TabStop = false;
            this.toolTipInfo.SetToolTip(this.pictureBoxShowInAnnotation, "##########");
            // 
            // checkBoxShowCommentInHeader
            // 
            this.checkBoxShowCommentInHeader.AutoSize = true;
            this.checkBoxShowCommentInHeader.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowCommentInHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxShowCommentInHeader.Enabled = false;
            this.checkBoxShowCommentInHeader.Location = new System.Drawing.Point(227, 33);
            this.checkBoxShowCommentInHeader.Name = "checkBoxShowCommentInHeader";
            this.checkBoxShowCommentInHeader.Size = new System.Drawing.Size(24, 92);
            this.checkBoxShowCommentInHeader.TabIndex = 13;
            this.checkBoxShowCommentInHeader.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxShowCommentInHeader.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowInChart
            // 
            this.checkBoxShowInChart.AutoSize = true;
            this.checkBoxShowInChart.Enabled = false;
            this.checkBoxShowInChart.Location = new System.Drawing.Point(3, 251);
            this.checkBoxShowInChart.Name = "checkBoxShowInChart";
            this.checkBoxShowInChart.Size = new System.Drawing.Size(80, 17);
            this.checkBoxShowInChart.TabIndex = 23;
            this.checkBoxShowInChart.Text = "checkBox1";
            this.checkBoxShowInChart.UseVisualStyleBackColor = true;
            // 
            // buttonExportGridAsPdf
            // 
            this.buttonExportGridAsPdf.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonExportGridAsPdf.Enabled = false;
            this.buttonExportGridAsPdf.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonExportGridAsPdf.Location = new System.Drawing.Point(108, 282);
            this.buttonExportGridAsPdf.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.buttonExportGridAsPdf.Name = "buttonExportGridAsPdf";
            this.buttonExportGridAsPdf.Size = new System.Drawing.Size(113, 30);
            this.buttonExportGridAsPdf.TabIndex = 25;
            this.buttonExportGridAsPdf.Text = "Export";
            this.buttonExportGridAsPdf.UseVisualStyleBackColor = true;
            this.buttonExportGridAsPdf.Click += new System.EventHandler(this.buttonExportGridAsPdf_Click);
            // 
            // checkBoxVertLayout
            // 
            this.checkBoxVertLayout.AutoSize = true;
            this.checkBoxVertLayout.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tableLayoutPanelHeader.SetColumnSpan(this.checkBoxVertLayout, 3);
            this.checkBoxVertLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxVertLayout.Enabled = false;
            this.checkBoxVertLayout.Location = new System.Drawing.Point(108, 251);
            this.checkBoxVertLayout.Name = "checkBoxVertLayout";
            this.checkBoxVertLayout.Padding = new System.Windows.Forms.Padding(80, 0, 15, 0);
            this.checkBoxVertLayout.Size = new System.Drawing.Size(192, 18);
            this.checkBoxVertLayout.TabIndex = 24;
            this.checkBoxVertLayout.Text = "show as list";
            this.checkBoxVertLayout.UseVisualStyleBackColor = true;
            // 
            // gridControlLoadedValues
            // 
            this.gridControlLoadedValues.DataSource = this.bindingSourceLoadedValues;
            this.gridControlLoadedValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlLoadedValues.Location = new System.Drawing.Point(3, 3);
            this.gridControlLoadedValues.MainView = this.gridViewLoadedValues;
            this.gridControlLoadedValues.Name = "gridControlLoadedValues";
            this.tableLayoutPanelValues.SetRowSpan(this.gridControlLoadedValues, 2);
            this.gridControlLoadedValues.Size = new System.Drawing.Size(373, 482);
            this.gridControlLoadedValues.TabIndex = 1;
            this.gridControlLoadedValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLoadedValues});
            this.gridControlLoadedValues.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.gridControlLoadedValues_QueryContinueDrag);
            this.gridControlLoadedValues.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControlLoadedValues_MouseDown);
            this.gridControlLoadedValues.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControlLoadedValues_MouseUp);
            // 
            // bindingSourceLoadedValues
            // 
            this.bindingSourceLoadedValues.AllowNew = false;
            // 
            // gridViewLoadedValues
            // 
            this.gridViewLoadedValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnTimestamp,
            this.gridColumnScaledPressure,
            this.gridColumnScaledTemperature});
            this.gridViewLoadedValues.FooterPanelHeight = 10;
            this.gridViewLoadedValues.GridControl = this.gridControlLoadedValues;
            this.gridViewLoadedValues.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridViewLoadedValues.Name = "gridViewLoadedValues";
            this.gridViewLoadedValues.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewLoadedValues.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewLoadedValues.OptionsCustomization.AllowGroup = false;
            this.gridViewLoadedValues.OptionsPrint.PrintGroupFooter = false;
            this.gridViewLoadedValues.OptionsView.ShowFooter = true;
            this.gridViewLoadedValues.OptionsView.ShowGroupPanel = false;
            this.gridViewLoadedValues.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.GridViewLoadedValuesRowClick);
            this.gridViewLoadedValues.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewLoadedValuesCustomDrawCell);
            this.gridViewLoadedValues.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridViewLoadedValues_CustomDrawFooter);
            this.gridViewLoadedValues.PrintInitialize += new DevExpress.XtraGrid.Views.Base.PrintInitializeEventHandler(this.gridViewLoadedValues_PrintInitialize);
            // 
            // gridColumnTimestamp
            // 
            this.gridColumnTimestamp.Caption = "Timetsamp";
            this.gridColumnTimestamp.DisplayFormat.FormatString = "t";
            this.gridColumnTimestamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnTimestamp.FieldName = "TimeStamp";
            this.gridColumnTimestamp.Name = "gridColumnTimestamp";
            this.gridColumnTimestamp.OptionsColumn.AllowEdit = false;
            this.gridColumnTimestamp.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnTimestamp.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumnTimestamp.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnTimestamp.OptionsColumn.AllowMove = false;
            this.gridColumnTimestamp.OptionsColumn.AllowShowHide = false;
            this.gridColumnTimestamp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnTimestamp.OptionsColumn.ReadOnly = true;
            this.gridColumnTimestamp.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnTimestamp.OptionsFilter.AllowFilter = false;
            this.gridColumnTimestamp.Visible = true;
            this.gridColumnTimestamp.VisibleIndex = 0;
            // 
            // gridColumnScaledPressure
            // 
            this.gridColumnScaledPressure.Caption = "Pressure";
            this.gridColumnScaledPressure.DisplayFormat.FormatString = "##0.000000";
            this.gridColumnScaledPressure.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnScaledPressure.FieldName = "ScaledPressure";
            this.gridColumnScaledPressure.Name = "gridColumnScaledPressure";
            this.gridColumnScaledPressure.OptionsColumn.AllowEdit = false;
            this.gridColumnScaledPressure.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnScaledPressure.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumnScaledPressure.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnScaledPressure.OptionsColumn.AllowMove = false;
            this.gridColumnScaledPressure.OptionsColumn.AllowShowHide = false;
            this.gridColumnScaledPressure.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnScaledPressure.OptionsColumn.ReadOnly = true;
            this.gridColumnScaledPressure.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnScaledPressure.OptionsFilter.AllowFilter = false;
            this.gridColumnScaledPressure.Visible = true;
            this.gridColumnScaledPressure.VisibleIndex = 1;
            // 
            // gridColumnScaledTemperature
            // 
            this.gridColumnScaledTemperature.Caption = "Temperature";
            this.gridColumnScaledTemperature.DisplayFormat.FormatString = "#0.00";
            this.gridColumnScaledTemperature.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnScaledTemperature.FieldName = "ScaledTemperature";
            this.gridColumnScaledTemperature.Name = "gridColumnScaledTemperature";
            this.gridColumnScaledTemperature.OptionsColumn.AllowEdit = false;
            this.gridColumnScaledTemperature.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnScaledTemperature.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumnScaledTemperature.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnScaledTemperature.OptionsColumn.AllowMove = false;
            this.gridColumnScaledTemperature.OptionsColumn.AllowShowHide = false;
            this.gridColumnScaledTemperature.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnScaledTemperature.OptionsColumn.ReadOnly = true;
            this.gridColumnScaledTemperature.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnScaledTemperature.OptionsFilter.AllowFilter = false;
            this.gridColumnScaledTemperature.Visible = true;
            this.gridColumnScaledTemperature.VisibleIndex = 2;
            // 
            // groupBoxDataloggerView
            // 
            this.groupBoxDataloggerView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxDataloggerView.Controls.Add(this.tableLayoutPanelView);
            this.groupBoxDataloggerView.Location = new System.Drawing.Point(1080, 3);
            this.groupBoxDataloggerView.Name = "groupBoxDataloggerView";
            this.groupBoxDataloggerView.Size = new System.Drawing.Size(385, 507);
            this.groupBoxDataloggerView.TabIndex = 15;
            this.groupBoxDataloggerView.TabStop = false;
            this.groupBoxDataloggerView.Text = "Diagramm";
            // 
            // tableLayoutPanelView
            // 
            this.tableLayoutPanelView.ColumnCount = 3;
            this.tableLayoutPanelView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelView.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelView.Name = "tableLayoutPanelView";
            this.tableLayoutPanelView.RowCount = 6;
            this.tableLayoutPanelView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelView.Size = new System.Drawing.Size(379, 488);
            this.tableLayoutPanelView.TabIndex = 0;
            // 
            // tableLayoutPanelMainView
            // 
            this.tableLayoutPanelMainView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanelMainView.ColumnCount = 2;
            this.tableLayoutPanelMainView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 259F));
            this.tableLayoutPanelMainView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMainView.Controls.Add(this.panelMainSettings, 0, 0);
            this.tableLayoutPanelMainView.Controls.Add(this.groupBoxEntriesPC, 1, 2);
            this.tableLayoutPanelMainView.Controls.Add(this.groupBoxEntriesDevice, 1, 0);
            this.tableLayoutPanelMainView.Location = new System.Drawing.Point(1471, 3);
            this.tableLayoutPanelMainView.Name = "tableLayoutPanelMainView";
            this.tableLayoutPanelMainView.RowCount = 4;
            this.tableLayoutPanelMainView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.95943F));
            this.tableLayoutPanelMainView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 31.50985F));
            this.tableLayoutPanelMainView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.78556F));
            this.tableLayoutPanelMainView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelMainView.Size = new System.Drawing.Size(787, 507);
            this.tableLayoutPanelMainView.TabIndex = 16;
            // 
            // panelMainSettings
            // 
            this.panelMainSettings.Controls.Add(this.groupBoxSettings);
            this.panelMainSettings.Controls.Add(this.groupBoxModuleInfo);
            this.panelMainSettings.Controls.Add(this.groupBoxComport);
            this.panelMainSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainSettings.Location = new System.Drawing.Point(3, 3);
            this.panelMainSettings.Name = "panelMainSettings";
            this.tableLayoutPanelMainView.SetRowSpan(this.panelMainSettings, 4);
            this.panelMainSettings.Size = new System.Drawing.Size(253, 501);
            this.panelMainSettings.TabIndex = 20;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.labelSynchTime);
            this.groupBoxSettings.Controls.Add(this.checkBoxSynchronize);
            this.groupBoxSettings.Controls.Add(this.labelSynchronize);
            this.groupBoxSettings.Controls.Add(this.comboBoxLanguage);
            this.groupBoxSettings.Controls.Add(this.labelLanguage);
            this.groupBoxSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSettings.Location = new System.Drawing.Point(0, 370);
            this.groupBoxSettings.Margin = new System.Windows.Forms.Padding(3, 3, 4, 3);
            this.groupBoxSettings.MinimumSize = new System.Drawing.Size(230, 90);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(253, 90);
            this.groupBoxSettings.TabIndex = 16;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Settings";
            // 
            // labelSynchTime
            // 
            this.labelSynchTime.Location = new System.Drawing.Point(6, 62);
            this.labelSynchTime.Name = "labelSynchTime";
            this.labelSynchTime.Size = new System.Drawing.Size(88, 17);
            this.labelSynchTime.TabIndex = 12;
            this.labelSynchTime.Text = "/ Uhrzeit:";
            // 
            // checkBoxSynchronize
            // 
            this.checkBoxSynchronize.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxSynchronize.Location = new System.Drawing.Point(100, 49);
            this.checkBoxSynchronize.Name = "checkBoxSynchronize";
            this.checkBoxSynchronize.Size = new System.Drawing.Size(121, 24);
            this.checkBoxSynchronize.TabIndex = 11;
            this.checkBoxSynchronize.Text = "Sync. PC <-> DM01";
            this.checkBoxSynchronize.UseVisualStyleBackColor = true;
            this.checkBoxSynchronize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxSynchronize_MouseUp);
            // 
            // labelSynchronize
            // 
            this.labelSynchronize.Location = new System.Drawing.Point(6, 47);
            this.labelSynchronize.Name = "labelSynchronize";
            this.labelSynchronize.Size = new System.Drawing.Size(88, 19);
            this.labelSynchronize.TabIndex = 10;
            this.labelSynchronize.Text = "Sync. Datum";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "english",
            "german"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(100, 20);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(147, 21);
            this.comboBoxLanguage.TabIndex = 9;
            this.comboBoxLanguage.DropDownClosed += new System.EventHandler(this.ComboBoxLanguageDropDownClosed);
            this.comboBoxLanguage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ComboBoxLanguageKeyUp);
            // 
            // labelLanguage
            // 
            this.labelLanguage.Location = new System.Drawing.Point(6, 23);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(88, 18);
            this.labelLanguage.TabIndex = 8;
            this.labelLanguage.Text = "Sprache:";
            // 
            // groupBoxModuleInfo
            // 
            this.groupBoxModuleInfo.Controls.Add(this.tableLayoutPanelModuleInfo);
            this.groupBoxModuleInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxModuleInfo.Location = new System.Drawing.Point(0, 135);
            this.groupBoxModuleInfo.Margin = new System.Windows.Forms.Padding(3, 3, 4, 3);
            this.groupBoxModuleInfo.MinimumSize = new System.Drawing.Size(230, 235);
            this.groupBoxModuleInfo.Name = "groupBoxModuleInfo";
            this.groupBoxModuleInfo.Size = new System.Drawing.Size(253, 235);
            this.groupBoxModuleInfo.TabIndex = 15;
            this.groupBoxModuleInfo.TabStop = false;
            this.groupBoxModuleInfo.Text = "Moduleinfo";
            // 
            // tableLayoutPanelModuleInfo
            // 
            this.tableLayoutPanelModuleInfo.ColumnCount = 2;
            this.tableLayoutPanelModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelModuleInfo.Controls.Add(this.textBoxProductionDate, 1, 3);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.labelProductionDate, 0, 3);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.textBoxValuesCount, 1, 7);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.labelLoggerValuesCount, 0, 7);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.textBoxTemperatureRange, 1, 6);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.labelTemperatureRange, 0, 6);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.textBoxPressureKind, 1, 5);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.textBoxPressureRange, 1, 4);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.labelPressureKind, 0, 5);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.labelPressureRange, 0, 4);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.labelModuleSerial, 0, 2);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.textBoxLoggerSerial, 1, 1);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.labelLoggerSerial, 0, 1);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.textBoxFirmwareVersion, 1, 0);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.labelFirmwareVersion, 0, 0);
            this.tableLayoutPanelModuleInfo.Controls.Add(this.textBoxModuleSerial, 1, 2);
            this.tableLayoutPanelModuleInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelModuleInfo.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelModuleInfo.Name = "tableLayoutPanelModuleInfo";
            this.tableLayoutPanelModuleInfo.RowCount = 9;
            this.tableLayoutPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelModuleInfo.Size = new System.Drawing.Size(247, 219);
            this.tableLayoutPanelModuleInfo.TabIndex = 16;
            // 
            // textBoxProductionDate
            // 
            this.textBoxProductionDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxProductionDate.Location = new System.Drawing.Point(125, 75);
            this.textBoxProductionDate.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.textBoxProductionDate.Name = "textBoxProductionDate";
            this.textBoxProductionDate.ReadOnly = true;
            this.textBoxProductionDate.Size = new System.Drawing.Size(117, 20);
            this.textBoxProductionDate.TabIndex = 17;
            this.textBoxProductionDate.Text = "25.11.2016";
            // 
            // labelProductionDate
            // 
            this.labelProductionDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelProductionDate.Location = new System.Drawing.Point(3, 75);
            this.labelProductionDate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelProductionDate.Name = "labelProductionDate";
            this.labelProductionDate.Size = new System.Drawing.Size(114, 16);
            this.labelProductionDate.TabIndex = 16;
            this.labelProductionDate.Text = "Herstelldatum:";
            // 
            // textBoxValuesCount
            // 
            this.textBoxValuesCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxValuesCount.Location = new System.Drawing.Point(125, 171);
            this.textBoxValuesCount.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.textBoxValuesCount.Name = "textBoxValuesCount";
            this.textBoxValuesCount.ReadOnly = true;
            this.textBoxValuesCount.Size = new System.Drawing.Size(117, 20);
            this.textBoxValuesCount.TabIndex = 15;
            this.textBoxValuesCount.Text = "3200";
            // 
            // labelLoggerValuesCount
            // 
            this.labelLoggerValuesCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLoggerValuesCount.Location = new System.Drawing.Point(3, 171);
            this.labelLoggerValuesCount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelLoggerValuesCount.Name = "labelLoggerValuesCount";
            this.labelLoggerValuesCount.Size = new System.Drawing.Size(114, 16);
            this.labelLoggerValuesCount.TabIndex = 14;
            this.labelLoggerValuesCount.Text = "Datenloggereinträge:";
            // 
            // textBoxTemperatureRange
            // 
            this.textBoxTemperatureRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxTemperatureRange.Location = new System.Drawing.Point(125, 147);
            this.textBoxTemperatureRange.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.textBoxTemperatureRange.Name = "textBoxTemperatureRange";
            this.textBoxTemperatureRange.ReadOnly = true;
            this.textBoxTemperatureRange.Size = new System.Drawing.Size(117, 20);
            this.textBoxTemperatureRange.TabIndex = 13;
            this.textBoxTemperatureRange.Text = "0 ... 80 °C";
            // 
            // labelTemperatureRange
            // 
            this.labelTemperatureRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTemperatureRange.Location = new System.Drawing.Point(3, 147);
            this.labelTemperatureRange.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelTemperatureRange.Name = "labelTemperatureRange";
            this.labelTemperatureRange.Size = new System.Drawing.Size(114, 16);
            this.labelTemperatureRange.TabIndex = 12;
            this.labelTemperatureRange.Text = "Temperaturbereich:";
            // 
            // textBoxPressureKind
            // 
            this.textBoxPressureKind.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxPressureKind.Location = new System.Drawing.Point(125, 123);
            this.textBoxPressureKind.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.textBoxPressureKind.Name = "textBoxPressureKind";
            this.textBoxPressureKind.ReadOnly = true;
            this.textBoxPressureKind.Size = new System.Drawing.Size(117, 20);
            this.textBoxPressureKind.TabIndex = 11;
            this.textBoxPressureKind.Text = "relative / gauge";
            // 
            // textBoxPressureRange
            // 
            this.textBoxPressureRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxPressureRange.Location = new System.Drawing.Point(125, 99);
            this.textBoxPressureRange.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.textBoxPressureRange.Name = "textBoxPressureRange";
            this.textBoxPressureRange.ReadOnly = true;
            this.textBoxPressureRange.Size = new System.Drawing.Size(117, 20);
            this.textBoxPressureRange.TabIndex = 10;
            this.textBoxPressureRange.Text = "0,000 ... 25,000 bar";
            // 
            // labelPressureKind
            // 
            this.labelPressureKind.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPressureKind.Location = new System.Drawing.Point(3, 123);
            this.labelPressureKind.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelPressureKind.Name = "labelPressureKind";
            this.labelPressureKind.Size = new System.Drawing.Size(114, 16);
            this.labelPressureKind.TabIndex = 9;
            this.labelPressureKind.Text = "Druckart:";
            // 
            // labelPressureRange
            // 
            this.labelPressureRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPressureRange.Location = new System.Drawing.Point(3, 99);
            this.labelPressureRange.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelPressureRange.Name = "labelPressureRange";
            this.labelPressureRange.Size = new System.Drawing.Size(114, 16);
            this.labelPressureRange.TabIndex = 7;
            this.labelPressureRange.Text = "Druckbereich:";
            // 
            // labelModuleSerial
            // 
            this.labelModuleSerial.ContextMenuStrip = this.cmsExtraOptionProps;
            this.labelModuleSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelModuleSerial.Location = new System.Drawing.Point(3, 51);
            this.labelModuleSerial.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelModuleSerial.Name = "labelModuleSerial";
            this.labelModuleSerial.Size = new System.Drawing.Size(114, 16);
            this.labelModuleSerial.TabIndex = 5;
            this.labelModuleSerial.Text = "Seriennummer Modul:";
            this.toolTipInfo.SetToolTip(this.labelModuleSerial, "#########################################################################");
            // 
            // textBoxLoggerSerial
            // 
            this.textBoxLoggerSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxLoggerSerial.Location = new System.Drawing.Point(125, 27);
            this.textBoxLoggerSerial.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.textBoxLoggerSerial.Name = "textBoxLoggerSerial";
            this.textBoxLoggerSerial.ReadOnly = true;
            this.textBoxLoggerSerial.Size = new System.Drawing.Size(117, 20);
            this.textBoxLoggerSerial.TabIndex = 4;
            this.textBoxLoggerSerial.Text = "1000276956";
            // 
            // labelLoggerSerial
            // 
            this.labelLoggerSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLoggerSerial.Location = new System.Drawing.Point(3, 27);
            this.labelLoggerSerial.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelLoggerSerial.Name = "labelLoggerSerial";
            this.labelLoggerSerial.Size = new System.Drawing.Size(114, 16);
            this.labelLoggerSerial.TabIndex = 3;
            this.labelLoggerSerial.Text = "Seriennummer Gerät:";
            // 
            // textBoxFirmwareVersion
            // 
            this.textBoxFirmwareVersion.Location = new System.Drawing.Point(125, 3);
            this.textBoxFirmwareVersion.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.textBoxFirmwareVersion.Name = "textBoxFirmwareVersion";
            this.textBoxFirmwareVersion.ReadOnly = true;
            this.textBoxFirmwareVersion.Size = new System.Drawing.Size(54, 20);
            this.textBoxFirmwareVersion.TabIndex = 2;
            this.textBoxFirmwareVersion.Text = "3.1";
            // 
            // labelFirmwareVersion
            // 
            this.labelFirmwareVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelFirmwareVersion.Location = new System.Drawing.Point(3, 3);
            this.labelFirmwareVersion.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelFirmwareVersion.Name = "labelFirmwareVersion";
            this.labelFirmwareVersion.Size = new System.Drawing.Size(114, 16);
            this.labelFirmwareVersion.TabIndex = 1;
            this.labelFirmwareVersion.Text = "Firmware:";
            // 
            // textBoxModuleSerial
            // 
            this.textBoxModuleSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxModuleSerial.Location = new System.Drawing.Point(125, 51);
            this.textBoxModuleSerial.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.textBoxModuleSerial.Name = "textBoxModuleSerial";
            this.textBoxModuleSerial.ReadOnly = true;
            this.textBoxModuleSerial.Size = new System.Drawing.Size(117, 20);
            this.textBoxModuleSerial.TabIndex = 6;
            this.textBoxModuleSerial.Text = "1000276956";
            // 
            // groupBoxComport
            // 
            this.groupBoxComport.Controls.Add(this.textBoxBaudRate);
            this.groupBoxComport.Controls.Add(this.buttonClosePort);
            this.groupBoxComport.Controls.Add(this.buttonOpenPort);
            this.groupBoxComport.Controls.Add(this.labelPortBaudrate);
            this.groupBoxComport.Controls.Add(this.comboBoxPortName);
            this.groupBoxComport.Controls.Add(this.labelPortName);
            this.groupBoxComport.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxComport.Location = new System.Drawing.Point(0, 0);
            this.groupBoxComport.Margin = new System.Windows.Forms.Padding(3, 3, 4, 3);
            this.groupBoxComport.MinimumSize = new System.Drawing.Size(230, 110);
            this.groupBoxComport.Name = "groupBoxComport";
            this.groupBoxComport.Size = new System.Drawing.Size(253, 135);
            this.groupBoxComport.TabIndex = 14;
            this.groupBoxComport.TabStop = false;
            this.groupBoxComport.Text = "Comport";
            // 
            // textBoxBaudRate
            // 
            this.textBoxBaudRate.Location = new System.Drawing.Point(126, 42);
            this.textBoxBaudRate.Name = "textBoxBaudRate";
            this.textBoxBaudRate.ReadOnly = true;
            this.textBoxBaudRate.Size = new System.Drawing.Size(120, 20);
            this.textBoxBaudRate.TabIndex = 10;
            // 
            // buttonClosePort
            // 
            this.buttonClosePort.Enabled = false;
            this.buttonClosePort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonClosePort.Location = new System.Drawing.Point(142, 77);
            this.buttonClosePort.Name = "buttonClosePort";
            this.buttonClosePort.Size = new System.Drawing.Size(79, 52);
            this.buttonClosePort.TabIndex = 9;
            this.buttonClosePort.Text = "Close";
            this.buttonClosePort.UseVisualStyleBackColor = true;
            this.buttonClosePort.Click += new System.EventHandler(this.buttonClosePortClick);
            // 
            // buttonOpenPort
            // 
            this.buttonOpenPort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonOpenPort.Location = new System.Drawing.Point(36, 77);
            this.buttonOpenPort.Name = "buttonOpenPort";
            this.buttonOpenPort.Size = new System.Drawing.Size(79, 52);
            this.buttonOpenPort.TabIndex = 8;
            this.buttonOpenPort.Text = "Open";
            this.buttonOpenPort.UseVisualStyleBackColor = true;
            this.buttonOpenPort.Click += new System.EventHandler(this.ButtonOpenPortClick);
            // 
            // labelPortBaudrate
            // 
            this.labelPortBaudrate.Location = new System.Drawing.Point(6, 45);
            this.labelPortBaudrate.Name = "labelPortBaudrate";
            this.labelPortBaudrate.Size = new System.Drawing.Size(88, 18);
            this.labelPortBaudrate.TabIndex = 2;
            this.labelPortBaudrate.Text = "Baudrate:";
            // 
            // comboBoxPortName
            // 
            this.comboBoxPortName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxPortName.FormattingEnabled = true;
            this.comboBoxPortName.Location = new System.Drawing.Point(126, 15);
            this.comboBoxPortName.Name = "comboBoxPortName";
            this.comboBoxPortName.Size = new System.Drawing.Size(120, 21);
            this.comboBoxPortName.TabIndex = 1;
            // 
            // labelPortName
            // 
            this.labelPortName.Location = new System.Drawing.Point(6, 18);
            this.labelPortName.Name = "labelPortName";
            this.labelPortName.Size = new System.Drawing.Size(88, 18);
            this.labelPortName.TabIndex = 0;
            this.labelPortName.Text = "Port:";
            // 
            // groupBoxEntriesPC
            // 
            this.groupBoxEntriesPC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEntriesPC.Location = new System.Drawing.Point(262, 269);
            this.groupBoxEntriesPC.Name = "groupBoxEntriesPC";
            this.tableLayoutPanelMainView.SetRowSpan(this.groupBoxEntriesPC, 2);
            this.groupBoxEntriesPC.Size = new System.Drawing.Size(522, 235);
            this.groupBoxEntriesPC.TabIndex = 12;
            this.groupBoxEntriesPC.TabStop = false;
            this.groupBoxEntriesPC.Text = "Aufzeichnungen (PC)";
            // 
            // groupBoxEntriesDevice
            // 
            this.groupBoxEntriesDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEntriesDevice.Location = new System.Drawing.Point(262, 3);
            this.groupBoxEntriesDevice.Name = "groupBoxEntriesDevice";
            this.tableLayoutPanelMainView.SetRowSpan(this.groupBoxEntriesDevice, 2);
            this.groupBoxEntriesDevice.Size = new System.Drawing.Size(522, 260);
            this.groupBoxEntriesDevice.TabIndex = 11;
            this.groupBoxEntriesDevice.TabStop = false;
            this.groupBoxEntriesDevice.Text = "Aufzeichnungen (DM01)";
            // 
            // panelCalibration
            // 
            this.panelCalibration.Location = new System.Drawing.Point(2264, 3);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(350, 500);
            this.panelCalibration.TabIndex = 17;
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.OwnerDraw = true;
            this.toolTipInfo.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipInfo_Draw);
            this.toolTipInfo.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTipInfo_Popup);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelExceptionText});
            this.statusStripMain.Location = new System.Drawing.Point(0, 763);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(2580, 22);
            this.statusStripMain.TabIndex = 8;
            this.statusStripMain.Text = "statusStrip1";
            // 
            // toolStripStatusLabelExceptionText
            // 
            this.toolStripStatusLabelExceptionText.Name = "toolStripStatusLabelExceptionText";
            this.toolStripStatusLabelExceptionText.Size = new System.Drawing.Size(0, 17);
            // 
            // UCDm01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "UCDm01";
            this.Size = new System.Drawing.Size(2580, 785);
            this.SizeChanged += new System.EventHandler(this.UCDm01_SizeChanged);
            this.flowLayoutPanel.ResumeLayout(false);
            this.groupBoxDataloggerValues.ResumeLayout(false);
            this.tableLayoutPanelValues.ResumeLayout(false);
            this.groupBoxExtraInfo.ResumeLayout(false);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.cmsExtraOptionProps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowInHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowInAnnotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLoadedValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLoadedValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLoadedValues)).EndInit();
            this.groupBoxDataloggerView.ResumeLayout(false);
            this.tableLayoutPanelMainView.ResumeLayout(false);
            this.panelMainSettings.ResumeLayout(false);
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxModuleInfo.ResumeLayout(false);
            this.tableLayoutPanelModuleInfo.ResumeLayout(false);
            this.tableLayoutPanelModuleInfo.PerformLayout();
            this.groupBoxComport.ResumeLayout(false);
            this.groupBoxComport.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
