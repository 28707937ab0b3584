namespace BD_DAQ.GUI
{
    partial class UCCalibration
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTag = new System.Windows.Forms.GroupBox();
            this.labelTag = new System.Windows.Forms.Label();
            this.textBoxTag = new System.Windows.Forms.TextBox();
            this.labelHintTagCaption = new System.Windows.Forms.Label();
            this.buttonReadTag = new System.Windows.Forms.Button();
            this.buttonWriteTag = new System.Windows.Forms.Button();
            this.groupBoxUserUnit = new System.Windows.Forms.GroupBox();
            this.labelUserUnitCaption = new System.Windows.Forms.Label();
            this.textBoxUnitCaption = new System.Windows.Forms.TextBox();
            this.labelHintUserUnitCaption = new System.Windows.Forms.Label();
            this.labelUserUnitFactor = new System.Windows.Forms.Label();
            this.labelHintUserUnitFactor = new System.Windows.Forms.Label();
            this.textBoxUnitFactor = new System.Windows.Forms.TextBox();
            this.buttonReadUserUnit = new System.Windows.Forms.Button();
            this.buttonWriteUserUnit = new System.Windows.Forms.Button();
            this.groupBoxCalibZero = new System.Windows.Forms.GroupBox();
            this.buttonSetZero = new System.Windows.Forms.Button();
            this.buttonResetZero = new System.Windows.Forms.Button();
            this.groupBoxFactorySettings = new System.Windows.Forms.GroupBox();
            this.dateTimePickerProductionDate = new System.Windows.Forms.DateTimePicker();
            this.buttonWriteFC = new System.Windows.Forms.Button();
            this.labelFCDate = new System.Windows.Forms.Label();
            this.labelFCSerialNr = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.groupBoxTag.SuspendLayout();
            this.groupBoxUserUnit.SuspendLayout();
            this.groupBoxCalibZero.SuspendLayout();
            this.groupBoxFactorySettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTag
            // 
            this.groupBoxTag.Controls.Add(this.labelTag);
            this.groupBoxTag.Controls.Add(this.textBoxTag);
            this.groupBoxTag.Controls.Add(this.labelHintTagCaption);
            this.groupBoxTag.Controls.Add(this.buttonReadTag);
            this.groupBoxTag.Controls.Add(this.buttonWriteTag);
            this.groupBoxTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxTag.Location = new System.Drawing.Point(0, 222);
            this.groupBoxTag.Margin = new System.Windows.Forms.Padding(3, 6, 3, 10);
            this.groupBoxTag.Name = "groupBoxTag";
            this.groupBoxTag.Padding = new System.Windows.Forms.Padding(3, 6, 3, 10);
            this.groupBoxTag.Size = new System.Drawing.Size(329, 106);
            this.groupBoxTag.TabIndex = 15;
            this.groupBoxTag.TabStop = false;
            this.groupBoxTag.Text = "Messstelle";
            this.groupBoxTag.EnabledChanged += new System.EventHandler(this.groupBox_EnabledChanged);
            // 
            // labelTag
            // 
            this.labelTag.Location = new System.Drawing.Point(8, 38);
            this.labelTag.Margin = new System.Windows.Forms.Padding(5);
            this.labelTag.Name = "labelTag";
            this.labelTag.Size = new System.Drawing.Size(49, 20);
            this.labelTag.TabIndex = 17;
            this.labelTag.Text = "TAG";
            // 
            // textBoxTag
            // 
            this.textBoxTag.Enabled = false;
            this.textBoxTag.Location = new System.Drawing.Point(61, 35);
            this.textBoxTag.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxTag.MaxLength = 10;
            this.textBoxTag.Name = "textBoxTag";
            this.textBoxTag.Size = new System.Drawing.Size(90, 20);
            this.textBoxTag.TabIndex = 18;
            // 
            // labelHintTagCaption
            // 
            this.labelHintTagCaption.Location = new System.Drawing.Point(155, 38);
            this.labelHintTagCaption.Margin = new System.Windows.Forms.Padding(5);
            this.labelHintTagCaption.Name = "labelHintTagCaption";
            this.labelHintTagCaption.Size = new System.Drawing.Size(105, 20);
            this.labelHintTagCaption.TabIndex = 19;
            this.labelHintTagCaption.Text = "(max. 10 characters)";
            // 
            // buttonReadTag
            // 
            this.buttonReadTag.Enabled = false;
            this.buttonReadTag.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonReadTag.Location = new System.Drawing.Point(23, 70);
            this.buttonReadTag.Margin = new System.Windows.Forms.Padding(7);
            this.buttonReadTag.Name = "buttonReadTag";
            this.buttonReadTag.Size = new System.Drawing.Size(77, 26);
            this.buttonReadTag.TabIndex = 20;
            this.buttonReadTag.Text = "Read";
            this.buttonReadTag.UseVisualStyleBackColor = true;
            this.buttonReadTag.Click += new System.EventHandler(this.ButtonReadTagClick);
            // 
            // buttonWriteTag
            // 
            this.buttonWriteTag.Enabled = false;
            this.buttonWriteTag.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonWriteTag.Location = new System.Drawing.Point(155, 70);
            this.buttonWriteTag.Margin = new System.Windows.Forms.Padding(7);
            this.buttonWriteTag.Name = "buttonWriteTag";
            this.buttonWriteTag.Size = new System.Drawing.Size(79, 26);
            this.buttonWriteTag.TabIndex = 21;
            this.buttonWriteTag.Text = "Write";
            this.buttonWriteTag.UseVisualStyleBackColor = true;
            this.buttonWriteTag.Click += new System.EventHandler(this.ButtonWriteTagClick);
            // 
            // groupBoxUserUnit
            // 
            this.groupBoxUserUnit.Controls.Add(this.labelUserUnitCaption);
            this.groupBoxUserUnit.Controls.Add(this.textBoxUnitCaption);
            this.groupBoxUserUnit.Controls.Add(this.labelHintUserUnitCaption);
            this.groupBoxUserUnit.Controls.Add(this.labelUserUnitFactor);
            this.groupBoxUserUnit.Controls.Add(this.labelHintUserUnitFactor);
            this.groupBoxUserUnit.Controls.Add(this.textBoxUnitFactor);
            this.groupBoxUserUnit.Controls.Add(this.buttonReadUserUnit);
            this.groupBoxUserUnit.Controls.Add(this.buttonWriteUserUnit);
            this.groupBoxUserUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxUserUnit.Location = new System.Drawing.Point(0, 85);
            this.groupBoxUserUnit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.groupBoxUserUnit.Name = "groupBoxUserUnit";
            this.groupBoxUserUnit.Padding = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.groupBoxUserUnit.Size = new System.Drawing.Size(329, 137);
            this.groupBoxUserUnit.TabIndex = 16;
            this.groupBoxUserUnit.TabStop = false;
            this.groupBoxUserUnit.Text = "User unit";
            this.groupBoxUserUnit.EnabledChanged += new System.EventHandler(this.groupBox_EnabledChanged);
            // 
            // labelUserUnitCaption
            // 
            this.labelUserUnitCaption.Location = new System.Drawing.Point(8, 35);
            this.labelUserUnitCaption.Margin = new System.Windows.Forms.Padding(5);
            this.labelUserUnitCaption.Name = "labelUserUnitCaption";
            this.labelUserUnitCaption.Size = new System.Drawing.Size(49, 20);
            this.labelUserUnitCaption.TabIndex = 8;
            this.labelUserUnitCaption.Text = "User unit";
            // 
            // textBoxUnitCaption
            // 
            this.textBoxUnitCaption.Enabled = false;
            this.textBoxUnitCaption.Location = new System.Drawing.Point(82, 32);
            this.textBoxUnitCaption.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxUnitCaption.MaxLength = 8;
            this.textBoxUnitCaption.Name = "textBoxUnitCaption";
            this.textBoxUnitCaption.Size = new System.Drawing.Size(75, 20);
            this.textBoxUnitCaption.TabIndex = 9;
            // 
            // labelHintUserUnitCaption
            // 
            this.labelHintUserUnitCaption.Location = new System.Drawing.Point(167, 32);
            this.labelHintUserUnitCaption.Margin = new System.Windows.Forms.Padding(5);
            this.labelHintUserUnitCaption.Name = "labelHintUserUnitCaption";
            this.labelHintUserUnitCaption.Size = new System.Drawing.Size(105, 20);
            this.labelHintUserUnitCaption.TabIndex = 10;
            this.labelHintUserUnitCaption.Text = "(max. 6 characters)";
            // 
            // labelUserUnitFactor
            // 
            this.labelUserUnitFactor.Location = new System.Drawing.Point(8, 63);
            this.labelUserUnitFactor.Margin = new System.Windows.Forms.Padding(5);
            this.labelUserUnitFactor.Name = "labelUserUnitFactor";
            this.labelUserUnitFactor.Size = new System.Drawing.Size(49, 20);
            this.labelUserUnitFactor.TabIndex = 11;
            this.labelUserUnitFactor.Text = "Factor";
            // 
            // labelHintUserUnitFactor
            // 
            this.labelHintUserUnitFactor.Location = new System.Drawing.Point(165, 63);
            this.labelHintUserUnitFactor.Name = "labelHintUserUnitFactor";
            this.labelHintUserUnitFactor.Size = new System.Drawing.Size(109, 30);
            this.labelHintUserUnitFactor.TabIndex = 12;
            this.labelHintUserUnitFactor.Text = "(conversion from bar to user unit)";
            // 
            // textBoxUnitFactor
            // 
            this.textBoxUnitFactor.Enabled = false;
            this.textBoxUnitFactor.Location = new System.Drawing.Point(82, 60);
            this.textBoxUnitFactor.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxUnitFactor.MaxLength = 7;
            this.textBoxUnitFactor.Name = "textBoxUnitFactor";
            this.textBoxUnitFactor.Size = new System.Drawing.Size(75, 20);
            this.textBoxUnitFactor.TabIndex = 13;
            // 
            // buttonReadUserUnit
            // 
            this.buttonReadUserUnit.Enabled = false;
            this.buttonReadUserUnit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonReadUserUnit.Location = new System.Drawing.Point(23, 100);
            this.buttonReadUserUnit.Margin = new System.Windows.Forms.Padding(7);
            this.buttonReadUserUnit.Name = "buttonReadUserUnit";
            this.buttonReadUserUnit.Size = new System.Drawing.Size(77, 26);
            this.buttonReadUserUnit.TabIndex = 14;
            this.buttonReadUserUnit.Text = "Read";
            this.buttonReadUserUnit.UseVisualStyleBackColor = true;
            this.buttonReadUserUnit.Click += new System.EventHandler(this.ButtonReadUserUnitClick);
            // 
            // buttonWriteUserUnit
            // 
            this.buttonWriteUserUnit.Enabled = false;
            this.buttonWriteUserUnit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonWriteUserUnit.Location = new System.Drawing.Point(155, 100);
            this.buttonWriteUserUnit.Margin = new System.Windows.Forms.Padding(7);
            this.buttonWriteUserUnit.Name = "buttonWriteUserUnit";
            this.buttonWriteUserUnit.Size = new System.Drawing.Size(79, 26);
            this.buttonWriteUserUnit.TabIndex = 15;
            this.buttonWriteUserUnit.Text = "Write";
            this.buttonWriteUserUnit.UseVisualStyleBackColor = true;
            this.buttonWriteUserUnit.Click += new System.EventHandler(this.ButtonWriteUserUnitClick);
            // 
            // groupBoxCalibZero
            // 
            this.groupBoxCalibZero.Controls.Add(this.buttonSetZero);
            this.groupBoxCalibZero.Controls.Add(this.buttonResetZero);
            this.groupBoxCalibZero.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxCalibZero.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCalibZero.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.groupBoxCalibZero.Name = "groupBoxCalibZero";
            this.groupBoxCalibZero.Padding = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.groupBoxCalibZero.Size = new System.Drawing.Size(329, 85);
            this.groupBoxCalibZero.TabIndex = 17;
            this.groupBoxCalibZero.TabStop = false;
            this.groupBoxCalibZero.Text = "Calibrate zero";
            this.groupBoxCalibZero.EnabledChanged += new System.EventHandler(this.groupBox_EnabledChanged);
            // 
            // buttonSetZero
            // 
            this.buttonSetZero.Enabled = false;
            this.buttonSetZero.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonSetZero.Location = new System.Drawing.Point(23, 32);
            this.buttonSetZero.Name = "buttonSetZero";
            this.buttonSetZero.Size = new System.Drawing.Size(111, 40);
            this.buttonSetZero.TabIndex = 11;
            this.buttonSetZero.Text = "Set ZERO";
            this.buttonSetZero.UseVisualStyleBackColor = true;
            this.buttonSetZero.Click += new System.EventHandler(this.ButtonSetZeroClick);
            // 
            // buttonResetZero
            // 
            this.buttonResetZero.Enabled = false;
            this.buttonResetZero.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonResetZero.Location = new System.Drawing.Point(155, 32);
            this.buttonResetZero.Name = "buttonResetZero";
            this.buttonResetZero.Size = new System.Drawing.Size(109, 40);
            this.buttonResetZero.TabIndex = 12;
            this.buttonResetZero.Text = "Reset ZERO";
            this.buttonResetZero.UseVisualStyleBackColor = true;
            this.buttonResetZero.Click += new System.EventHandler(this.ButtonResetZeroClick);
            // 
            // groupBoxFactorySettings
            // 
            this.groupBoxFactorySettings.Controls.Add(this.dateTimePickerProductionDate);
            this.groupBoxFactorySettings.Controls.Add(this.buttonWriteFC);
            this.groupBoxFactorySettings.Controls.Add(this.labelFCDate);
            this.groupBoxFactorySettings.Controls.Add(this.labelFCSerialNr);
            this.groupBoxFactorySettings.Controls.Add(this.textBoxSerialNumber);
            this.groupBoxFactorySettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFactorySettings.Location = new System.Drawing.Point(0, 328);
            this.groupBoxFactorySettings.Name = "groupBoxFactorySettings";
            this.groupBoxFactorySettings.Size = new System.Drawing.Size(329, 134);
            this.groupBoxFactorySettings.TabIndex = 18;
            this.groupBoxFactorySettings.TabStop = false;
            this.groupBoxFactorySettings.Text = "Factory settings";
            this.groupBoxFactorySettings.EnabledChanged += new System.EventHandler(this.groupBox_EnabledChanged);
            // 
            // dateTimePickerProductionDate
            // 
            this.dateTimePickerProductionDate.AllowDrop = true;
            this.dateTimePickerProductionDate.CustomFormat = "";
            this.dateTimePickerProductionDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerProductionDate.Location = new System.Drawing.Point(104, 58);
            this.dateTimePickerProductionDate.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerProductionDate.Name = "dateTimePickerProductionDate";
            this.dateTimePickerProductionDate.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerProductionDate.TabIndex = 23;
            // 
            // buttonWriteFC
            // 
            this.buttonWriteFC.Enabled = false;
            this.buttonWriteFC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonWriteFC.Location = new System.Drawing.Point(23, 92);
            this.buttonWriteFC.Margin = new System.Windows.Forms.Padding(7);
            this.buttonWriteFC.Name = "buttonWriteFC";
            this.buttonWriteFC.Size = new System.Drawing.Size(241, 32);
            this.buttonWriteFC.TabIndex = 22;
            this.buttonWriteFC.Text = "Write";
            this.buttonWriteFC.UseVisualStyleBackColor = true;
            this.buttonWriteFC.Click += new System.EventHandler(this.ButtonWriteFCClick);
            // 
            // labelFCDate
            // 
            this.labelFCDate.Location = new System.Drawing.Point(12, 64);
            this.labelFCDate.Name = "labelFCDate";
            this.labelFCDate.Size = new System.Drawing.Size(100, 23);
            this.labelFCDate.TabIndex = 12;
            this.labelFCDate.Text = "Production date:";
            // 
            // labelFCSerialNr
            // 
            this.labelFCSerialNr.Location = new System.Drawing.Point(8, 37);
            this.labelFCSerialNr.Margin = new System.Windows.Forms.Padding(5);
            this.labelFCSerialNr.Name = "labelFCSerialNr";
            this.labelFCSerialNr.Size = new System.Drawing.Size(77, 20);
            this.labelFCSerialNr.TabIndex = 10;
            this.labelFCSerialNr.Text = "Serial number";
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Location = new System.Drawing.Point(95, 34);
            this.textBoxSerialNumber.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxSerialNumber.MaxLength = 8;
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.Size = new System.Drawing.Size(139, 20);
            this.textBoxSerialNumber.TabIndex = 11;
            this.textBoxSerialNumber.TextChanged += new System.EventHandler(this.TextBoxSerialNumberTextChanged);
            this.textBoxSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxSerialNumberKeyPress);
            // 
            // UCCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxFactorySettings);
            this.Controls.Add(this.groupBoxTag);
            this.Controls.Add(this.groupBoxUserUnit);
            this.Controls.Add(this.groupBoxCalibZero);
            this.Name = "UCCalibration";
            this.Size = new System.Drawing.Size(329, 656);
            this.groupBoxTag.ResumeLayout(false);
            this.groupBoxTag.PerformLayout();
            this.groupBoxUserUnit.ResumeLayout(false);
            this.groupBoxUserUnit.PerformLayout();
            this.groupBoxCalibZero.ResumeLayout(false);
            this.groupBoxFactorySettings.ResumeLayout(false);
            this.groupBoxFactorySettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelUserUnitCaption;
        private System.Windows.Forms.TextBox textBoxUnitCaption;
        private System.Windows.Forms.Label labelHintUserUnitCaption;
        private System.Windows.Forms.Label labelUserUnitFactor;
        private System.Windows.Forms.Label labelHintUserUnitFactor;
        private System.Windows.Forms.TextBox textBoxUnitFactor;
        private System.Windows.Forms.Button buttonReadUserUnit;
        private System.Windows.Forms.Button buttonWriteUserUnit;
        private System.Windows.Forms.Button buttonSetZero;
        private System.Windows.Forms.Button buttonResetZero;
        private System.Windows.Forms.Label labelTag;
        private System.Windows.Forms.TextBox textBoxTag;
        private System.Windows.Forms.Label labelHintTagCaption;
        private System.Windows.Forms.Button buttonReadTag;
        private System.Windows.Forms.Button buttonWriteTag;
        private System.Windows.Forms.GroupBox groupBoxCalibZero;
        private System.Windows.Forms.GroupBox groupBoxUserUnit;
        private System.Windows.Forms.GroupBox groupBoxTag;
        private System.Windows.Forms.GroupBox groupBoxFactorySettings;
        private System.Windows.Forms.Label labelFCSerialNr;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Label labelFCDate;
        private System.Windows.Forms.Button buttonWriteFC;
        private System.Windows.Forms.DateTimePicker dateTimePickerProductionDate;


    }
}
