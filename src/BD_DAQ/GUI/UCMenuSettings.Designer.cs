namespace BD_DAQ.GUI
{
	partial class UCMenuSettings
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTipInfo;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMenuSettings;
		private System.Windows.Forms.Label labelDateTime;
		private System.Windows.Forms.Panel panelDateTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerLoggerDate;
		private System.Windows.Forms.Label labelUnitPressure;
		private System.Windows.Forms.ComboBox comboBoxUnitPressure;
		private System.Windows.Forms.Label labelUnitTemperature;
		private System.Windows.Forms.ComboBox comboBoxTemperatureUnit;
		private System.Windows.Forms.Label labelLoggerLanguage;
		private System.Windows.Forms.Panel panelLanguage;
		private System.Windows.Forms.RadioButton radioButtonGerman;
		private System.Windows.Forms.RadioButton radioButtonEnglish;
		private System.Windows.Forms.Label labelMeasurementRate;
		private System.Windows.Forms.Panel panelMeasRate;
		private System.Windows.Forms.RadioButton radioButton50PerSec;
		private System.Windows.Forms.RadioButton radioButtonTwoPerSec;
		private System.Windows.Forms.RadioButton radioButtonOnePerSec;
		private System.Windows.Forms.Label labelSwitchOffTime;
		private System.Windows.Forms.Panel panelswitchOffTime;
		private System.Windows.Forms.Label labelSwitchOffTimeMax;
		private System.Windows.Forms.Label labelSwitchOffTimeOff;
		private System.Windows.Forms.TrackBar trackBarSwitchOffTime;
		private System.Windows.Forms.Label labelDataloggerMode;
		private System.Windows.Forms.ComboBox comboBoxDataloggerMode;
		private System.Windows.Forms.Label labelDataloggerIntervall;
		private System.Windows.Forms.Panel panelDataloggerIntervall;
		private System.Windows.Forms.ComboBox comboBoxDataloggerIntervall;
		private System.Windows.Forms.NumericUpDown numericUpDownDataloggerEventMultiplier;
		private System.Windows.Forms.Label labelDataloggerTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerLogTime;
		private System.Windows.Forms.Label labelDeleteLoggedItems;
		private System.Windows.Forms.ComboBox comboBoxDeleteLoggedValues;
		private System.Windows.Forms.Label labelFunctionLeftButton;
		private System.Windows.Forms.ComboBox comboBoxFunctionLeftButton;
		private System.Windows.Forms.Label labelFunctionRightButton;
		private System.Windows.Forms.ComboBox comboBoxFunctionRightButton;
		private System.Windows.Forms.Label labelBacklightOnTime;
		private System.Windows.Forms.Panel panelBacklightOnTime;
		private System.Windows.Forms.Label labelBacklightTimeMax;
		private System.Windows.Forms.Label labelBacklightTimeOff;
		private System.Windows.Forms.TrackBar trackBarBacklightTime;
		private System.Windows.Forms.Label labelBacklightBrightness;
		private System.Windows.Forms.Panel panelBacklightBrightness;
		private System.Windows.Forms.Label labelBachlightBrightnessMax;
		private System.Windows.Forms.Label labelBacklightBrightnessMin;
		private System.Windows.Forms.TrackBar trackBarBacklightBrightness;
		private System.Windows.Forms.Label labelDampingTime;
		private System.Windows.Forms.Panel panelDampingTime;
		private System.Windows.Forms.Label labelDampingTimeMax;
		private System.Windows.Forms.Label labelDampingOff;
		private System.Windows.Forms.TrackBar trackBarDamping;
		private System.Windows.Forms.Label labelLeakageTag;
		private System.Windows.Forms.TextBox textBoxLeakageTag;
		private System.Windows.Forms.Label labelLeakageLength;
		private System.Windows.Forms.NumericUpDown numericUpDownLeakageLength;
		private System.Windows.Forms.Label labelLeakageLowerLimitInPercent;
		private System.Windows.Forms.NumericUpDown numericUpDownLeakageLowerLimitInPercent;
		private System.Windows.Forms.Label labelLeakageUpperLimitInPercent;
		private System.Windows.Forms.NumericUpDown numericUpDownLeakageUpperLimitInPercent;
		private System.Windows.Forms.Button buttonReadMenuSettings;
		private System.Windows.Forms.Button buttonWriteMenuSettings;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		void InitializeComponent()
		{
	        this.components = new System.ComponentModel.Container();
	        this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
	        this.trackBarBacklightBrightness = new System.Windows.Forms.TrackBar();
	        this.flowLayoutPanelMenuSettings = new System.Windows.Forms.FlowLayoutPanel();
	        this.labelDateTime = new System.Windows.Forms.Label();
	        this.panelDateTime = new System.Windows.Forms.Panel();
	        this.dateTimePickerTime = new System.Windows.Forms.DateTimePicker();
	        this.dateTimePickerLoggerDate = new System.Windows.Forms.DateTimePicker();
	        this.labelUnitPressure = new System.Windows.Forms.Label();
	        this.comboBoxUnitPressure = new System.Windows.Forms.ComboBox();
	        this.labelUnitTemperature = new System.Windows.Forms.Label();
	        this.comboBoxTemperatureUnit = new System.Windows.Forms.ComboBox();
	        this.labelLoggerLanguage = new System.Windows.Forms.Label();
	        this.panelLanguage = new System.Windows.Forms.Panel();
	        this.radioButtonGerman = new System.Windows.Forms.RadioButton();
	        this.radioButtonEnglish = new System.Windows.Forms.RadioButton();
	        this.labelMeasurementRate = new System.Windows.Forms.Label();
	        this.panelMeasRate = new System.Windows.Forms.Panel();
	        this.radioButton50PerSec = new System.Windows.Forms.RadioButton();
	        this.radioButtonTwoPerSec = new System.Windows.Forms.RadioButton();
	        this.radioButtonOnePerSec = new System.Windows.Forms.RadioButton();
	        this.labelSwitchOffTime = new System.Windows.Forms.Label();
	        this.panelswitchOffTime = new System.Windows.Forms.Panel();
	        this.labelSwitchOffTimeMax = new System.Windows.Forms.Label();
	        this.labelSwitchOffTimeOff = new System.Windows.Forms.Label();
	        this.trackBarSwitchOffTime = new System.Windows.Forms.TrackBar();
	        this.labelDataloggerMode = new System.Windows.Forms.Label();
	        this.comboBoxDataloggerMode = new System.Windows.Forms.ComboBox();
	        this.labelDataloggerIntervall = new System.Windows.Forms.Label();
	        this.panelDataloggerIntervall = new System.Windows.Forms.Panel();
	        this.comboBoxDataloggerIntervall = new System.Windows.Forms.ComboBox();
	        this.numericUpDownDataloggerEventMultiplier = new System.Windows.Forms.NumericUpDown();
	        this.labelDataloggerTime = new System.Windows.Forms.Label();
	        this.dateTimePickerLogTime = new System.Windows.Forms.DateTimePicker();
	        this.labelDeleteLoggedItems = new System.Windows.Forms.Label();
	        this.comboBoxDeleteLoggedValues = new System.Windows.Forms.ComboBox();
	        this.labelLeakageTag = new System.Windows.Forms.Label();
	        this.textBoxLeakageTag = new System.Windows.Forms.TextBox();
	        this.labelLeakageLength = new System.Windows.Forms.Label();
	        this.numericUpDownLeakageLength = new System.Windows.Forms.NumericUpDown();
	        this.labelLeakageLowerLimitInPercent = new System.Windows.Forms.Label();
	        this.numericUpDownLeakageLowerLimitInPercent = new System.Windows.Forms.NumericUpDown();
	        this.labelLeakageUpperLimitInPercent = new System.Windows.Forms.Label();
	        this.numericUpDownLeakageUpperLimitInPercent = new System.Windows.Forms.NumericUpDown();
	        this.labelFunctionLeftButton = new System.Windows.Forms.Label();
	        this.comboBoxFunctionLeftButton = new System.Windows.Forms.ComboBox();
	        this.labelFunctionRightButton = new System.Windows.Forms.Label();
	        this.comboBoxFunctionRightButton = new System.Windows.Forms.ComboBox();
	        this.labelBacklightOnTime = new System.Windows.Forms.Label();
	        this.panelBacklightOnTime = new System.Windows.Forms.Panel();
	        this.labelBacklightTimeMax = new System.Windows.Forms.Label();
	        this.labelBacklightTimeOff = new System.Windows.Forms.Label();
	        this.trackBarBacklightTime = new System.Windows.Forms.TrackBar();
	        this.labelBacklightBrightness = new System.Windows.Forms.Label();
	        this.panelBacklightBrightness = new System.Windows.Forms.Panel();
	        this.labelBachlightBrightnessMax = new System.Windows.Forms.Label();
	        this.labelBacklightBrightnessMin = new System.Windows.Forms.Label();
	        this.labelDampingTime = new System.Windows.Forms.Label();
	        this.panelDampingTime = new System.Windows.Forms.Panel();
	        this.labelDampingTimeMax = new System.Windows.Forms.Label();
	        this.labelDampingOff = new System.Windows.Forms.Label();
	        this.trackBarDamping = new System.Windows.Forms.TrackBar();
	        this.buttonReadMenuSettings = new System.Windows.Forms.Button();
	        this.buttonWriteMenuSettings = new System.Windows.Forms.Button();
	        ((System.ComponentModel.ISupportInitialize)(this.trackBarBacklightBrightness)).BeginInit();
	        this.flowLayoutPanelMenuSettings.SuspendLayout();
	        this.panelDateTime.SuspendLayout();
	        this.panelLanguage.SuspendLayout();
	        this.panelMeasRate.SuspendLayout();
	        this.panelswitchOffTime.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.trackBarSwitchOffTime)).BeginInit();
	        this.panelDataloggerIntervall.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataloggerEventMultiplier)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeakageLength)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeakageLowerLimitInPercent)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeakageUpperLimitInPercent)).BeginInit();
	        this.panelBacklightOnTime.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.trackBarBacklightTime)).BeginInit();
	        this.panelBacklightBrightness.SuspendLayout();
	        this.panelDampingTime.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.trackBarDamping)).BeginInit();
	        this.SuspendLayout();
	        // 
	        // trackBarBacklightBrightness
	        // 
	        this.trackBarBacklightBrightness.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.trackBarBacklightBrightness.LargeChange = 10;
	        this.trackBarBacklightBrightness.Location = new System.Drawing.Point(0, 0);
	        this.trackBarBacklightBrightness.Maximum = 100;
	        this.trackBarBacklightBrightness.Name = "trackBarBacklightBrightness";
	        this.trackBarBacklightBrightness.Size = new System.Drawing.Size(204, 32);
	        this.trackBarBacklightBrightness.SmallChange = 10;
	        this.trackBarBacklightBrightness.TabIndex = 161;
	        this.trackBarBacklightBrightness.TickFrequency = 10;
	        this.trackBarBacklightBrightness.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
	        this.toolTipInfo.SetToolTip(this.trackBarBacklightBrightness, "huhu");
	        this.trackBarBacklightBrightness.ValueChanged += new System.EventHandler(this.trackBarBacklightBrightness_ValueChanged);
	        this.trackBarBacklightBrightness.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarBacklightBrightness_MouseUp);
	        // 
	        // flowLayoutPanelMenuSettings
	        // 
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelDateTime);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.panelDateTime);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelUnitPressure);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.comboBoxUnitPressure);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelUnitTemperature);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.comboBoxTemperatureUnit);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelLoggerLanguage);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.panelLanguage);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelMeasurementRate);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.panelMeasRate);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelSwitchOffTime);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.panelswitchOffTime);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelDataloggerMode);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.comboBoxDataloggerMode);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelDataloggerIntervall);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.panelDataloggerIntervall);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelDataloggerTime);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.dateTimePickerLogTime);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelDeleteLoggedItems);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.comboBoxDeleteLoggedValues);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelLeakageTag);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.textBoxLeakageTag);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelLeakageLength);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.numericUpDownLeakageLength);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelLeakageLowerLimitInPercent);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.numericUpDownLeakageLowerLimitInPercent);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelLeakageUpperLimitInPercent);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.numericUpDownLeakageUpperLimitInPercent);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelFunctionLeftButton);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.comboBoxFunctionLeftButton);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelFunctionRightButton);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.comboBoxFunctionRightButton);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelBacklightOnTime);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.panelBacklightOnTime);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelBacklightBrightness);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.panelBacklightBrightness);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.labelDampingTime);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.panelDampingTime);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.buttonReadMenuSettings);
	        this.flowLayoutPanelMenuSettings.Controls.Add(this.buttonWriteMenuSettings);
	        this.flowLayoutPanelMenuSettings.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.flowLayoutPanelMenuSettings.Location = new System.Drawing.Point(0, 0);
	        this.flowLayoutPanelMenuSettings.Name = "flowLayoutPanelMenuSettings";
	        this.flowLayoutPanelMenuSettings.Size = new System.Drawing.Size(360, 710);
	        this.flowLayoutPanelMenuSettings.TabIndex = 166;
	        // 
	        // labelDateTime
	        // 
	        this.labelDateTime.Location = new System.Drawing.Point(5, 5);
	        this.labelDateTime.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelDateTime.Name = "labelDateTime";
	        this.labelDateTime.Size = new System.Drawing.Size(122, 20);
	        this.labelDateTime.TabIndex = 135;
	        this.labelDateTime.Text = "Date/Time:";
	        this.labelDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // panelDateTime
	        // 
	        this.panelDateTime.Controls.Add(this.dateTimePickerTime);
	        this.panelDateTime.Controls.Add(this.dateTimePickerLoggerDate);
	        this.panelDateTime.Location = new System.Drawing.Point(135, 5);
	        this.panelDateTime.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.panelDateTime.Name = "panelDateTime";
	        this.panelDateTime.Size = new System.Drawing.Size(210, 22);
	        this.panelDateTime.TabIndex = 136;
	        // 
	        // dateTimePickerTime
	        // 
	        this.dateTimePickerTime.CustomFormat = "t";
	        this.dateTimePickerTime.Enabled = false;
	        this.dateTimePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
	        this.dateTimePickerTime.Location = new System.Drawing.Point(115, 1);
	        this.dateTimePickerTime.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
	        this.dateTimePickerTime.Name = "dateTimePickerTime";
	        this.dateTimePickerTime.ShowUpDown = true;
	        this.dateTimePickerTime.Size = new System.Drawing.Size(90, 20);
	        this.dateTimePickerTime.TabIndex = 151;
	        // 
	        // dateTimePickerLoggerDate
	        // 
	        this.dateTimePickerLoggerDate.Enabled = false;
	        this.dateTimePickerLoggerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
	        this.dateTimePickerLoggerDate.Location = new System.Drawing.Point(6, 1);
	        this.dateTimePickerLoggerDate.Name = "dateTimePickerLoggerDate";
	        this.dateTimePickerLoggerDate.Size = new System.Drawing.Size(103, 20);
	        this.dateTimePickerLoggerDate.TabIndex = 150;
	        // 
	        // labelUnitPressure
	        // 
	        this.labelUnitPressure.Location = new System.Drawing.Point(5, 35);
	        this.labelUnitPressure.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelUnitPressure.Name = "labelUnitPressure";
	        this.labelUnitPressure.Size = new System.Drawing.Size(122, 20);
	        this.labelUnitPressure.TabIndex = 137;
	        this.labelUnitPressure.Text = "Unit Pressure:";
	        // 
	        // comboBoxUnitPressure
	        // 
	        this.comboBoxUnitPressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBoxUnitPressure.Enabled = false;
	        this.comboBoxUnitPressure.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	        this.comboBoxUnitPressure.FormattingEnabled = true;
	        this.comboBoxUnitPressure.Location = new System.Drawing.Point(135, 35);
	        this.comboBoxUnitPressure.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.comboBoxUnitPressure.Name = "comboBoxUnitPressure";
	        this.comboBoxUnitPressure.Size = new System.Drawing.Size(204, 21);
	        this.comboBoxUnitPressure.TabIndex = 138;
	        // 
	        // labelUnitTemperature
	        // 
	        this.labelUnitTemperature.Location = new System.Drawing.Point(5, 64);
	        this.labelUnitTemperature.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelUnitTemperature.Name = "labelUnitTemperature";
	        this.labelUnitTemperature.Size = new System.Drawing.Size(122, 20);
	        this.labelUnitTemperature.TabIndex = 139;
	        this.labelUnitTemperature.Text = "Unit Temperature:";
	        // 
	        // comboBoxTemperatureUnit
	        // 
	        this.comboBoxTemperatureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBoxTemperatureUnit.Enabled = false;
	        this.comboBoxTemperatureUnit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	        this.comboBoxTemperatureUnit.FormattingEnabled = true;
	        this.comboBoxTemperatureUnit.Location = new System.Drawing.Point(135, 64);
	        this.comboBoxTemperatureUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.comboBoxTemperatureUnit.Name = "comboBoxTemperatureUnit";
	        this.comboBoxTemperatureUnit.Size = new System.Drawing.Size(204, 21);
	        this.comboBoxTemperatureUnit.TabIndex = 166;
	        // 
	        // labelLoggerLanguage
	        // 
	        this.labelLoggerLanguage.Location = new System.Drawing.Point(5, 93);
	        this.labelLoggerLanguage.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelLoggerLanguage.Name = "labelLoggerLanguage";
	        this.labelLoggerLanguage.Size = new System.Drawing.Size(122, 20);
	        this.labelLoggerLanguage.TabIndex = 167;
	        this.labelLoggerLanguage.Text = "Language:";
	        // 
	        // panelLanguage
	        // 
	        this.panelLanguage.Controls.Add(this.radioButtonGerman);
	        this.panelLanguage.Controls.Add(this.radioButtonEnglish);
	        this.panelLanguage.Location = new System.Drawing.Point(135, 93);
	        this.panelLanguage.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.panelLanguage.Name = "panelLanguage";
	        this.panelLanguage.Size = new System.Drawing.Size(204, 22);
	        this.panelLanguage.TabIndex = 168;
	        // 
	        // radioButtonGerman
	        // 
	        this.radioButtonGerman.Dock = System.Windows.Forms.DockStyle.Left;
	        this.radioButtonGerman.Location = new System.Drawing.Point(90, 0);
	        this.radioButtonGerman.Name = "radioButtonGerman";
	        this.radioButtonGerman.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
	        this.radioButtonGerman.Size = new System.Drawing.Size(90, 22);
	        this.radioButtonGerman.TabIndex = 1;
	        this.radioButtonGerman.TabStop = true;
	        this.radioButtonGerman.Text = "german";
	        this.radioButtonGerman.UseVisualStyleBackColor = true;
	        // 
	        // radioButtonEnglish
	        // 
	        this.radioButtonEnglish.Dock = System.Windows.Forms.DockStyle.Left;
	        this.radioButtonEnglish.Location = new System.Drawing.Point(0, 0);
	        this.radioButtonEnglish.Name = "radioButtonEnglish";
	        this.radioButtonEnglish.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
	        this.radioButtonEnglish.Size = new System.Drawing.Size(90, 22);
	        this.radioButtonEnglish.TabIndex = 0;
	        this.radioButtonEnglish.TabStop = true;
	        this.radioButtonEnglish.Text = "english     ";
	        this.radioButtonEnglish.UseVisualStyleBackColor = true;
	        // 
	        // labelMeasurementRate
	        // 
	        this.labelMeasurementRate.Location = new System.Drawing.Point(5, 123);
	        this.labelMeasurementRate.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelMeasurementRate.Name = "labelMeasurementRate";
	        this.labelMeasurementRate.Size = new System.Drawing.Size(122, 20);
	        this.labelMeasurementRate.TabIndex = 169;
	        this.labelMeasurementRate.Text = "Measurement Rate:";
	        // 
	        // panelMeasRate
	        // 
	        this.panelMeasRate.Controls.Add(this.radioButton50PerSec);
	        this.panelMeasRate.Controls.Add(this.radioButtonTwoPerSec);
	        this.panelMeasRate.Controls.Add(this.radioButtonOnePerSec);
	        this.panelMeasRate.Location = new System.Drawing.Point(135, 123);
	        this.panelMeasRate.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.panelMeasRate.Name = "panelMeasRate";
	        this.panelMeasRate.Size = new System.Drawing.Size(204, 22);
	        this.panelMeasRate.TabIndex = 170;
	        // 
	        // radioButton50PerSec
	        // 
	        this.radioButton50PerSec.Dock = System.Windows.Forms.DockStyle.Left;
	        this.radioButton50PerSec.Location = new System.Drawing.Point(120, 0);
	        this.radioButton50PerSec.Name = "radioButton50PerSec";
	        this.radioButton50PerSec.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
	        this.radioButton50PerSec.Size = new System.Drawing.Size(60, 22);
	        this.radioButton50PerSec.TabIndex = 2;
	        this.radioButton50PerSec.TabStop = true;
	        this.radioButton50PerSec.Text = "50/s";
	        this.radioButton50PerSec.UseVisualStyleBackColor = true;
	        this.radioButton50PerSec.CheckedChanged += new System.EventHandler(this.RadioButtonXPerSecCheckedChanged);
	        // 
	        // radioButtonTwoPerSec
	        // 
	        this.radioButtonTwoPerSec.Dock = System.Windows.Forms.DockStyle.Left;
	        this.radioButtonTwoPerSec.Location = new System.Drawing.Point(60, 0);
	        this.radioButtonTwoPerSec.Name = "radioButtonTwoPerSec";
	        this.radioButtonTwoPerSec.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
	        this.radioButtonTwoPerSec.Size = new System.Drawing.Size(60, 22);
	        this.radioButtonTwoPerSec.TabIndex = 1;
	        this.radioButtonTwoPerSec.TabStop = true;
	        this.radioButtonTwoPerSec.Text = "2/s";
	        this.radioButtonTwoPerSec.UseVisualStyleBackColor = true;
	        this.radioButtonTwoPerSec.CheckedChanged += new System.EventHandler(this.RadioButtonXPerSecCheckedChanged);
	        // 
	        // radioButtonOnePerSec
	        // 
	        this.radioButtonOnePerSec.Dock = System.Windows.Forms.DockStyle.Left;
	        this.radioButtonOnePerSec.Location = new System.Drawing.Point(0, 0);
	        this.radioButtonOnePerSec.Name = "radioButtonOnePerSec";
	        this.radioButtonOnePerSec.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
	        this.radioButtonOnePerSec.Size = new System.Drawing.Size(60, 22);
	        this.radioButtonOnePerSec.TabIndex = 0;
	        this.radioButtonOnePerSec.TabStop = true;
	        this.radioButtonOnePerSec.Text = "1/s";
	        this.radioButtonOnePerSec.UseVisualStyleBackColor = true;
	        this.radioButtonOnePerSec.CheckedChanged += new System.EventHandler(this.RadioButtonXPerSecCheckedChanged);
	        // 
	        // labelSwitchOffTime
	        // 
	        this.labelSwitchOffTime.Location = new System.Drawing.Point(5, 153);
	        this.labelSwitchOffTime.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelSwitchOffTime.Name = "labelSwitchOffTime";
	        this.labelSwitchOffTime.Size = new System.Drawing.Size(122, 32);
	        this.labelSwitchOffTime.TabIndex = 171;
	        this.labelSwitchOffTime.Text = "Switch off time:";
	        // 
	        // panelswitchOffTime
	        // 
	        this.panelswitchOffTime.Controls.Add(this.labelSwitchOffTimeMax);
	        this.panelswitchOffTime.Controls.Add(this.labelSwitchOffTimeOff);
	        this.panelswitchOffTime.Controls.Add(this.trackBarSwitchOffTime);
	        this.panelswitchOffTime.Location = new System.Drawing.Point(135, 153);
	        this.panelswitchOffTime.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.panelswitchOffTime.Name = "panelswitchOffTime";
	        this.panelswitchOffTime.Size = new System.Drawing.Size(204, 32);
	        this.panelswitchOffTime.TabIndex = 172;
	        // 
	        // labelSwitchOffTimeMax
	        // 
	        this.labelSwitchOffTimeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelSwitchOffTimeMax.Location = new System.Drawing.Point(173, 0);
	        this.labelSwitchOffTimeMax.Name = "labelSwitchOffTimeMax";
	        this.labelSwitchOffTimeMax.Size = new System.Drawing.Size(35, 10);
	        this.labelSwitchOffTimeMax.TabIndex = 161;
	        this.labelSwitchOffTimeMax.Text = "5 min";
	        this.labelSwitchOffTimeMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
	        // 
	        // labelSwitchOffTimeOff
	        // 
	        this.labelSwitchOffTimeOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelSwitchOffTimeOff.Location = new System.Drawing.Point(-3, 0);
	        this.labelSwitchOffTimeOff.Name = "labelSwitchOffTimeOff";
	        this.labelSwitchOffTimeOff.Size = new System.Drawing.Size(22, 10);
	        this.labelSwitchOffTimeOff.TabIndex = 160;
	        this.labelSwitchOffTimeOff.Text = "off";
	        this.labelSwitchOffTimeOff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
	        // 
	        // trackBarSwitchOffTime
	        // 
	        this.trackBarSwitchOffTime.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.trackBarSwitchOffTime.LargeChange = 2;
	        this.trackBarSwitchOffTime.Location = new System.Drawing.Point(0, 0);
	        this.trackBarSwitchOffTime.Maximum = 5;
	        this.trackBarSwitchOffTime.Name = "trackBarSwitchOffTime";
	        this.trackBarSwitchOffTime.Size = new System.Drawing.Size(204, 32);
	        this.trackBarSwitchOffTime.TabIndex = 159;
	        this.trackBarSwitchOffTime.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
	        // 
	        // labelDataloggerMode
	        // 
	        this.labelDataloggerMode.Location = new System.Drawing.Point(5, 193);
	        this.labelDataloggerMode.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelDataloggerMode.Name = "labelDataloggerMode";
	        this.labelDataloggerMode.Size = new System.Drawing.Size(122, 20);
	        this.labelDataloggerMode.TabIndex = 173;
	        this.labelDataloggerMode.Text = "Datalogger mode:";
	        // 
	        // comboBoxDataloggerMode
	        // 
	        this.comboBoxDataloggerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBoxDataloggerMode.Enabled = false;
	        this.comboBoxDataloggerMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	        this.comboBoxDataloggerMode.FormattingEnabled = true;
	        this.comboBoxDataloggerMode.Items.AddRange(new object[] {
	            "Off",
	            "Linear",
	            "Loop",
	            "Button"});
	        this.comboBoxDataloggerMode.Location = new System.Drawing.Point(135, 193);
	        this.comboBoxDataloggerMode.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.comboBoxDataloggerMode.Name = "comboBoxDataloggerMode";
	        this.comboBoxDataloggerMode.Size = new System.Drawing.Size(204, 21);
	        this.comboBoxDataloggerMode.TabIndex = 174;
	        // 
	        // labelDataloggerIntervall
	        // 
	        this.labelDataloggerIntervall.Location = new System.Drawing.Point(5, 222);
	        this.labelDataloggerIntervall.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelDataloggerIntervall.Name = "labelDataloggerIntervall";
	        this.labelDataloggerIntervall.Size = new System.Drawing.Size(122, 20);
	        this.labelDataloggerIntervall.TabIndex = 175;
	        this.labelDataloggerIntervall.Text = "Datalogger Interval:";
	        // 
	        // panelDataloggerIntervall
	        // 
	        this.panelDataloggerIntervall.Controls.Add(this.comboBoxDataloggerIntervall);
	        this.panelDataloggerIntervall.Controls.Add(this.numericUpDownDataloggerEventMultiplier);
	        this.panelDataloggerIntervall.Location = new System.Drawing.Point(135, 222);
	        this.panelDataloggerIntervall.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.panelDataloggerIntervall.Name = "panelDataloggerIntervall";
	        this.panelDataloggerIntervall.Size = new System.Drawing.Size(204, 22);
	        this.panelDataloggerIntervall.TabIndex = 176;
	        // 
	        // comboBoxDataloggerIntervall
	        // 
	        this.comboBoxDataloggerIntervall.Dock = System.Windows.Forms.DockStyle.Right;
	        this.comboBoxDataloggerIntervall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBoxDataloggerIntervall.Enabled = false;
	        this.comboBoxDataloggerIntervall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	        this.comboBoxDataloggerIntervall.FormattingEnabled = true;
	        this.comboBoxDataloggerIntervall.Items.AddRange(new object[] {
	            "ms",
	            "sec",
	            "min",
	            "hour",
	            "day"});
	        this.comboBoxDataloggerIntervall.Location = new System.Drawing.Point(80, 0);
	        this.comboBoxDataloggerIntervall.Margin = new System.Windows.Forms.Padding(5, 3, 15, 3);
	        this.comboBoxDataloggerIntervall.Name = "comboBoxDataloggerIntervall";
	        this.comboBoxDataloggerIntervall.Size = new System.Drawing.Size(124, 21);
	        this.comboBoxDataloggerIntervall.TabIndex = 130;
	        this.comboBoxDataloggerIntervall.DropDownClosed += new System.EventHandler(this.ComboBoxDataloggerIntervallDropDownClosed);
	        // 
	        // numericUpDownDataloggerEventMultiplier
	        // 
	        this.numericUpDownDataloggerEventMultiplier.Dock = System.Windows.Forms.DockStyle.Left;
	        this.numericUpDownDataloggerEventMultiplier.Enabled = false;
	        this.numericUpDownDataloggerEventMultiplier.Location = new System.Drawing.Point(0, 0);
	        this.numericUpDownDataloggerEventMultiplier.Minimum = new decimal(new int[] {
	            1,
	            0,
	            0,
	            0});
	        this.numericUpDownDataloggerEventMultiplier.Name = "numericUpDownDataloggerEventMultiplier";
	        this.numericUpDownDataloggerEventMultiplier.Size = new System.Drawing.Size(66, 20);
	        this.numericUpDownDataloggerEventMultiplier.TabIndex = 129;
	        this.numericUpDownDataloggerEventMultiplier.Value = new decimal(new int[] {
	            1,
	            0,
	            0,
	            0});
	        this.numericUpDownDataloggerEventMultiplier.EnabledChanged += new System.EventHandler(this.NumericUpDownDataloggerEventMultiplierEnabledChanged);
	        // 
	        // labelDataloggerTime
	        // 
	        this.labelDataloggerTime.Location = new System.Drawing.Point(5, 252);
	        this.labelDataloggerTime.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelDataloggerTime.Name = "labelDataloggerTime";
	        this.labelDataloggerTime.Size = new System.Drawing.Size(122, 20);
	        this.labelDataloggerTime.TabIndex = 177;
	        this.labelDataloggerTime.Text = "Datalogger Time:";
	        // 
	        // dateTimePickerLogTime
	        // 
	        this.dateTimePickerLogTime.CustomFormat = "t";
	        this.dateTimePickerLogTime.Enabled = false;
	        this.dateTimePickerLogTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
	        this.dateTimePickerLogTime.Location = new System.Drawing.Point(135, 252);
	        this.dateTimePickerLogTime.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.dateTimePickerLogTime.Name = "dateTimePickerLogTime";
	        this.dateTimePickerLogTime.ShowUpDown = true;
	        this.dateTimePickerLogTime.Size = new System.Drawing.Size(204, 20);
	        this.dateTimePickerLogTime.TabIndex = 178;
	        // 
	        // labelDeleteLoggedItems
	        // 
	        this.labelDeleteLoggedItems.Location = new System.Drawing.Point(5, 280);
	        this.labelDeleteLoggedItems.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelDeleteLoggedItems.Name = "labelDeleteLoggedItems";
	        this.labelDeleteLoggedItems.Size = new System.Drawing.Size(122, 20);
	        this.labelDeleteLoggedItems.TabIndex = 179;
	        this.labelDeleteLoggedItems.Text = "Delete logged values:";
	        // 
	        // comboBoxDeleteLoggedValues
	        // 
	        this.comboBoxDeleteLoggedValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBoxDeleteLoggedValues.Enabled = false;
	        this.comboBoxDeleteLoggedValues.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	        this.comboBoxDeleteLoggedValues.FormattingEnabled = true;
	        this.comboBoxDeleteLoggedValues.Items.AddRange(new object[] {
	            "No",
	            "Yes"});
	        this.comboBoxDeleteLoggedValues.Location = new System.Drawing.Point(135, 280);
	        this.comboBoxDeleteLoggedValues.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.comboBoxDeleteLoggedValues.Name = "comboBoxDeleteLoggedValues";
	        this.comboBoxDeleteLoggedValues.Size = new System.Drawing.Size(204, 21);
	        this.comboBoxDeleteLoggedValues.TabIndex = 180;
	        // 
	        // labelLeakageTag
	        // 
	        this.labelLeakageTag.Location = new System.Drawing.Point(5, 309);
	        this.labelLeakageTag.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelLeakageTag.Name = "labelLeakageTag";
	        this.labelLeakageTag.Size = new System.Drawing.Size(122, 20);
	        this.labelLeakageTag.TabIndex = 193;
	        this.labelLeakageTag.Text = "Leakage Tag:";
	        this.labelLeakageTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // textBoxLeakageTag
	        // 
	        this.textBoxLeakageTag.Enabled = false;
	        this.textBoxLeakageTag.Location = new System.Drawing.Point(135, 309);
	        this.textBoxLeakageTag.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
	        this.textBoxLeakageTag.MaxLength = 8;
	        this.textBoxLeakageTag.Name = "textBoxLeakageTag";
	        this.textBoxLeakageTag.Size = new System.Drawing.Size(200, 20);
	        this.textBoxLeakageTag.TabIndex = 194;
	        // 
	        // labelLeakageLength
	        // 
	        this.labelLeakageLength.Location = new System.Drawing.Point(5, 337);
	        this.labelLeakageLength.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelLeakageLength.Name = "labelLeakageLength";
	        this.labelLeakageLength.Size = new System.Drawing.Size(122, 20);
	        this.labelLeakageLength.TabIndex = 195;
	        this.labelLeakageLength.Text = "Length:";
	        this.labelLeakageLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // numericUpDownLeakageLength
	        // 
	        this.numericUpDownLeakageLength.Enabled = false;
	        this.numericUpDownLeakageLength.Location = new System.Drawing.Point(135, 337);
	        this.numericUpDownLeakageLength.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
	        this.numericUpDownLeakageLength.Maximum = new decimal(new int[] {
	            500,
	            0,
	            0,
	            0});
	        this.numericUpDownLeakageLength.Minimum = new decimal(new int[] {
	            1,
	            0,
	            0,
	            0});
	        this.numericUpDownLeakageLength.Name = "numericUpDownLeakageLength";
	        this.numericUpDownLeakageLength.Size = new System.Drawing.Size(200, 20);
	        this.numericUpDownLeakageLength.TabIndex = 196;
	        this.numericUpDownLeakageLength.Value = new decimal(new int[] {
	            1,
	            0,
	            0,
	            0});
	        // 
	        // labelLeakageLowerLimitInPercent
	        // 
	        this.labelLeakageLowerLimitInPercent.Location = new System.Drawing.Point(5, 365);
	        this.labelLeakageLowerLimitInPercent.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelLeakageLowerLimitInPercent.Name = "labelLeakageLowerLimitInPercent";
	        this.labelLeakageLowerLimitInPercent.Size = new System.Drawing.Size(122, 20);
	        this.labelLeakageLowerLimitInPercent.TabIndex = 197;
	        this.labelLeakageLowerLimitInPercent.Text = "Leakage Lower Limit, %:";
	        this.labelLeakageLowerLimitInPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // numericUpDownLeakageLowerLimitInPercent
	        // 
	        this.numericUpDownLeakageLowerLimitInPercent.DecimalPlaces = 2;
	        this.numericUpDownLeakageLowerLimitInPercent.Enabled = false;
	        this.numericUpDownLeakageLowerLimitInPercent.Increment = new decimal(new int[] {
	            1,
	            0,
	            0,
	            131072});
	        this.numericUpDownLeakageLowerLimitInPercent.Location = new System.Drawing.Point(135, 365);
	        this.numericUpDownLeakageLowerLimitInPercent.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
	        this.numericUpDownLeakageLowerLimitInPercent.Name = "numericUpDownLeakageLowerLimitInPercent";
	        this.numericUpDownLeakageLowerLimitInPercent.Size = new System.Drawing.Size(200, 20);
	        this.numericUpDownLeakageLowerLimitInPercent.TabIndex = 198;
	        this.numericUpDownLeakageLowerLimitInPercent.Value = new decimal(new int[] {
	            1,
	            0,
	            0,
	            131072});
	        // 
	        // labelLeakageUpperLimitInPercent
	        // 
	        this.labelLeakageUpperLimitInPercent.Location = new System.Drawing.Point(5, 393);
	        this.labelLeakageUpperLimitInPercent.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelLeakageUpperLimitInPercent.Name = "labelLeakageUpperLimitInPercent";
	        this.labelLeakageUpperLimitInPercent.Size = new System.Drawing.Size(122, 20);
	        this.labelLeakageUpperLimitInPercent.TabIndex = 199;
	        this.labelLeakageUpperLimitInPercent.Text = "Leakage Upper Limit, %:";
	        this.labelLeakageUpperLimitInPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // numericUpDownLeakageUpperLimitInPercent
	        // 
	        this.numericUpDownLeakageUpperLimitInPercent.DecimalPlaces = 2;
	        this.numericUpDownLeakageUpperLimitInPercent.Enabled = false;
	        this.numericUpDownLeakageUpperLimitInPercent.Increment = new decimal(new int[] {
	            1,
	            0,
	            0,
	            131072});
	        this.numericUpDownLeakageUpperLimitInPercent.Location = new System.Drawing.Point(135, 393);
	        this.numericUpDownLeakageUpperLimitInPercent.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
	        this.numericUpDownLeakageUpperLimitInPercent.Name = "numericUpDownLeakageUpperLimitInPercent";
	        this.numericUpDownLeakageUpperLimitInPercent.Size = new System.Drawing.Size(200, 20);
	        this.numericUpDownLeakageUpperLimitInPercent.TabIndex = 200;
	        this.numericUpDownLeakageUpperLimitInPercent.Value = new decimal(new int[] {
	            1,
	            0,
	            0,
	            131072});
	        // 
	        // labelFunctionLeftButton
	        // 
	        this.labelFunctionLeftButton.Location = new System.Drawing.Point(5, 421);
	        this.labelFunctionLeftButton.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelFunctionLeftButton.Name = "labelFunctionLeftButton";
	        this.labelFunctionLeftButton.Size = new System.Drawing.Size(122, 20);
	        this.labelFunctionLeftButton.TabIndex = 181;
	        this.labelFunctionLeftButton.Text = "Function left button:";
	        // 
	        // comboBoxFunctionLeftButton
	        // 
	        this.comboBoxFunctionLeftButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBoxFunctionLeftButton.Enabled = false;
	        this.comboBoxFunctionLeftButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	        this.comboBoxFunctionLeftButton.FormattingEnabled = true;
	        this.comboBoxFunctionLeftButton.Items.AddRange(new object[] {
	            "Minimum",
	            "Maximum",
	            "Light",
	            "Zero",
	            "Reset",
	            "Single",
	            "Off"});
	        this.comboBoxFunctionLeftButton.Location = new System.Drawing.Point(135, 421);
	        this.comboBoxFunctionLeftButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.comboBoxFunctionLeftButton.Name = "comboBoxFunctionLeftButton";
	        this.comboBoxFunctionLeftButton.Size = new System.Drawing.Size(204, 21);
	        this.comboBoxFunctionLeftButton.TabIndex = 182;
	        // 
	        // labelFunctionRightButton
	        // 
	        this.labelFunctionRightButton.Location = new System.Drawing.Point(5, 450);
	        this.labelFunctionRightButton.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelFunctionRightButton.Name = "labelFunctionRightButton";
	        this.labelFunctionRightButton.Size = new System.Drawing.Size(122, 20);
	        this.labelFunctionRightButton.TabIndex = 183;
	        this.labelFunctionRightButton.Text = "Function right button:";
	        // 
	        // comboBoxFunctionRightButton
	        // 
	        this.comboBoxFunctionRightButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBoxFunctionRightButton.Enabled = false;
	        this.comboBoxFunctionRightButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	        this.comboBoxFunctionRightButton.FormattingEnabled = true;
	        this.comboBoxFunctionRightButton.Items.AddRange(new object[] {
	            "Minimum",
	            "Maximum",
	            "Light",
	            "Zero",
	            "Reset",
	            "Single",
	            "Off"});
	        this.comboBoxFunctionRightButton.Location = new System.Drawing.Point(135, 450);
	        this.comboBoxFunctionRightButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.comboBoxFunctionRightButton.Name = "comboBoxFunctionRightButton";
	        this.comboBoxFunctionRightButton.Size = new System.Drawing.Size(204, 21);
	        this.comboBoxFunctionRightButton.TabIndex = 184;
	        // 
	        // labelBacklightOnTime
	        // 
	        this.labelBacklightOnTime.Location = new System.Drawing.Point(5, 479);
	        this.labelBacklightOnTime.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelBacklightOnTime.Name = "labelBacklightOnTime";
	        this.labelBacklightOnTime.Size = new System.Drawing.Size(122, 20);
	        this.labelBacklightOnTime.TabIndex = 185;
	        this.labelBacklightOnTime.Text = "Backlight on time:";
	        // 
	        // panelBacklightOnTime
	        // 
	        this.panelBacklightOnTime.Controls.Add(this.labelBacklightTimeMax);
	        this.panelBacklightOnTime.Controls.Add(this.labelBacklightTimeOff);
	        this.panelBacklightOnTime.Controls.Add(this.trackBarBacklightTime);
	        this.panelBacklightOnTime.Location = new System.Drawing.Point(135, 479);
	        this.panelBacklightOnTime.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.panelBacklightOnTime.Name = "panelBacklightOnTime";
	        this.panelBacklightOnTime.Size = new System.Drawing.Size(204, 32);
	        this.panelBacklightOnTime.TabIndex = 186;
	        // 
	        // labelBacklightTimeMax
	        // 
	        this.labelBacklightTimeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelBacklightTimeMax.Location = new System.Drawing.Point(173, -2);
	        this.labelBacklightTimeMax.Name = "labelBacklightTimeMax";
	        this.labelBacklightTimeMax.Size = new System.Drawing.Size(35, 10);
	        this.labelBacklightTimeMax.TabIndex = 165;
	        this.labelBacklightTimeMax.Text = "120 s";
	        this.labelBacklightTimeMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
	        // 
	        // labelBacklightTimeOff
	        // 
	        this.labelBacklightTimeOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelBacklightTimeOff.Location = new System.Drawing.Point(-3, -3);
	        this.labelBacklightTimeOff.Name = "labelBacklightTimeOff";
	        this.labelBacklightTimeOff.Size = new System.Drawing.Size(22, 10);
	        this.labelBacklightTimeOff.TabIndex = 164;
	        this.labelBacklightTimeOff.Text = "off";
	        this.labelBacklightTimeOff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
	        // 
	        // trackBarBacklightTime
	        // 
	        this.trackBarBacklightTime.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.trackBarBacklightTime.LargeChange = 10;
	        this.trackBarBacklightTime.Location = new System.Drawing.Point(0, 0);
	        this.trackBarBacklightTime.Maximum = 120;
	        this.trackBarBacklightTime.Name = "trackBarBacklightTime";
	        this.trackBarBacklightTime.Size = new System.Drawing.Size(204, 32);
	        this.trackBarBacklightTime.TabIndex = 163;
	        this.trackBarBacklightTime.TickFrequency = 10;
	        this.trackBarBacklightTime.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
	        this.trackBarBacklightTime.ValueChanged += new System.EventHandler(this.trackBarBacklightTime_ValueChanged);
	        this.trackBarBacklightTime.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarBacklightTime_MouseUp);
	        // 
	        // labelBacklightBrightness
	        // 
	        this.labelBacklightBrightness.Location = new System.Drawing.Point(5, 519);
	        this.labelBacklightBrightness.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelBacklightBrightness.Name = "labelBacklightBrightness";
	        this.labelBacklightBrightness.Size = new System.Drawing.Size(122, 20);
	        this.labelBacklightBrightness.TabIndex = 187;
	        this.labelBacklightBrightness.Text = "Backlight brightness:";
	        // 
	        // panelBacklightBrightness
	        // 
	        this.panelBacklightBrightness.Controls.Add(this.labelBachlightBrightnessMax);
	        this.panelBacklightBrightness.Controls.Add(this.labelBacklightBrightnessMin);
	        this.panelBacklightBrightness.Controls.Add(this.trackBarBacklightBrightness);
	        this.panelBacklightBrightness.Location = new System.Drawing.Point(135, 519);
	        this.panelBacklightBrightness.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.panelBacklightBrightness.Name = "panelBacklightBrightness";
	        this.panelBacklightBrightness.Size = new System.Drawing.Size(204, 32);
	        this.panelBacklightBrightness.TabIndex = 188;
	        // 
	        // labelBachlightBrightnessMax
	        // 
	        this.labelBachlightBrightnessMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelBachlightBrightnessMax.Location = new System.Drawing.Point(173, 0);
	        this.labelBachlightBrightnessMax.Name = "labelBachlightBrightnessMax";
	        this.labelBachlightBrightnessMax.Size = new System.Drawing.Size(35, 10);
	        this.labelBachlightBrightnessMax.TabIndex = 163;
	        this.labelBachlightBrightnessMax.Text = "100%";
	        this.labelBachlightBrightnessMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
	        // 
	        // labelBacklightBrightnessMin
	        // 
	        this.labelBacklightBrightnessMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelBacklightBrightnessMin.Location = new System.Drawing.Point(3, 0);
	        this.labelBacklightBrightnessMin.Name = "labelBacklightBrightnessMin";
	        this.labelBacklightBrightnessMin.Size = new System.Drawing.Size(22, 10);
	        this.labelBacklightBrightnessMin.TabIndex = 162;
	        this.labelBacklightBrightnessMin.Text = "0%";
	        this.labelBacklightBrightnessMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
	        // 
	        // labelDampingTime
	        // 
	        this.labelDampingTime.Location = new System.Drawing.Point(5, 559);
	        this.labelDampingTime.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
	        this.labelDampingTime.Name = "labelDampingTime";
	        this.labelDampingTime.Size = new System.Drawing.Size(122, 20);
	        this.labelDampingTime.TabIndex = 189;
	        this.labelDampingTime.Text = "Damping time:";
	        // 
	        // panelDampingTime
	        // 
	        this.panelDampingTime.Controls.Add(this.labelDampingTimeMax);
	        this.panelDampingTime.Controls.Add(this.labelDampingOff);
	        this.panelDampingTime.Controls.Add(this.trackBarDamping);
	        this.panelDampingTime.Location = new System.Drawing.Point(135, 559);
	        this.panelDampingTime.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
	        this.panelDampingTime.Name = "panelDampingTime";
	        this.panelDampingTime.Size = new System.Drawing.Size(204, 32);
	        this.panelDampingTime.TabIndex = 190;
	        // 
	        // labelDampingTimeMax
	        // 
	        this.labelDampingTimeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelDampingTimeMax.Location = new System.Drawing.Point(173, -3);
	        this.labelDampingTimeMax.Name = "labelDampingTimeMax";
	        this.labelDampingTimeMax.Size = new System.Drawing.Size(35, 10);
	        this.labelDampingTimeMax.TabIndex = 167;
	        this.labelDampingTimeMax.Text = "10 s";
	        this.labelDampingTimeMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
	        // 
	        // labelDampingOff
	        // 
	        this.labelDampingOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelDampingOff.Location = new System.Drawing.Point(-3, -3);
	        this.labelDampingOff.Name = "labelDampingOff";
	        this.labelDampingOff.Size = new System.Drawing.Size(22, 10);
	        this.labelDampingOff.TabIndex = 166;
	        this.labelDampingOff.Text = "off";
	        this.labelDampingOff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
	        // 
	        // trackBarDamping
	        // 
	        this.trackBarDamping.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.trackBarDamping.LargeChange = 2;
	        this.trackBarDamping.Location = new System.Drawing.Point(0, 0);
	        this.trackBarDamping.Name = "trackBarDamping";
	        this.trackBarDamping.Size = new System.Drawing.Size(204, 32);
	        this.trackBarDamping.TabIndex = 165;
	        this.trackBarDamping.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
	        // 
	        // buttonReadMenuSettings
	        // 
	        this.buttonReadMenuSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
	        this.buttonReadMenuSettings.Enabled = false;
	        this.buttonReadMenuSettings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	        this.buttonReadMenuSettings.Location = new System.Drawing.Point(30, 634);
	        this.buttonReadMenuSettings.Margin = new System.Windows.Forms.Padding(30, 40, 20, 10);
	        this.buttonReadMenuSettings.Name = "buttonReadMenuSettings";
	        this.buttonReadMenuSettings.Size = new System.Drawing.Size(120, 60);
	        this.buttonReadMenuSettings.TabIndex = 201;
	        this.buttonReadMenuSettings.Text = "Read";
	        this.buttonReadMenuSettings.UseVisualStyleBackColor = true;
	        this.buttonReadMenuSettings.Click += new System.EventHandler(this.ButtonReadMenuSettingsClick);
	        // 
	        // buttonWriteMenuSettings
	        // 
	        this.buttonWriteMenuSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
	        this.buttonWriteMenuSettings.Enabled = false;
	        this.buttonWriteMenuSettings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
	        this.buttonWriteMenuSettings.Location = new System.Drawing.Point(200, 634);
	        this.buttonWriteMenuSettings.Margin = new System.Windows.Forms.Padding(30, 40, 20, 10);
	        this.buttonWriteMenuSettings.Name = "buttonWriteMenuSettings";
	        this.buttonWriteMenuSettings.Size = new System.Drawing.Size(120, 60);
	        this.buttonWriteMenuSettings.TabIndex = 202;
	        this.buttonWriteMenuSettings.Text = "Write";
	        this.buttonWriteMenuSettings.UseVisualStyleBackColor = true;
	        this.buttonWriteMenuSettings.Click += new System.EventHandler(this.ButtonWriteMenuSettingsClick);
	        // 
	        // UCMenuSettings
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.Controls.Add(this.flowLayoutPanelMenuSettings);
	        this.Name = "UCMenuSettings";
	        this.Size = new System.Drawing.Size(360, 710);
	        ((System.ComponentModel.ISupportInitialize)(this.trackBarBacklightBrightness)).EndInit();
	        this.flowLayoutPanelMenuSettings.ResumeLayout(false);
	        this.flowLayoutPanelMenuSettings.PerformLayout();
	        this.panelDateTime.ResumeLayout(false);
	        this.panelLanguage.ResumeLayout(false);
	        this.panelMeasRate.ResumeLayout(false);
	        this.panelswitchOffTime.ResumeLayout(false);
	        this.panelswitchOffTime.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.trackBarSwitchOffTime)).EndInit();
	        this.panelDataloggerIntervall.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataloggerEventMultiplier)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeakageLength)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeakageLowerLimitInPercent)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeakageUpperLimitInPercent)).EndInit();
	        this.panelBacklightOnTime.ResumeLayout(false);
	        this.panelBacklightOnTime.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.trackBarBacklightTime)).EndInit();
	        this.panelBacklightBrightness.ResumeLayout(false);
	        this.panelBacklightBrightness.PerformLayout();
	        this.panelDampingTime.ResumeLayout(false);
	        this.panelDampingTime.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.trackBarDamping)).EndInit();
	        this.ResumeLayout(false);

		}
	}
}
