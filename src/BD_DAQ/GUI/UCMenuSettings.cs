/*
 * Binds a settings panel to one pressure device. The constructor fetches the device from
 * ClassDeviceManager, fills the unit lists, subscribes to the device's port and communication
 * events and builds allCntr, the array of controls that the enable, reset and validation loops
 * walk. Settings flow in through SetDeviceSettingsControls, which copies dm01.DeviceSettings and
 * the leakage settings into the controls after a Read click or the device's settings-read event. A
 * Write click validates each allCntr entry, turns every field into a byte, sends them in one
 * WriteMenuSettings call, writes the leakage values and reads everything back to compare rate and
 * mode; two dependence methods keep interval, measurement rate and multiplier consistent.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Resources;
using NLog;
using Beldazo.PressureDevices;
using Beldazo.Helpers;
using System.Collections.Generic;
using System.Globalization;

namespace BD_DAQ.GUI
{
	public partial class UCMenuSettings : UserControl
	{
		private Logger clLog = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Set once, in the runtime branch of the constructor; the handlers dereference it
		/// directly, so it must be non-null before any event or click arrives.
		/// </summary>
		private Beldazo.PressureDevices.ClassDm01 dm01;
		/// <summary>
		/// Stays empty until the runtime branch of the constructor fills it, so in design mode the
		/// enable, reset and validation loops have nothing to visit.
		/// </summary>
		private Control[] allCntr = new Control[] {};

		public UCMenuSettings()
		{
			InitializeComponent();

			// Add Pressure Units to Combobox
			foreach (string item in HartUnit.PressureUnits) {
				// Items are added in list order, so a combo index equals the
				// HartUnit.PressureUnits index as long as the entries are unique; the write path
				// sends SelectedIndex as the unit byte and relies on this.
				comboBoxUnitPressure.Items.Add (item);
			}
			// Add Temperature Units to Combobox
			foreach (string item in HartUnit.TemperatureUnits) {
				// The temperature combo is ordered the same way, but the device index is offset by
				// one: combo entry 0 stands for device value 0xFF and entry n for device value
				// n-1.
				comboBoxTemperatureUnit.Items.Add (item);
			}

			// Replaces the designer's "t" format with the culture's short time pattern, so the
			// clock picker shows hours and minutes the way the current locale writes them.
			dateTimePickerTime.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

			#region Parameters for runtime only.
			// Everything that touches the device or builds allCntr sits in this branch; in design
			// mode it is skipped.
			if (!DesignMode)
			{
				// Get instance of used pressure device
				dm01 = ClassDeviceManager.Default.GetService(typeof(ClassDl01)) as ClassDl01;

				// The leakage rows are shown only when the device is a ClassDl01, and the
				// datalogger mode row only when it is not. Hidden controls stay in allCntr and are
				// still enabled, reset and validated.
				labelLeakageLength.Visible = dm01 is Beldazo.PressureDevices.ClassDl01;
				numericUpDownLeakageLength.Visible = dm01 is Beldazo.PressureDevices.ClassDl01;
				labelLeakageTag.Visible = dm01 is Beldazo.PressureDevices.ClassDl01;
				textBoxLeakageTag.Visible = dm01 is Beldazo.PressureDevices.ClassDl01;
				labelLeakageLowerLimitInPercent.Visible = dm01 is Beldazo.PressureDevices.ClassDl01;
				numericUpDownLeakageLowerLimitInPercent.Visible = dm01 is Beldazo.PressureDevices.ClassDl01;
				labelLeakageUpperLimitInPercent.Visible = dm01 is Beldazo.PressureDevices.ClassDl01;
				numericUpDownLeakageUpperLimitInPercent.Visible = dm01 is Beldazo.PressureDevices.ClassDl01;
				labelDataloggerMode.Visible = !(dm01 is Beldazo.PressureDevices.ClassDl01);
				comboBoxDataloggerMode.Visible = !(dm01 is Beldazo.PressureDevices.ClassDl01);

				#region Events
				// Settings-read repopulates the controls, port closed clears and disables them,
				// port opened enables them, and communication events set the enable state per
				// control type.
				dm01.OnDeviceSettingsRead += ClassDm01DeviceSettingsRead;
				dm01.OnPortClosed += ResetControlsOnPortClosed;
				dm01.OnPortOpened += SetControlsOnPortOpened;
				dm01.OnCommunication += SetControlsOnCommunication;
				// MenuSettingsRead is not CommunicationStoped, so every matched control starts
				// disabled; if no settings have been read yet the call returns at once and the
				// designer's states remain.
				SetControlsStateAfterCommunicationStateChanged(CommunicationType.MenuSettingsRead);
				#endregion
				
				// ValueChanged has not fired yet, so the backlight time tooltip is seeded with the
				// track bar's starting value.
				toolTipInfo.SetToolTip(trackBarBacklightTime, @"0 s");

				// create an element array of all controls
				int LibIdx = this.Controls[0].Controls.Count;	// create an index from count of all controls in groupbox
				LibIdx += panelDataloggerIntervall.Controls.Count;
				LibIdx += panelMeasRate.Controls.Count;
				allCntr = new Control[LibIdx];					// create the needed control array
				this.Controls[0].Controls.CopyTo(allCntr, 0);	// first will be all controls from groupbox

				LibIdx = this.Controls[0].Controls.Count;		// next sequence of array
				panelDataloggerIntervall.Controls.CopyTo(allCntr, LibIdx);	// adding all controls from data logger intervall

				LibIdx += panelDataloggerIntervall.Controls.Count;	// next sequence of array
				panelMeasRate.Controls.CopyTo(allCntr, LibIdx);	// adding all controls from meas rate
				LibIdx += panelMeasRate.Controls.Count;	// last sequence of array
			}
			#endregion Parameters for runtime only.
		}

		/// <summary>
		/// On a failure while filling the controls, a report with message and stack trace goes out
		/// through SendEmailOnException, then the exception is rethrown to the event raiser.
		/// </summary>
		void ClassDm01DeviceSettingsRead(object sender, EventArgs e)
		{
			try {
				SetDeviceSettingsControls();
			} catch (Exception ex) {
				ErrorMessageGenerator.Instance.SendEmailOnException("while setting controls with menu settings", ex.Message + Environment.NewLine + ex.StackTrace);
				throw;
			}
		}

		private void SetControlsOnCommunication(object sender, CommunicationEventArgs e)
		{
			// Communication events can arrive off the UI thread; Invoke runs the update
			// synchronously on the UI thread, and the return keeps it from running a second time
			// here.
			if (this.InvokeRequired) {
				//Control.Invoke always works. Should be used for action on UI components.
				//Control.BeginInvoke is almost the same but will never block the calling thread. Should be used for logging operations.
				//Everything else is much more specific.
				SetControlsOnCommunicationState cmd = new SetControlsOnCommunicationState(SetControlsStateAfterCommunicationStateChanged);
				Invoke(cmd, e.CommType);
				return;
			}
			SetControlsStateAfterCommunicationStateChanged(e.CommType);
		}

		/// <summary>
		/// Enables controls by type. Under CommunicationStoped, buttons, track bars and the mode
		/// and function-button combos are enabled; numeric up-downs, radio buttons,
		/// dateTimePickerLogTime and the unit, interval and delete combos also need DataloggerMode
		/// 0. Example: stopped with mode 2 enables comboBoxDataloggerMode but disables the interval
		/// combo and the rate buttons; any other state disables them all. Panels, labels and the
		/// text box match no branch and keep their state.
		/// </summary>
		private void SetControlsStateAfterCommunicationStateChanged(CommunicationType spezCommType)
		{
			// Returns until settings have been read, because several rules read DataloggerMode.
			if(dm01.DeviceSettings == null)
				return;
			
			// The shared array is reordered by Name and kept that way, so once this has run the
			// reset, enable and validation loops also visit controls alphabetically, which decides
			// which validation message appears first.
			allCntr = allCntr.OrderBy(cntr => cntr.Name).ToArray();

			// Layout is suspended around the loop so the flow panel lays out once rather than
			// after each change.
			this.SuspendLayout();
			for (int libIdx = 0; libIdx < allCntr.Length; libIdx++) {
				clLog.Debug("{0} will be set {1}abled", allCntr[libIdx].Name, (spezCommType == CommunicationType.CommunicationStoped) ? "en" : "dis");
				if (allCntr[libIdx] as DateTimePicker != null) {
					DateTimePicker cntr = (DateTimePicker) allCntr[libIdx];
					switch (cntr.Name) {
						case "dateTimePickerLogTime":
							cntr.Enabled = ((spezCommType == CommunicationType.CommunicationStoped) && (dm01.DeviceSettings.DataloggerMode == 0));
							break;
						default:
							cntr.Enabled = (spezCommType == CommunicationType.CommunicationStoped);
							break;
					}
				}
				if (allCntr[libIdx] as NumericUpDown != null) {(allCntr[libIdx] as NumericUpDown).Enabled = ((spezCommType == CommunicationType.CommunicationStoped) && (dm01.DeviceSettings.DataloggerMode == 0));}
				if (allCntr[libIdx] as ComboBox != null) {
					ComboBox cntr = (ComboBox) allCntr[libIdx];
					switch (cntr.Name) {
						case "comboBoxUnitPressure":
						case "comboBoxTemperatureUnit":
						case "comboBoxDataloggerIntervall":
						case "comboBoxDeleteLoggedValues":
							cntr.Enabled = ((spezCommType == CommunicationType.CommunicationStoped) && (dm01.DeviceSettings.DataloggerMode == 0));
							break;
						default:
							cntr.Enabled = (spezCommType == CommunicationType.CommunicationStoped);
							break;
					}
				}
				if (allCntr[libIdx] as RadioButton != null) {(allCntr[libIdx] as RadioButton).Enabled = ((spezCommType == CommunicationType.CommunicationStoped) && (dm01.DeviceSettings.DataloggerMode == 0));}
				if (allCntr[libIdx] as Button != null) {(allCntr[libIdx] as Button).Enabled = (spezCommType == CommunicationType.CommunicationStoped);}
				if (allCntr[libIdx] as TrackBar != null) {(allCntr[libIdx] as TrackBar).Enabled = (spezCommType == CommunicationType.CommunicationStoped);}
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// Values are cleared by exact runtime type name, so a subclass of these types matches no
		/// case: text empty, no selection, current time, minimum. Every entry is then disabled,
		/// panels included, which also greys out the controls nested in them.
		/// </summary>
		private void ResetControlsOnPortClosed(object sender, EventArgs e)
		{
			foreach (Control item in allCntr) {
				switch (item.GetType().Name) {
					case "TextBox":
						(item as TextBox).Text = string.Empty;
						break;
					case "ComboBox":
						(item as ComboBox).SelectedIndex = -1;
						break;
					case "DateTimePicker":
						(item as DateTimePicker).Value = DateTime.Now;
						break;
					case "NumericUpDown":
						(item as NumericUpDown).Value = (item as NumericUpDown).Minimum;
						break;
					case "TrackBar":
						(item as TrackBar).Value = (item as TrackBar).Minimum;
						break;
				}	// switch
				item.Enabled = false;
			}
		}

		/// <summary>
		/// Enables all 45 entries regardless of DataloggerMode; the next communication event
		/// narrows this again.
		/// </summary>
		private void SetControlsOnPortOpened(object sender, EventArgs e)
		{
			foreach (Control item in allCntr) {
				item.Enabled = true;
			}
		}

		/// <summary>
		/// Shared by the settings-read event and the Read button; it reads from the device objects
		/// only and sends nothing.
		/// </summary>
		public void SetDeviceSettingsControls()
		{
			// must run first to correct firmware version differences
			UILanguageFormatter.Instance.CorrectFirmwareVersionDifferences(ErrorMessageGenerator.Language, this);

			this.SuspendLayout();
			// Set Texte for Unit
			string sValue = HartUnit.PressureUnits[dm01.DeviceSettings.PressureUnitIndex];
			clLog.Debug("Try to set pressure unit to {0}", sValue);
			// Units are matched by text; a string missing from the combo leaves the previous
			// selection in place.
			if (comboBoxUnitPressure.Items.IndexOf(sValue) > -1) {
				comboBoxUnitPressure.SelectedIndex = comboBoxUnitPressure.Items.IndexOf(sValue);
			}
			
			// Set Texte for Unit
			sValue = HartUnit.TemperatureUnits[(dm01.DeviceSettings.TemperatureUnitIndex == 0xFF) ? 0 : dm01.DeviceSettings.TemperatureUnitIndex + 1];
			// Device value 0xFF maps to list entry 0 and any other value n to entry n+1, e.g.
			// device 0 selects TemperatureUnits[1]; the write path reverses this with
			// SelectedIndex - 1.
			clLog.Debug("Try to set temperature unit to {0}", sValue);
			if (comboBoxTemperatureUnit.Items.IndexOf(sValue) > -1) {
				comboBoxTemperatureUnit.SelectedIndex = comboBoxTemperatureUnit.Items.IndexOf(sValue);
			}
			
			sValue = dm01.DeviceSettings.Date.ToShortDateString();
			
			dateTimePickerLoggerDate.Value = dm01.DeviceSettings.Date;
			dateTimePickerTime.Value = dm01.DeviceSettings.Time;
			comboBoxDataloggerMode.SelectedIndex = dm01.DeviceSettings.DataloggerMode;

			// Language 0 checks english; any other value checks german.
			if (dm01.DeviceSettings.Language == 0) {radioButtonEnglish.Checked = true;} else {radioButtonGerman.Checked = true;}
			
			clLog.Trace("Try to set radioButton for meas rate {0}", dm01.DeviceSettings.MeasurementRate);
			// Each Checked change raises RadioButtonXPerSecCheckedChanged; a rate of 50 forces
			// interval index 4 and a fixed multiplier of 20 before the device's interval and
			// multiplier are applied below, so the device multiplier has to lie inside the range
			// the handler leaves. A rate other than 1, 2 or 50 leaves all three unchecked.
			radioButtonOnePerSec.Checked = (dm01.DeviceSettings.MeasurementRate == 1);
			radioButtonTwoPerSec.Checked = (dm01.DeviceSettings.MeasurementRate == 2);
			radioButton50PerSec.Checked = (dm01.DeviceSettings.MeasurementRate == 50);
			
			clLog.Trace("Try to set comboBox for logger interval {0}", dm01.DeviceSettings.DataloggerIntervall);
			// SelectedIndex and the Value setters throw ArgumentOutOfRangeException for values
			// outside the items or outside Minimum..Maximum, and the remaining controls then stay
			// unset.
			comboBoxDataloggerIntervall.SelectedIndex = dm01.DeviceSettings.DataloggerIntervall;
			
			clLog.Trace("Try to set {0} as logger multiplier", dm01.DeviceSettings.DataloggerEventMultiplier);
			numericUpDownDataloggerEventMultiplier.Value = dm01.DeviceSettings.DataloggerEventMultiplier;
			
			dateTimePickerLogTime.Value = dm01.DeviceSettings.DataloggerTime;
			comboBoxDeleteLoggedValues.SelectedIndex = dm01.DeviceSettings.DeleteLoggedValues;
			clLog.Trace("Try to set {0} as left button function", dm01.DeviceSettings.FunctionButtonLeft);
			comboBoxFunctionLeftButton.SelectedIndex = dm01.DeviceSettings.FunctionButtonLeft;
			clLog.Trace("Try to set {0} as right button function", dm01.DeviceSettings.FunctionButtonRight);
			comboBoxFunctionRightButton.SelectedIndex = dm01.DeviceSettings.FunctionButtonRight;

			clLog.Trace("Try to set trackBar for switch off time {0}", dm01.DeviceSettings.SwitchOffTime);
			trackBarSwitchOffTime.Value = dm01.DeviceSettings.SwitchOffTime;
			clLog.Trace("Try to set {0} as backlight on-time", dm01.DeviceSettings.BacklightOnTime);
			trackBarBacklightTime.Value = dm01.DeviceSettings.BacklightOnTime;
			clLog.Trace("Try to set {0} as backlight brightness", dm01.DeviceSettings.BacklightBrightness);
			trackBarBacklightBrightness.Value = dm01.DeviceSettings.BacklightBrightness;
			clLog.Trace("Try to set {0} as damping time", dm01.DeviceSettings.DampingTime);
			trackBarDamping.Value = dm01.DeviceSettings.DampingTime;
			// The leakage block is taken through a ClassDl01 cast, so this method expects the
			// device to be one.
			ClassDeviceLeakageSettings leakageSettings = (dm01 as ClassDl01).LeakageSettings;
			clLog.Trace("Try to set {0} as leakage length", leakageSettings.LeakageLength);
			numericUpDownLeakageLength.Value = leakageSettings.LeakageLength;
			clLog.Trace("Try to set {0} as leakage TAG", leakageSettings.LeakageTag);
			textBoxLeakageTag.Text = (dm01 as ClassDl01).LeakageSettings.LeakageTag;
			clLog.Trace("Try to set {0} as leakage lower limit", leakageSettings.LeakageLowerLimit);
			// The float limits are converted to decimal for pickers showing two decimal places in
			// steps of 0.01.
			numericUpDownLeakageLowerLimitInPercent.Value = Convert.ToDecimal(leakageSettings.LeakageLowerLimit);
			clLog.Trace("Try to set {0} as leakage upper limit", leakageSettings.LeakageUpperLimit);
			numericUpDownLeakageUpperLimitInPercent.Value = Convert.ToDecimal(leakageSettings.LeakageUpperLimit);

			this.ResumeLayout();
		}

		void ButtonReadMenuSettingsClick(object sender, EventArgs e)
		{
			// The device is woken before reading; leakage settings are read only for a ClassDl01.
			// Any exception from reading or filling is shown under the communication error title.
			dm01.WakeUp();
			try
			{
				dm01.ReadDeviceSettings();
				if (dm01 as ClassDl01 != null) (dm01 as ClassDl01).ReadDeviceLeakageSettings();
				SetDeviceSettingsControls();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
			}
		}

		/// <summary>
		/// Builds one byte per setting, starting from the defaults below, which remain when a
		/// conversion throws. The order is optional clock sync, validation of every allCntr entry,
		/// conversion, then the write, the leakage write and a read-back.
		/// </summary>
		void ButtonWriteMenuSettingsClick(object sender, EventArgs e)
		{
			CultureInfo.CurrentCulture.
				DateTimeFormat.DateSeparator.ToCharArray();
			byte bDay = 1;
			byte bMonth = 1;
			byte bYear = 12;
			byte bHour = 12;
			byte bMinute = 0;
			byte bSecond = 0;
			byte bUnitPressure = 0;
			byte bUnitTemp = 0;
			byte bLanguage = 0;
			byte bMeasRate = 0;
			byte bSwitchOfTime = 0;
			byte bDataloggerMode = 0;
			byte bDataloggerIntervall = 0;
			byte bLogTimeHour = 12;
			byte bLogTimeMinute = 0;
			byte bDeleteLogValues;
			byte bFunctionButtonLeft = 0;
			byte bFunctionButtonRight = 0;
			byte bBacklightOnTime = 1;
			byte bBacklightBrightness = 0;
			byte bDampingTime = 0;
			
			// With SynchronizeDateTime the pickers are set to the PC clock and only then are the
			// seconds taken; otherwise bSecond stays 0 and the picker values are sent as shown.
			if (dm01.DeviceSettings.SynchronizeDateTime)
			{
				dateTimePickerLoggerDate.Value = DateTime.Today;
				dateTimePickerLoggerDate.Invalidate();
				dateTimePickerTime.Value = DateTime.Now;
				dateTimePickerTime.Invalidate();

				dateTimePickerLoggerDate.Value.ToString("tt").ToLower();
				bSecond = (byte)dateTimePickerTime.Value.Second;
			}
			
			foreach (var item in allCntr) {
				// Stops at the first invalid control, which has already shown its hint; nothing is
				// sent to the device.
				if (!ValidateUserInputs(item)) {
					return;
				}
			}
			
			// Try to convert date
			try
			{
				bDay = Convert.ToByte(dateTimePickerLoggerDate.Value.Day);
				bMonth = Convert.ToByte(dateTimePickerLoggerDate.Value.Month);
				Int16 Year = Convert.ToInt16(dateTimePickerLoggerDate.Value.Year);
				// 2024 becomes 24. A year outside 2001..2999 is kept, so Convert.ToByte overflows,
				// the exception is only logged, and bYear stays 12.
				if ((Year > 2000) && (Year < 3000)) Year = (Int16)(Year - 2000);
				bYear = Convert.ToByte(Year);
				clLog.Debug("Date {0:D2}.{1:D2}.{2:D4} will be written to device", bDay, bMonth, bYear);
			}
			catch (Exception ex)
			{
				clLog.Debug(ex);
			}
			
			// Try to convert time
			try
			{
				// Hour is taken in 0..23 whatever the picker's display format is.
				bHour = Convert.ToByte(dateTimePickerTime.Value.Hour);
				bMinute = Convert.ToByte(dateTimePickerTime.Value.Minute);
				clLog.Debug("Time {0:D2}:{1:D2}:{2:D2} will be written to device", bHour, bMinute, bSecond);
			}
			catch (Exception ex)
			{
				clLog.Debug(ex);
			}

			try
			{
				bLogTimeHour = Convert.ToByte(dateTimePickerLogTime.Value.Hour);
				bLogTimeMinute = Convert.ToByte(dateTimePickerLogTime.Value.Minute);
			}
			catch (Exception ex)
			{
				clLog.Debug(ex);
			}
			
			// Unit for pressure
			if (comboBoxUnitPressure.SelectedIndex == 0) {
				comboBoxUnitPressure.SelectedIndex = 1;
			}
			bUnitPressure = (byte)comboBoxUnitPressure.SelectedIndex;
			
			// Unit for temperature
			if (comboBoxTemperatureUnit.SelectedIndex == 0) {
				// Same guard, then the index is shifted down by one, entry 1 becoming 0; without
				// the guard (byte)(0 - 1) would wrap to 0xFF.
				comboBoxTemperatureUnit.SelectedIndex = 1;
			}
			bUnitTemp = (byte)(comboBoxTemperatureUnit.SelectedIndex - 1);
			
			// Language
			bLanguage = (byte)(radioButtonEnglish.Checked ? 0 : 1);
			
			// cast meas rate to byte if checked
			if (radioButtonOnePerSec.Checked) {
				// If no rate button is checked, bMeasRate stays 0.
				bMeasRate = 1;
			} else if (radioButtonTwoPerSec.Checked) {
				bMeasRate = 2;
			} else if (radioButton50PerSec.Checked) {
				bMeasRate = 50;
			}
			clLog.Debug("Write {0} as measurement rate", bMeasRate);
			
			// force value from trackbar to byte
			bSwitchOfTime = (byte)trackBarSwitchOffTime.Value;
			
			// Validation rejects an index of -1, so these casts see a listed item: mode Off,
			// Linear, Loop, Button as 0..3 and interval ms, sec, min, hour, day as 0..4.
			bDataloggerMode = (byte)comboBoxDataloggerMode.SelectedIndex;
			clLog.Debug("Write {0} as datalogger mode", bDataloggerMode);

			bDataloggerIntervall = (byte)comboBoxDataloggerIntervall.SelectedIndex;
			clLog.Debug("Write {0} as datalogger interval", bDataloggerIntervall);
			
			bDeleteLogValues = (byte)comboBoxDeleteLoggedValues.SelectedIndex;
			
			bFunctionButtonLeft = (byte)comboBoxFunctionLeftButton.SelectedIndex;
			clLog.Debug("Write `{0}` (raw {1}) as left button function", comboBoxFunctionLeftButton.Items[bFunctionButtonLeft], bFunctionButtonLeft);
			
			bFunctionButtonRight = (byte)comboBoxFunctionRightButton.SelectedIndex;
			clLog.Debug("Write `{0}` (raw {1}) as right button function", comboBoxFunctionRightButton.Items[bFunctionButtonRight], bFunctionButtonRight);
			
			// Dcm_Backlight_Time
			bBacklightOnTime = (byte)(trackBarBacklightTime.Value);
			
			// Dcm_Backlight_Brightness
			bBacklightBrightness = (byte)(trackBarBacklightBrightness.Value / 10);
			// Brightness is sent in tens using integer division: 70 sends 7, and 75 also sends 7.
			clLog.Debug("Write `{0}` (raw {1}) as backlight brightness", trackBarBacklightBrightness.Value, bBacklightBrightness);
			
			// Dcm_Datalogger_event_Multiplier
			byte bEventMultiplier = (byte)(numericUpDownDataloggerEventMultiplier.Value);
			clLog.Debug("Write {0} as datalogger multiplier", bEventMultiplier);
			
			// Dcm_Damping_Time
			bDampingTime = (byte)trackBarDamping.Value;
			
			try
			{
				// WakeUp Interface, too!
				dm01.WakeUp();
				
				// Start writing of configuration
				dm01.WriteMenuSettings(bDay, bMonth, bYear, bHour,
				                       bMinute, bSecond, bUnitPressure, bUnitTemp,
				                       bLanguage, bMeasRate, bSwitchOfTime, bDataloggerMode,
				                       bDataloggerIntervall, bLogTimeHour, bLogTimeMinute, bDeleteLogValues,
				                       bFunctionButtonLeft, bFunctionButtonRight, bBacklightOnTime,
				                       bBacklightBrightness, bEventMultiplier, bDampingTime);
				
				// Try to save Leakage values
				Int16 leakageLength = Convert.ToInt16(this.numericUpDownLeakageLength.Value);
				// The tag is cut to 8 characters, the text box's MaxLength: "ABCDEFGHIJ" becomes
				// "ABCDEFGH".
				string leakageTag = this.textBoxLeakageTag.Text.Length > 8 ? this.textBoxLeakageTag.Text.Substring(0,8) : this.textBoxLeakageTag.Text;
				Single lowerlimit = Convert.ToSingle(this.numericUpDownLeakageLowerLimitInPercent.Value);
				Single upperlimit = Convert.ToSingle(this.numericUpDownLeakageUpperLimitInPercent.Value);
				(dm01 as ClassDl01).WriteDeviceLeakageSettings(leakageTag, lowerlimit, upperlimit, leakageLength);
				
				// After a successful write the delete choice goes back to "No", so the delete
				// request is not repeated on the next write.
				comboBoxDeleteLoggedValues.SelectedIndex = 0;
				// The read-back is compared with what was sent; a different rate or datalogger
				// mode means the device refused them. A timeout only reaches the debug log, while
				// other exceptions show a message box.
				dm01.ReadDeviceSettings();
				if (dm01 as ClassDl01 != null) (dm01 as ClassDl01).ReadDeviceLeakageSettings();
				if (dm01.DeviceSettings.MeasurementRate != bMeasRate || dm01.DeviceSettings.DataloggerMode != bDataloggerMode) {
					MessageBox.Show(ErrorMessageGenerator.Instance.CantSetMeasurementRate, Application.ProductName);
				}
			}
			catch (ECommunicationTimeout ex)
			{
				clLog.Debug(ex, ex.Message);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
			}
		}

		/// <summary>
		/// Returns false and points the user at the control when its input breaks a rule. Rate
		/// rules: 50/s needs interval index 4 or multiplier 20, and interval index 4 needs 50/s, so
		/// 1/s or 2/s with index 4 fails, as does index 4 seen from an unchecked 50/s button.
		/// </summary>
		private bool ValidateUserInputs(object sender)
		{
			bool bRet = true;
			if (sender is MaskedTextBox) {
				MaskedTextBox cntr = (MaskedTextBox)sender;
				if (cntr.ValidateText() == null) {
					// The MaskedTextBox hint comes from its Tag and shows 20 px above the control
					// for 5 s.
					toolTipInfo.Show(cntr.Tag.ToString(), cntr, 0, -20, 5000);
					cntr.Focus();
					cntr.SelectAll();
					bRet = false;
				}
			}
			if (sender is ComboBox) {
				ComboBox cntr = (ComboBox)sender;
				if (cntr.SelectedIndex == -1) {
					toolTipInfo.Show(ErrorMessageGenerator.Instance.InputErrorNoValueSelected, cntr, 0, -20, 5000);
					cntr.Focus();
					cntr.SelectAll();
					bRet = false;
				}
			}
			if (sender is RadioButton) {
				RadioButton cntr = (RadioButton)sender;
				switch (cntr.Name) {
					case "radioButton50PerSec":
						if ((cntr.Checked)) {
							// Example: 50/s with interval index 2 and multiplier 1 fails; with
							// index 4 it passes whatever the multiplier.
							if ((comboBoxDataloggerIntervall.SelectedIndex < 4) && (numericUpDownDataloggerEventMultiplier.Value != 20)) {
								MessageBox.Show(ErrorMessageGenerator.Instance.MeasurementRateDoesNotCorrespondsWithInterval);
								cntr.Focus();
								bRet = false;
							}
						} else if (comboBoxDataloggerIntervall.SelectedIndex == 4) {
							MessageBox.Show(ErrorMessageGenerator.Instance.MeasurementRateDoesNotCorrespondsWithInterval);
							cntr.Focus();
							bRet = false;
						}
						break;
					case "radioButtonOnePerSec":
					case "radioButtonTwoPerSec":
						if ((cntr.Checked) && (comboBoxDataloggerIntervall.SelectedIndex == 4)) {
							MessageBox.Show(ErrorMessageGenerator.Instance.MeasurementRateDoesNotCorrespondsWithInterval);
							cntr.Focus();
							bRet = false;
						}
						break;
				}
			}
			return bRet;
		}

		/// <summary>
		/// Interval index 0 selects 2/s, indices 1 and 2 select 1/s, and 3 leaves the rate; all
		/// three reset the multiplier to 1 within 1..99, while index 4 pins it to 20. Checking a
		/// rate button raises its CheckedChanged, so SetupMeasurementRateDependence runs before the
		/// multiplier lines.
		/// </summary>
		void SetupIntervalDedendence()
		{
			clLog.Trace("Try to set interval controls for {0}", comboBoxDataloggerIntervall.Text);
			switch (comboBoxDataloggerIntervall.SelectedIndex) {
				case 0:
					radioButtonTwoPerSec.Checked = true;
					this.numericUpDownDataloggerEventMultiplier.Minimum = 1;
					this.numericUpDownDataloggerEventMultiplier.Maximum = 99;
					this.numericUpDownDataloggerEventMultiplier.Value = 1;
					clLog.Trace("Datalogger multiplier set to {0}", this.numericUpDownDataloggerEventMultiplier.Value);
					break;
				case 1:
				case 2:
					radioButtonOnePerSec.Checked = true;
					this.numericUpDownDataloggerEventMultiplier.Minimum = 1;
					this.numericUpDownDataloggerEventMultiplier.Maximum = 99;
					this.numericUpDownDataloggerEventMultiplier.Value = 1;
					clLog.Trace("Datalogger multiplier set to {0}", this.numericUpDownDataloggerEventMultiplier.Value);
					break;
				case 3:
					this.numericUpDownDataloggerEventMultiplier.Minimum = 1;
					this.numericUpDownDataloggerEventMultiplier.Maximum = 99;
					this.numericUpDownDataloggerEventMultiplier.Value = 1;
					clLog.Trace("Datalogger multiplier set to {0}", this.numericUpDownDataloggerEventMultiplier.Value);
					break;
				case 4:
					this.numericUpDownDataloggerEventMultiplier.Value = 20;
					this.numericUpDownDataloggerEventMultiplier.Minimum = 20;
					this.numericUpDownDataloggerEventMultiplier.Maximum = 20;
					clLog.Trace("Datalogger multiplier set to {0}", this.numericUpDownDataloggerEventMultiplier.Value);
					break;
			}
		}

		/// <summary>
		/// 1/s or 2/s reopens the multiplier to 1..99 and enables the logger date picker only at
		/// interval index 3; 50/s forces interval index 4 and pins the multiplier at 20. Setting
		/// SelectedIndex in code raises no DropDownClosed, so SetupIntervalDedendence is not
		/// re-entered.
		/// </summary>
		void SetupMeasurementRateDependence()
		{
			if (radioButtonOnePerSec.Checked || radioButtonTwoPerSec.Checked) {
				dateTimePickerLoggerDate.Enabled = (comboBoxDataloggerIntervall.SelectedIndex == 3);
				numericUpDownDataloggerEventMultiplier.Minimum = 1;
				numericUpDownDataloggerEventMultiplier.Maximum = 99;
			} else if (radioButton50PerSec.Checked) {
				comboBoxDataloggerIntervall.SelectedIndex = 4;
				this.numericUpDownDataloggerEventMultiplier.Value = 20;
				this.numericUpDownDataloggerEventMultiplier.Minimum = 20;
				this.numericUpDownDataloggerEventMultiplier.Maximum = 20;
			}
		}

		/// <summary>
		/// Runs whenever the list closes, whether or not the selection changed.
		/// </summary>
		void ComboBoxDataloggerIntervallDropDownClosed(object sender, EventArgs e)
		{
			SetupIntervalDedendence();
		}

		/// <summary>
		/// These keys change the selection without opening the list, so the interval rules are
		/// reapplied for them too.
		/// </summary>
		void ComboBoxDataloggerIntervallKeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode) {
				case Keys.Prior:
				case Keys.Next:
				case Keys.End:
				case Keys.Home:
				case Keys.Up:
				case Keys.Down:
					SetupIntervalDedendence();
					break;
			}
		}

		void NumericUpDownDataloggerEventMultiplierEnabledChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Wired to all three rate buttons, so it runs for the button losing its check as well as
		/// the one gaining it: twice per switch.
		/// </summary>
		void RadioButtonXPerSecCheckedChanged(object sender, EventArgs e)
		{
			SetupMeasurementRateDependence();
		}

		void ComboBoxSwitchOffTimeSelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Steps of 1 s below 10 s and of 10 s from 10 s up; the tooltip follows the value.
		/// </summary>
		void trackBarBacklightTime_ValueChanged(object sender, EventArgs e)
		{
			// setup smallChange of Value
			TrackBar cntr = (TrackBar)sender;
			if (cntr.Value < 10) {
				cntr.SmallChange = 1;
			} else {
				cntr.SmallChange = 10;
			}
			toolTipInfo.SetToolTip(trackBarBacklightTime, string.Format("{0} s", trackBarBacklightTime.Value));
		}

		void trackBarBacklightTime_MouseUp(object sender, MouseEventArgs e)
		{
			// round value for small steps when value is over 10s
			if (trackBarBacklightTime.Value < 11) {
				return;
			} else if ((trackBarBacklightTime.Value % 10) != 0) {
				double value = trackBarBacklightTime.Value * 0.1;
				// round to the nearest multiple of ten
				value = Math.Round(value) * 10;
				trackBarBacklightTime.Value = Convert.ToInt32(value);
			}
		}

		void trackBarBacklightBrightness_ValueChanged(object sender, EventArgs e)
		{
			toolTipInfo.SetToolTip(trackBarBacklightBrightness, string.Format("{0} %", trackBarBacklightBrightness.Value));
		}

		void trackBarBacklightBrightness_MouseUp(object sender, MouseEventArgs e)
		{
			// The same rounding applies over the whole 0..100 range: 43 gives 40, 15 gives 20 and
			// 5 gives 0.
			if ((trackBarBacklightBrightness.Value % 10) != 0) {
				double value = trackBarBacklightBrightness.Value * 0.1;
				// round to the nearest multiple of ten
				value = Math.Round(value) * 10;
				trackBarBacklightBrightness.Value = Convert.ToInt32(value);
			}
		}
	}
}
