/*
 * Provides the calibration panel for a pressure device taken from the device manager: zero offset,
 * user unit caption and factor, measuring-point tag, and factory settings. The constructor
 * subscribes to the device's port and communication events. Closing the port clears and disables
 * every control in the four group boxes, and opening it enables them all. Each communication
 * report then enables the editable controls only for a UserUnitRead or CommunicationStoped state
 * while DataloggerMode is 0. Each button wakes the device before its command and handles any
 * exception by showing a message box and re-evaluating the control state as CommunicationStoped.
 * The factory group is only visible when the Windows user domain matches one fixed name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

using Beldazo.PressureDevices;
using Beldazo.Helpers;

namespace BD_DAQ.GUI
{
    public partial class UCCalibration : System.Windows.Forms.UserControl
    {
        #region members ***************************************************************************************
        /// <summary>
        /// Shared by all handlers; every message here is logged at Trace level.
        /// </summary>
        NLog.Logger clLog = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Assigned in the constructor at run time. The handlers below use it directly, so it must
        /// be set before any of them fires.
        /// </summary>
        private ClassDm01 dm01;

        /// <summary>
        /// Whitelists read by the two key-press filters below; both are assigned once in the
        /// constructor.
        /// </summary>
        private readonly string VALID_TAG_CHARACTERS;
        private readonly string VALID_USER_UNIT_CHARACTERS;
        #endregion

        #region methods *************************************************************************************

        #region constructor/destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public UCCalibration()
        {
            // Must run first so that the group boxes and their child controls exist before
            // anything below touches them.
            InitializeComponent();

            // Tag text is also capped at 10 characters by the text box's MaxLength.
            this.VALID_TAG_CHARACTERS = "ACDEFGHIJKLMOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789 ./";
            // Letters only: no digits, spaces or punctuation.
            this.VALID_USER_UNIT_CHARACTERS = "ACDEFGHIJKLMOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

            if (base.DesignMode == false)
            {
                //  get the device object
                this.dm01 = ClassDeviceManager.Default.GetService(typeof(ClassDl01)) as ClassDl01;

                //  initial control settings after base controls where initialized
                dm01.OnPortClosed += new EventHandler(ResetControlsOnPortClosed);
                dm01.OnPortOpened += new EventHandler(SetControlsOnPortOpened);
                // This is the only subscribed handler that marshals to the UI thread through
                // Invoke; the other three update controls directly.
                dm01.OnCommunication += new CommunicationEventHandler(SetControlsOnCommunication);
                // Fires once the device settings are read, filling in the factory-settings fields.
                dm01.OnDeviceSettingsRead += new EventHandler(SetControlsOnDeviceSettingsRead);

                //  set controls status after all base controls' events had been triggered
                this.SetControlsStateAfterCommunicationStateChanged(CommunicationType.UserUnitRead);

                //  visibility of factory settings
                this.groupBoxFactorySettings.Visible = Environment.UserDomainName.Equals("EXAMPLEDOMAIN");
            }
        }
        #endregion

        #region events
        /// <summary>
        /// Copies the device's serial number into its text box. Unless the stored production date
        /// is DateTime.MinValue, it also copies that date into the picker.
        /// </summary>
        private void SetControlsOnDeviceSettingsRead(object sender, EventArgs e)
        {
            this.clLog.Trace("Try to set {0} as device serial number", this.dm01.DeviceSettings.SerialNumber);
            this.textBoxSerialNumber.Text = dm01.DeviceSettings.SerialNumber.ToString();
            // MinValue is treated as "no date stored". Skipping it leaves the picker unchanged,
            // because MinValue would also lie below the picker's MinDate of 1 Jan 2010.
            if (!dm01.DeviceSettings.ProductionDate.Equals(DateTime.MinValue))
            {
                // Setting Value outside the picker's MinDate..MaxDate throws
                // ArgumentOutOfRangeException. For example, a stored date in 2009 is reported
                // through the error generator's email call, and the picker keeps its previous
                // value.
                try
                {
                    this.clLog.Trace("Try to set {0} as device production date", this.dm01.DeviceSettings.ProductionDate);
                    this.dateTimePickerProductionDate.Value = dm01.DeviceSettings.ProductionDate;
                }
                catch (ArgumentOutOfRangeException x)
                {
                    Beldazo.Helpers.ErrorMessageGenerator.Instance.SendEmailOnException("while setting controls with configuration settings", x.Message + Environment.NewLine + x.StackTrace);
                }
            }
        }

        /// <summary>
        /// Runs the same clear-and-disable loop over the four groups. Only the factory group also
        /// resets a DateTimePicker.
        /// </summary>
        private void ResetControlsOnPortClosed(object sender, System.EventArgs e)
        {

            foreach (Control ctrl in this.groupBoxCalibZero.Controls)
            {                
                // Matches the exact runtime type name, so a control derived from TextBox falls to
                // default and keeps its text. Labels and buttons also reach default and are only
                // disabled.
                switch (ctrl.GetType().Name)
                {
                    case "TextBox":
                        ((TextBox)ctrl).Text = string.Empty;
                        break;
                    case "ComboBox":
                        ((ComboBox)ctrl).SelectedIndex = -1;
                        break;
                    default:
                        break;
                }

                this.clLog.Trace("Try to set {0}.{1} disabled after port is closed", ctrl.Parent.Name, ctrl.Name);
                ctrl.Enabled = false;
            }

            foreach (Control ctrl in this.groupBoxUserUnit.Controls)
            {
                switch (ctrl.GetType().Name)
                {
                    case "TextBox":
                        ((TextBox)ctrl).Text = string.Empty;
                        break;
                    case "ComboBox":
                        ((ComboBox)ctrl).SelectedIndex = -1;
                        break;
                    default:
                        break;
                }

                this.clLog.Trace("Try to set {0}.{1} disabled after port is closed", ctrl.Parent.Name, ctrl.Name);
                ctrl.Enabled = false;
            }
            
            foreach (Control ctrl in this.groupBoxTag.Controls)
            {
                switch (ctrl.GetType().Name)
                {
                    case "TextBox":
                        ((TextBox)ctrl).Text = string.Empty;
                        break;
                    case "ComboBox":
                        ((ComboBox)ctrl).SelectedIndex = -1;
                        break;
                    default:
                        break;
                }

                this.clLog.Trace("Try to set {0}.{1} disabled after port is closed", ctrl.Parent.Name, ctrl.Name);
                ctrl.Enabled = false;
            }

            foreach (Control ctrl in this.groupBoxFactorySettings.Controls)
            {
                switch (ctrl.GetType().Name)
                {
                    case "TextBox":
                        ((TextBox)ctrl).Text = string.Empty;
                        break;
                    case "ComboBox":
                        ((ComboBox)ctrl).SelectedIndex = -1;
                        break;
                    // A DateTimePicker always holds a value, so it is reset to the current time
                    // instead of being cleared.
                    case "DateTimePicker":
                        ((DateTimePicker)ctrl).Value = DateTime.Now;
                        break;
                    default:
                        break;
                }

                this.clLog.Trace("Try to set {0}.{1} disabled after port is closed", ctrl.Parent.Name, ctrl.Name);
                ctrl.Enabled = false;
            }
        }

        /// <summary>
        /// Enables every child of the four groups, including the text boxes the designer creates
        /// disabled. The next communication report narrows this again through
        /// SetControlsStateAfterCommunicationStateChanged.
        /// </summary>
        private void SetControlsOnPortOpened(object sender, System.EventArgs e)
        {
            foreach (Control ctrl in this.groupBoxCalibZero.Controls)
            {
                ctrl.Enabled = true;
            }

            foreach (Control ctrl in this.groupBoxUserUnit.Controls)
            {
                ctrl.Enabled = true;
            }
            
            foreach (Control ctrl in this.groupBoxTag.Controls)
            {
                ctrl.Enabled = true;
            }

            foreach (Control ctrl in this.groupBoxFactorySettings.Controls)
            {
                ctrl.Enabled = true;
            }

            
        }

        /// <summary>
        /// When called from a thread other than the control's UI thread, re-runs the state update
        /// through Invoke with the report's CommType. Otherwise it calls the update directly.
        /// </summary>
        private void SetControlsOnCommunication(object sender, CommunicationEventArgs e)
        {
            #region InvokeRequired
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the update has finished on the UI thread,
                // and return prevents the update from running twice.
                SetControlsOnCommunicationState d = new SetControlsOnCommunicationState(SetControlsStateAfterCommunicationStateChanged);
                this.Invoke(d, e.CommType);
                return;
            }
            #endregion

            this.SetControlsStateAfterCommunicationStateChanged(e.CommType);
        }

        /// <summary>
        /// Sets Enabled on twelve controls: the text boxes, buttons and date picker of all four
        /// groups, but not their labels. It is called from the constructor, from every
        /// communication report and from every button's catch block.
        /// </summary>
        private void SetControlsStateAfterCommunicationStateChanged(CommunicationType spezCommType)
        {
            // Without device settings DataloggerMode cannot be read, so the current state is left
            // as is. For example, the constructor's call before any settings read changes nothing.
            if (dm01.DeviceSettings == null) { return; }
            // Controls are enabled after a UserUnitRead event or when the communication stopped,
            // while DataloggerMode is 0. Every other communication type disables them.
            bool enabled = ((spezCommType == CommunicationType.UserUnitRead || spezCommType == CommunicationType.CommunicationStoped) && (dm01.DeviceSettings.DataloggerMode == 0));

            this.clLog.Trace("Try to set controls {0}abled", (enabled == true ? "en" : "dis"));

            this.textBoxUnitCaption.Enabled                 = enabled;
            this.textBoxUnitFactor.Enabled                  = enabled;
            this.buttonReadUserUnit.Enabled                 = enabled;
            this.buttonWriteUserUnit.Enabled                = enabled;

            this.buttonSetZero.Enabled = enabled;
            this.buttonResetZero.Enabled = enabled;

            this.textBoxTag.Enabled                         = enabled;
            this.buttonReadTag.Enabled                      = enabled;
            this.buttonWriteTag.Enabled                     = enabled;

            this.textBoxSerialNumber.Enabled                = enabled;
            this.buttonWriteFC.Enabled                      = enabled;
            this.dateTimePickerProductionDate.Enabled       = enabled;
        }
        #endregion

        #region ZERO settings ******************************************
        /// <summary>
        /// WakeUp runs before the try block, so an exception from it is not turned into a message
        /// box by this handler.
        /// </summary>
        private void ButtonSetZeroClick(object sender, EventArgs e)
        {
            dm01.WakeUp();
            
            #region try to execute command
            try
            {
                dm01.SetUserOffset();
            }
            #endregion
            #region catch exceptions
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
                // Reporting CommunicationStoped enables the controls again.
                this.SetControlsStateAfterCommunicationStateChanged(CommunicationType.CommunicationStoped);
            }
            #endregion
        }

        /// <summary>
        /// Same sequence as ButtonSetZeroClick, but calls ResetUserOffset instead of SetUserOffset.
        /// </summary>
        private void ButtonResetZeroClick(object sender, EventArgs e)
        {
            dm01.WakeUp();

            #region try to execute command
            try
            {
                dm01.ResetUserOffset();
            }
            #endregion
            #region catch exceptions
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
                this.SetControlsStateAfterCommunicationStateChanged(CommunicationType.CommunicationStoped);
            }
            #endregion
        }
        #endregion

        #region TAG **********************************************
        /// <summary>
        /// On failure the text box keeps its previous tag, because the assignment never happens.
        /// </summary>
        private void ButtonReadTagClick(object sender, EventArgs e)
        {
            dm01.WakeUp();

            #region try to execute command
            try
            {
                this.textBoxTag.Text = dm01.ReadTestPointTag();
            }
            #endregion
            #region catch exceptions
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
                this.SetControlsStateAfterCommunicationStateChanged(CommunicationType.CommunicationStoped);
            }
            #endregion
        }

        /// <summary>
        /// Here WakeUp is inside the try block, so a failure to wake the device is reported like
        /// any other communication error. The text is sent exactly as it stands in the box.
        /// </summary>
        private void ButtonWriteTagClick(object sender, EventArgs e)
        {
            #region try to execute command
            try
            {
                string tag = this.textBoxTag.Text;
                dm01.WakeUp();
                dm01.WriteTestPointTag(tag);
            }
            #endregion
            #region catch exceptions
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
                this.SetControlsStateAfterCommunicationStateChanged(CommunicationType.CommunicationStoped);
            }
            #endregion
        }
        #endregion

        #region USER UNIT ****************************************
        /// <summary>
        /// Performs two reads in sequence. If reading the factor fails, the caption box is already
        /// updated while the factor box keeps its old text.
        /// </summary>
        private void ButtonReadUserUnitClick(object sender, EventArgs e)
        {
            dm01.WakeUp();

            #region try to execute command
            try
            {
                this.textBoxUnitCaption.Text = dm01.ReadUserUnit();
                // ToString uses the current culture, matching float.Parse in
                // ButtonWriteUserUnitClick, so a value read back can be written again unchanged.
                this.textBoxUnitFactor.Text = dm01.ReadUserUnitCorrectionFactor().ToString();
            }
            #endregion
            #region catch exceptions
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
                this.SetControlsStateAfterCommunicationStateChanged(CommunicationType.CommunicationStoped);
            }
            #endregion
        }

        /// <summary>
        /// Parses and range-checks the factor before waking the device. A rejected factor returns
        /// without contacting the device at all.
        /// </summary>
        private void ButtonWriteUserUnitClick(object sender, EventArgs e)
        {
            #region try to execute command
            try
            {
                // Fallback value that is written when the user chooses Yes after a parse failure.
                float factor = 1;
                try
                {
                    // Uses the current culture, so in a German culture "1,5" parses as 1.5. Empty
                    // or non-numeric text raises FormatException, which is handled by the inner
                    // catch.
                    factor = float.Parse(textBoxUnitFactor.Text);

                    float range = dm01.ModuleInfo.NominalPressureUpper > Math.Abs(dm01.ModuleInfo.NominalPressureLower)
                        ? dm01.ModuleInfo.NominalPressureUpper : Math.Abs(dm01.ModuleInfo.NominalPressureLower);
                    // The product of nominal range and factor must lie between 10^-2 and 10^7.
                    // Range is the larger of the upper nominal pressure and the absolute lower
                    // one, so a module from -1 to 10 bar uses 10. With factor 100000, 10 × 100000
                    // = 10^6 is accepted; with factor 10^7 the product is 10^8 and is rejected. A
                    // factor of 0 gives log10 of -infinity and is rejected too, and a negative one
                    // gives NaN, which is rejected as well.
                    double magnitude = Math.Log10(range * factor);
                    if (magnitude > 7 || magnitude < -2 || double.IsNaN(magnitude))
                    {
                        MessageBox.Show(ErrorMessageGenerator.Instance.UserUnitFactorInvalid);
                        return;
                    }
                }
                catch (FormatException)
                {
                    // Yes continues with factor 1 and writes it without the magnitude check; No
                    // aborts the write.
                    if (MessageBox.Show(ErrorMessageGenerator.Instance.UserUnitFactorConvertError, "", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }

                dm01.WakeUp();
                dm01.WriteUserUnit(this.textBoxUnitCaption.Text, factor);
                
            }
            #endregion
            #region catch exceptions
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
                this.SetControlsStateAfterCommunicationStateChanged(CommunicationType.CommunicationStoped);
            }
            #endregion
        }

        /// <summary>
        /// Nur die erlaubten Zeichen für den Tag zulassen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxTagKeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)8 is Backspace and (char)46 is '.'; both always pass. Any other character
            // missing from VALID_TAG_CHARACTERS is swallowed by setting Handled.
            if (e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
                e.Handled = false;
            }
            else if (Array.IndexOf(this.VALID_TAG_CHARACTERS.ToCharArray(), e.KeyChar) < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Nur die erlaubten Zeichen für den User unit zulassen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxUnitCaptionKeyPress(object sender, KeyPressEventArgs e)
        {
            // Same scheme as the tag filter, checked against VALID_USER_UNIT_CHARACTERS. For
            // example, '5' is swallowed, while '.' still passes.
            if (e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
                e.Handled = false;
            }
            else if (Array.IndexOf(this.VALID_USER_UNIT_CHARACTERS.ToCharArray(), e.KeyChar) < 0)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region FACTORY SETTINGS
        private void TextBoxSerialNumberTextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Accepts what Char.IsNumber accepts, plus Backspace and '.'. Text such as "12.3" gets
        /// past this filter but fails Int32.Parse in ButtonWriteFCClick.
        /// </summary>
        private void TextBoxSerialNumberKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
                e.Handled = false;
            }
            else if (Char.IsNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes the serial number and the picker's date as factory settings. An empty serial
        /// number is caught before the device is woken, and focus returns to the box.
        /// </summary>
        private void ButtonWriteFCClick(object sender, EventArgs e)
        {
            #region try to execute command
            try
            {
                if (string.IsNullOrEmpty(this.textBoxSerialNumber.Text))
                {
                    MessageBox.Show(ErrorMessageGenerator.Instance.SerialNumberUndefined);
                    this.textBoxSerialNumber.Focus();
                    return;
                }

                // The box's MaxLength of 8 keeps plain digits within Int32 range, since 99999999
                // fits. Any FormatException lands in the catch below and is shown under the
                // communication-error caption.
                int serialNumber = Int32.Parse(this.textBoxSerialNumber.Text);
                DateTime productionDate = this.dateTimePickerProductionDate.Value;
                dm01.WakeUp();
                dm01.WriteFactorySettings(serialNumber, productionDate);

            }
            #endregion
            #region catch exceptions
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
                this.SetControlsStateAfterCommunicationStateChanged(CommunicationType.CommunicationStoped);
            }
            #endregion
        }


        #endregion
        #endregion

        /// <summary>
        /// Runs whenever any of the four groups changes Enabled and logs the call stack. One trace
        /// line is written per frame, each containing the whole stack, so a 20-frame stack produces
        /// 20 copies.
        /// </summary>
        private void groupBox_EnabledChanged(object sender, EventArgs e)
        {
            #region Stack aufzeichnen
            try
            {
                StackTrace st = new StackTrace(true);
                for (int i = 0; i < st.FrameCount; i++)
                {
                    StackFrame sf = st.GetFrame(i);
                    this.clLog.Trace("Method {0} called in {1}", sf.GetMethod().Name, st.ToString());
                }
            }
            catch { }
            #endregion

            // The cast holds because the designer attaches this handler only to the four group
            // boxes.
            GroupBox grp = (GroupBox)sender;
            this.clLog.Trace("Property will be changed by {0} {1}", grp.Name, grp.Enabled);
        }

    }
}
