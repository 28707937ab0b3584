namespace BD_DAQ.GUI 
{
	using Beldazo.Datalogger;
	using Beldazo.Helpers;
	using Beldazo.PressureDevices;
	using BD_DAQ;
	using BD_DAQ.Properties;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using NLog;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	partial class UCLocalStorage 
	{
		private IContainer components;
		private TableLayoutPanel tableLayoutPanelLocalStorage;
		private Button buttonBrowseLocalStorage;
		private ProgressBar progressBarShowCurves;
		private Button buttonShowCurve;
		private Button buttonDeleteFrom;
		private TreeList treeListLocalStorage;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStartValue;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEndValue;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCount;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSerialNumber;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPressureRange;
		private BindingSource bindingSourceEntries;
		private TextBox textBoxLocalStoragePath;
		private BackgroundWorker backgroundWorkerDownload;
		private BackgroundWorker backgroundWorkerEnumerateFiles;
		private Button buttonStopLoading;
		private Button buttonGenerateTests;
		private Button buttonOpenPath;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanelLocalStorage = new System.Windows.Forms.TableLayoutPanel();
			this.buttonOpenPath = new System.Windows.Forms.Button();
			this.buttonStopLoading = new System.Windows.Forms.Button();
			this.buttonShowCurve = new System.Windows.Forms.Button();
			this.progressBarShowCurves = new System.Windows.Forms.ProgressBar();
			this.treeListLocalStorage = new DevExpress.XtraTreeList.TreeList();
			this.tlcStartValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcEndValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcSerialNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcPressureRange = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bindingSourceEntries = new System.Windows.Forms.BindingSource(this.components);
			this.buttonBrowseLocalStorage = new System.Windows.Forms.Button();
			this.textBoxLocalStoragePath = new System.Windows.Forms.TextBox();
			this.buttonDeleteFrom = new System.Windows.Forms.Button();
			this.buttonGenerateTests = new System.Windows.Forms.Button();
			this.backgroundWorkerDownload = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorkerEnumerateFiles = new System.ComponentModel.BackgroundWorker();
			this.tableLayoutPanelLocalStorage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListLocalStorage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceEntries)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanelLocalStorage
			// 
			this.tableLayoutPanelLocalStorage.ColumnCount = 5;
			this.tableLayoutPanelLocalStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanelLocalStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanelLocalStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanelLocalStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelLocalStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanelLocalStorage.Controls.Add(this.buttonOpenPath, 4, 0);
			this.tableLayoutPanelLocalStorage.Controls.Add(this.buttonStopLoading, 1, 4);
			this.tableLayoutPanelLocalStorage.Controls.Add(this.buttonShowCurve, 0, 4);
			this.tableLayoutPanelLocalStorage.Controls.Add(this.progressBarShowCurves, 0, 3);
			this.tableLayoutPanelLocalStorage.Controls.Add(this.treeListLocalStorage, 0, 1);
			this.tableLayoutPanelLocalStorage.Controls.Add(this.buttonBrowseLocalStorage, 0, 0);
			this.tableLayoutPanelLocalStorage.Controls.Add(this.textBoxLocalStoragePath, 1, 0);
			this.tableLayoutPanelLocalStorage.Controls.Add(this.buttonDeleteFrom, 2, 4);
			this.tableLayoutPanelLocalStorage.Controls.Add(this.buttonGenerateTests, 3, 4);
			this.tableLayoutPanelLocalStorage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelLocalStorage.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelLocalStorage.Name = "tableLayoutPanelLocalStorage";
			this.tableLayoutPanelLocalStorage.RowCount = 5;
			this.tableLayoutPanelLocalStorage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanelLocalStorage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.6F));
			this.tableLayoutPanelLocalStorage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 58.4F));
			this.tableLayoutPanelLocalStorage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
			this.tableLayoutPanelLocalStorage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
			this.tableLayoutPanelLocalStorage.Size = new System.Drawing.Size(605, 316);
			this.tableLayoutPanelLocalStorage.TabIndex = 0;
			this.tableLayoutPanelLocalStorage.Paint += new System.Windows.Forms.PaintEventHandler(this.TableLayoutPanelPaint);
			// 
			// buttonOpenPath
			// 
			this.buttonOpenPath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonOpenPath.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonOpenPath.Location = new System.Drawing.Point(513, 8);
			this.buttonOpenPath.Margin = new System.Windows.Forms.Padding(8);
			this.buttonOpenPath.Name = "buttonOpenPath";
			this.buttonOpenPath.Size = new System.Drawing.Size(84, 24);
			this.buttonOpenPath.TabIndex = 23;
			this.buttonOpenPath.Text = "Open";
			this.buttonOpenPath.UseVisualStyleBackColor = true;
			this.buttonOpenPath.Click += new System.EventHandler(this.buttonOpenPath_Click);
			// 
			// buttonStopLoading
			// 
			this.buttonStopLoading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonStopLoading.Enabled = false;
			this.buttonStopLoading.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonStopLoading.Location = new System.Drawing.Point(108, 265);
			this.buttonStopLoading.Margin = new System.Windows.Forms.Padding(8, 12, 8, 27);
			this.buttonStopLoading.Name = "buttonStopLoading";
			this.buttonStopLoading.Size = new System.Drawing.Size(84, 24);
			this.buttonStopLoading.TabIndex = 21;
			this.buttonStopLoading.Text = "Stop loading";
			this.buttonStopLoading.UseVisualStyleBackColor = true;
			this.buttonStopLoading.Click += new System.EventHandler(this.ButtonStopLoadingClick);
			// 
			// buttonShowCurve
			// 
			this.buttonShowCurve.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonShowCurve.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonShowCurve.Location = new System.Drawing.Point(8, 265);
			this.buttonShowCurve.Margin = new System.Windows.Forms.Padding(8, 12, 8, 27);
			this.buttonShowCurve.Name = "buttonShowCurve";
			this.buttonShowCurve.Size = new System.Drawing.Size(84, 24);
			this.buttonShowCurve.TabIndex = 20;
			this.buttonShowCurve.Text = "Anzeigen";
			this.buttonShowCurve.UseVisualStyleBackColor = true;
			this.buttonShowCurve.Click += new System.EventHandler(this.ButtonShowCurveClick);
			// 
			// progressBarShowCurves
			// 
			this.tableLayoutPanelLocalStorage.SetColumnSpan(this.progressBarShowCurves, 5);
			this.progressBarShowCurves.Dock = System.Windows.Forms.DockStyle.Fill;
			this.progressBarShowCurves.Location = new System.Drawing.Point(3, 237);
			this.progressBarShowCurves.Name = "progressBarShowCurves";
			this.progressBarShowCurves.Size = new System.Drawing.Size(599, 13);
			this.progressBarShowCurves.TabIndex = 12;
			// 
			// treeListLocalStorage
			// 
			this.treeListLocalStorage.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcStartValue,
            this.tlcEndValue,
            this.tlcCount,
            this.tlcSerialNumber,
            this.tlcPressureRange});
			this.tableLayoutPanelLocalStorage.SetColumnSpan(this.treeListLocalStorage, 5);
			this.treeListLocalStorage.DataSource = this.bindingSourceEntries;
			this.treeListLocalStorage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeListLocalStorage.Location = new System.Drawing.Point(3, 43);
			this.treeListLocalStorage.Name = "treeListLocalStorage";
			this.treeListLocalStorage.OptionsBehavior.AllowCopyToClipboard = false;
			this.treeListLocalStorage.OptionsBehavior.AllowExpandOnDblClick = false;
			this.treeListLocalStorage.OptionsBehavior.AllowQuickHideColumns = false;
			this.treeListLocalStorage.OptionsBehavior.AutoPopulateColumns = false;
			this.treeListLocalStorage.OptionsBehavior.Editable = false;
			this.treeListLocalStorage.OptionsLayout.AddNewColumns = false;
			this.treeListLocalStorage.OptionsMenu.EnableColumnMenu = false;
			this.treeListLocalStorage.OptionsMenu.EnableFooterMenu = false;
			this.treeListLocalStorage.OptionsMenu.ShowAutoFilterRowItem = false;
			this.treeListLocalStorage.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeListLocalStorage.OptionsView.ShowButtons = false;
			this.treeListLocalStorage.OptionsView.ShowCheckBoxes = true;
			this.tableLayoutPanelLocalStorage.SetRowSpan(this.treeListLocalStorage, 2);
			this.treeListLocalStorage.Size = new System.Drawing.Size(599, 188);
			this.treeListLocalStorage.TabIndex = 16;
			this.treeListLocalStorage.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.TreeListLocalStorageGetNodeDisplayValue);
			this.treeListLocalStorage.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.TreeListLocalStorageBeforeCheckNode);
			// 
			// tlcStartValue
			// 
			this.tlcStartValue.Caption = "Start value";
			this.tlcStartValue.FieldName = "StartTimeFormated";
			this.tlcStartValue.MinWidth = 32;
			this.tlcStartValue.Name = "tlcStartValue";
			this.tlcStartValue.OptionsColumn.AllowEdit = false;
			this.tlcStartValue.OptionsColumn.AllowMove = false;
			this.tlcStartValue.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcStartValue.OptionsColumn.ReadOnly = true;
			this.tlcStartValue.Visible = true;
			this.tlcStartValue.VisibleIndex = 0;
			// 
			// tlcEndValue
			// 
			this.tlcEndValue.Caption = "End value";
			this.tlcEndValue.FieldName = "EndTimeFormated";
			this.tlcEndValue.Name = "tlcEndValue";
			this.tlcEndValue.OptionsColumn.AllowEdit = false;
			this.tlcEndValue.OptionsColumn.AllowMove = false;
			this.tlcEndValue.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcEndValue.OptionsColumn.ReadOnly = true;
			this.tlcEndValue.Visible = true;
			this.tlcEndValue.VisibleIndex = 1;
			// 
			// tlcCount
			// 
			this.tlcCount.Caption = "Count";
			this.tlcCount.FieldName = "Count";
			this.tlcCount.Name = "tlcCount";
			this.tlcCount.OptionsColumn.AllowEdit = false;
			this.tlcCount.OptionsColumn.AllowMove = false;
			this.tlcCount.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcCount.OptionsColumn.ReadOnly = true;
			this.tlcCount.Visible = true;
			this.tlcCount.VisibleIndex = 2;
			// 
			// tlcSerialNumber
			// 
			this.tlcSerialNumber.Caption = "Serial number";
			this.tlcSerialNumber.FieldName = "SerialNumberModul";
			this.tlcSerialNumber.Name = "tlcSerialNumber";
			this.tlcSerialNumber.OptionsColumn.AllowEdit = false;
			this.tlcSerialNumber.OptionsColumn.AllowMove = false;
			this.tlcSerialNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcSerialNumber.OptionsColumn.ReadOnly = true;
			this.tlcSerialNumber.Visible = true;
			this.tlcSerialNumber.VisibleIndex = 3;
			// 
			// tlcPressureRange
			// 
			this.tlcPressureRange.Caption = "Pressure range";
			this.tlcPressureRange.FieldName = "PressureRangeFormated";
			this.tlcPressureRange.Name = "tlcPressureRange";
			this.tlcPressureRange.OptionsColumn.AllowEdit = false;
			this.tlcPressureRange.OptionsColumn.AllowMove = false;
			this.tlcPressureRange.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcPressureRange.OptionsColumn.ReadOnly = true;
			this.tlcPressureRange.Visible = true;
			this.tlcPressureRange.VisibleIndex = 4;
			// 
			// buttonBrowseLocalStorage
			// 
			this.buttonBrowseLocalStorage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonBrowseLocalStorage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonBrowseLocalStorage.ImageKey = "(none)";
			this.buttonBrowseLocalStorage.Location = new System.Drawing.Point(8, 8);
			this.buttonBrowseLocalStorage.Margin = new System.Windows.Forms.Padding(8);
			this.buttonBrowseLocalStorage.Name = "buttonBrowseLocalStorage";
			this.buttonBrowseLocalStorage.Size = new System.Drawing.Size(84, 24);
			this.buttonBrowseLocalStorage.TabIndex = 17;
			this.buttonBrowseLocalStorage.Text = "Durchsuchen";
			this.buttonBrowseLocalStorage.UseVisualStyleBackColor = true;
			this.buttonBrowseLocalStorage.Click += new System.EventHandler(this.ButtonBrowseLocalStorageClick);
			// 
			// textBoxLocalStoragePath
			// 
			this.tableLayoutPanelLocalStorage.SetColumnSpan(this.textBoxLocalStoragePath, 3);
			this.textBoxLocalStoragePath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxLocalStoragePath.Location = new System.Drawing.Point(110, 10);
			this.textBoxLocalStoragePath.Margin = new System.Windows.Forms.Padding(10);
			this.textBoxLocalStoragePath.Name = "textBoxLocalStoragePath";
			this.textBoxLocalStoragePath.ReadOnly = true;
			this.textBoxLocalStoragePath.Size = new System.Drawing.Size(385, 20);
			this.textBoxLocalStoragePath.TabIndex = 19;
			// 
			// buttonDeleteFrom
			// 
			this.buttonDeleteFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonDeleteFrom.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonDeleteFrom.Location = new System.Drawing.Point(208, 265);
			this.buttonDeleteFrom.Margin = new System.Windows.Forms.Padding(8, 12, 8, 27);
			this.buttonDeleteFrom.Name = "buttonDeleteFrom";
			this.buttonDeleteFrom.Size = new System.Drawing.Size(84, 24);
			this.buttonDeleteFrom.TabIndex = 15;
			this.buttonDeleteFrom.Text = "Löschen";
			this.buttonDeleteFrom.UseVisualStyleBackColor = true;
			this.buttonDeleteFrom.Click += new System.EventHandler(this.ButtonDeleteFromClick);
			// 
			// buttonGenerateTests
			// 
			this.buttonGenerateTests.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonGenerateTests.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonGenerateTests.Location = new System.Drawing.Point(308, 265);
			this.buttonGenerateTests.Margin = new System.Windows.Forms.Padding(8, 12, 8, 27);
			this.buttonGenerateTests.Name = "buttonGenerateTests";
			this.buttonGenerateTests.Size = new System.Drawing.Size(75, 24);
			this.buttonGenerateTests.TabIndex = 22;
			this.buttonGenerateTests.Text = "Tests";
			this.buttonGenerateTests.UseVisualStyleBackColor = true;
			this.buttonGenerateTests.Visible = false;
			this.buttonGenerateTests.Click += new System.EventHandler(this.ButtonGenerateTestsClick);
			// 
			// backgroundWorkerDownload
			// 
			this.backgroundWorkerDownload.WorkerReportsProgress = true;
			this.backgroundWorkerDownload.WorkerSupportsCancellation = true;
			this.backgroundWorkerDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDownloadDoWork);
			this.backgroundWorkerDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerDownloadProgressChanged);
			this.backgroundWorkerDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerDownloadRunWorkerCompleted);
			// 
			// backgroundWorkerEnumerateFiles
			// 
			this.backgroundWorkerEnumerateFiles.WorkerReportsProgress = true;
			this.backgroundWorkerEnumerateFiles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerEnumerateFilesDoWork);
			this.backgroundWorkerEnumerateFiles.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerEnumerateFilesProgressChanged);
			this.backgroundWorkerEnumerateFiles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerEnumerateFilesRunWorkerCompleted);
			// 
			// UCLocalStorage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelLocalStorage);
			this.Name = "UCLocalStorage";
			this.Size = new System.Drawing.Size(605, 316);
			this.tableLayoutPanelLocalStorage.ResumeLayout(false);
			this.tableLayoutPanelLocalStorage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListLocalStorage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceEntries)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
