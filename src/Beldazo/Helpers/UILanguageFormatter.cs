/*
 * Switches the WinForms interface between English and German, and converts date and time values
 * between device bytes, the current culture's text formats and MaskedTextBox masks. One lazily
 * created instance holds the chosen language and the device object taken from the device manager.
 * ChangeLanguage flattens a control tree with GetControls, finds controls by name with FindControl
 * and hands each one to a translator that writes fixed captions. Combo boxes are rebuilt from
 * semicolon lists and then trimmed by the device's firmware revision, so the trimming follows the
 * device settings present at the time of the call. The date helpers split the culture's short
 * patterns on its separator and rebuild a string or a mask part by part in that order.
 */
using BD_DAQ.GUI;
using Beldazo.Forms;
using Beldazo.PressureDevices;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Beldazo.Helpers
{
	/// <summary>
	/// CurrentLanguage, the caption properties, the tooltip methods and the one-argument
	/// GetOptionCaption all answer in the language set by the last ChangeLanguage call; ENGLISH is
	/// in force until that first call.
	/// </summary>
	internal class UILanguageFormatter
	{
		private Logger clLog = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Guards the lazy creation in Instance so that concurrent first calls build only one
		/// object.
		/// </summary>
		private static object _lockSingleton = new object();

		private static UILanguageFormatter instance = null;

		/// <summary>
		/// Device object read by the caption properties and the combo trimmers for module info,
		/// firmware revision and the IsGenFirst flag; it is fetched once in the constructor and
		/// never replaced.
		/// </summary>
		private ClassDm01 dm01;

		/// <summary>
		/// Changes only in ChangeLanguage; PressureKindFormated, ProductionDateCaption, the tooltip
		/// methods and GetOptionCaption(OptionTarget) branch on it.
		/// </summary>
		private int currentLanguage = ENGLISH;

		/// <summary>
		/// Each DE/EN pair below lists the same entries in the same order, separated by semicolons.
		/// The combo translators carry the selected index across a rebuild, so an entry's position
		/// must match in both languages or the restored selection would point at a different
		/// meaning.
		/// </summary>
		private const string DATALOGGER_MODE_ITEMS_DE = "Aus;Linear;Ring;Einzel";

		private const string DATALOGGER_MODE_ITEMS_EN = "Off;Linear;Loop;Single";

		/// <summary>
		/// The firmware trimming in TranslateLeftButtonCombo and TranslateRightButtonCombo removes
		/// entries by position (first, second, last), so inserting or reordering entries here
		/// changes which function gets dropped.
		/// </summary>
		private const string LEFT_MENUKEY_FUNCTION_ITEMS_DE = "Minimum;Maximum;Licht;Nullierung;Nullierung aufheben;Aus;Start;Stop";

		private const string LEFT_MENUKEY_FUNCTION_ITEMS_EN = "Minimum;Maximum;Light;Set Zero;Reset Zero;Off;Start;Stop";

		private const string RIGHT_MENUKEY_FUNCTION_ITEMS_DE = "Minimum;Maximum;Licht;Nullierung;Nullierung aufheben;Aus;Start;Stop";

		private const string RIGHT_MENUKEY_FUNCTION_ITEMS_EN = "Minimum;Maximum;Light;Set Zero;Reset Zero;Off;Start;Stop";

		/// <summary>
		/// TranslateTabControlView assigns these by tab index, so the order must follow the tab
		/// pages and there must be at least as many entries as tabs.
		/// </summary>
		private const string TABCONTROL_TABPAGE_HEADERS_EN = "Communication;Configuration;Table;Diagram";

		private const string TABCONTROL_TABPAGE_HEADERS_DE = "Kommunikation;Konfiguration;Tabelle;Diagramm";

		private const string DATALOGGER_INTERVAL_ITEMS_EN = "Second;Minunte;Hour;Day;Millisecond";

		private const string DATALOGGER_INTERVAL_ITEMS_DE = "Sekunde;Minunte;Stunde;Tag;Millisekunde";

		private const string DELETE_DATALOGGER_VALUES_ITEMS_EN = "No;Yes";

		private const string DELETE_DATALOGGER_VALUES_ITEMS_DE = "Nein;Ja";

		private const string INTERFACE_LANGUAGE_ITEMS_DE = "Englisch;Deutsch";

		private const string INTERFACE_LANGUAGE_ITEMS_EN = "english;german";

		/// <summary>
		/// Used for both tree lists, the device one and the local one; columns are captioned by
		/// position, so a tree list needs five columns or fewer.
		/// </summary>
		private const string TREELIST_COLUMN_HEADERS_EN = "Start;End;Count;Serial number (modul);Range";

		private const string TREELIST_COLUMN_HEADERS_DE = "Anfang;Ende;Anzahl;Seriennummer (Module);Druckbereich";

		/// <summary>
		/// Captioned by column position; column 0 also receives the date-and-time display format in
		/// TranslateDataloggerValuesView.
		/// </summary>
		private const string GRIDCONTROL_COLUMN_HEADERS_EN = "Timestamp;Pressure;Temperature";

		private const string GRIDCONTROL_COLUMN_HEADERS_DE = "Zeit;Druck;Temperatur";

		/// <summary>
		/// Series names and legend texts by series position; only the first two series can be
		/// captioned.
		/// </summary>
		private const string CHARTCONTROL_SERIES_HEADERS_EN = "Pressure;Temperature";

		private const string CHARTCONTROL_SERIES_HEADERS_DE = "Druck;Temperatur";

		/// <summary>
		/// Captions for the context menu of labelModuleSerial, set by item position, so that menu
		/// may hold at most two items.
		/// </summary>
		private const string CMS_EXTRA_OPTIONS_PROPS_DE = "Schriftart;Farbe";

		private const string CMS_EXTRA_OPTIONS_PROPS_EN = "Font;Color";

		/// <summary>
		/// The two language codes accepted by the translators. The group-box and combo translators
		/// treat any code other than ENGLISH as German, while the switch-based members return
		/// nothing or leave texts unchanged for codes other than these two.
		/// </summary>
		public const int GERMAN = 1;

		public const int ENGLISH = 0;

		/// <summary>
		/// Creates the instance on first access under the lock. The null check sits inside the
		/// lock, so a second thread that waited there sees the object already built and reuses it.
		/// </summary>
		public static UILanguageFormatter Instance
		{
			get
			{
				lock (_lockSingleton)
				{
					if (instance == null)
					{
						instance = new UILanguageFormatter();
					}
				}
				// Returned outside the lock; the field is never reset once set, so every later
				// read gets the same object.
				return instance;
			}
		}

		public int CurrentLanguage => currentLanguage;

		/// <summary>
		/// Private, so Instance is the only way to get an object. The ClassDl01 service returned by
		/// the device manager at the first Instance access is the device object used for the rest
		/// of the run.
		/// </summary>
		private UILanguageFormatter()
		{
			dm01 = ClassDeviceManager.Default.GetService(typeof(ClassDl01)) as ClassDl01;
		}

		/// <summary>
		/// Reads three consecutive bytes starting at spezStartIndex, so the array needs at least
		/// spezStartIndex + 3 entries. With spezDate true they are day, month and a year offset,
		/// and the date overload of Parse builds a culture-ordered string from them. With spezDate
		/// false the three bytes go unchanged to the time overload as hours, minutes and seconds.
		/// </summary>
		public DateTime ParseDateTime(byte[] spezArray, int spezStartIndex, bool spezDate)
		{
			if (spezDate)
			{
				ushort tmpDay = spezArray[spezStartIndex];
				ushort tmpMonth = spezArray[spezStartIndex + 1];
				// The year byte is an offset: its value is added to 2000 before formatting.
				ushort tmpYear = (ushort)(2000 + spezArray[spezStartIndex + 2]);
				return Parse(tmpDay, tmpMonth, tmpYear);
			}
			return Parse(spezArray[spezStartIndex], spezArray[spezStartIndex + 1], spezArray[spezStartIndex + 2]);
		}

		/// <summary>
		/// Uses two bytes as hours and minutes and fixes seconds at zero; for bytes 7 and 5 and a
		/// colon separator the parsed text is "07:05:00".
		/// </summary>
		public DateTime ParseShortTime(byte[] spezArray, int spezStartIndex)
		{
			return Parse(spezArray[spezStartIndex], spezArray[spezStartIndex + 1], 0);
		}

		/// <summary>
		/// Joins the three values as two-digit fields with the current culture's time separator and
		/// parses them with DateTime.Parse in that same culture, which fills in today's date. A
		/// value out of range, such as 25 hours, makes the parse throw FormatException.
		/// </summary>
		public DateTime Parse(byte spezHours, byte spezMinutes, byte spezSeconds)
		{
			return DateTime.Parse(spezHours.ToString("00") + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator + spezMinutes.ToString("00") + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator + spezSeconds.ToString("00"));
		}

		/// <summary>
		/// Builds a date string in the order of the culture's ShortDatePattern and parses it back
		/// in the same culture, so each field lands in the right place whatever the day, month and
		/// year order. For pattern "dd.MM.yyyy", day 5 gives "05", month 3 gives "03", and the year
		/// is appended in full.
		/// </summary>
		public DateTime Parse(ushort spezDay, ushort spezMonth, ushort spezYear)
		{
			string result = "";
			// Splitting the pattern on the separator gives tokens such as "dd", "MM" and "yyyy". A
			// token not matched below adds no digits, but a separator still follows it unless it
			// is the last part.
			string[] patternParts = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Split(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator.ToCharArray());
			int partNumber = 1;
			foreach (string part in patternParts)
			{
				if (part == "dd")
				{
					result += spezDay.ToString("00");
				}
				if (part == "d")
				{
					result += spezDay.ToString("0");
				}
				if (part == "M")
				{
					result += spezMonth.ToString("0");
				}
				if (part == "MM")
				{
					result += spezMonth.ToString("00");
				}
				// The "00" format only sets a minimum width, so a four-digit year is written with
				// all its digits for both "yyyy" and "yy".
				if (part == "yyyy")
				{
					result += spezYear.ToString("00");
				}
				if (part == "yy")
				{
					result += spezYear.ToString("00");
				}
				// Appends the separator after every part except the last, so the result has as
				// many separators as the pattern.
				if (partNumber < patternParts.Length)
				{
					result += System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
				}
				partNumber++;
			}
			return DateTime.Parse(result);
		}

		/// <summary>
		/// Writes the date in the culture's short-date order with each field zero-padded to a fixed
		/// width: two digits for day and month and four for the year. This lets the text line up
		/// with the mask from ShortDatePatternForMaskedTextBox part for part.
		/// </summary>
		public string ShortDateForMaskedTextBox(DateTime spezDateTime)
		{
			string result = "";
			string[] patternParts = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Split(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator.ToCharArray());
			int partNumber = 1;
			foreach (string part in patternParts)
			{
				if (part == "dd")
				{
					result += spezDateTime.Day.ToString("00");
				}
				// A single "d" or "M" token is still padded to two digits, so the width matches
				// the mask's two required digits.
				if (part == "d")
				{
					result += spezDateTime.Day.ToString("00");
				}
				if (part == "MM")
				{
					result += spezDateTime.Month.ToString("00");
				}
				if (part == "M")
				{
					result += spezDateTime.Month.ToString("00");
				}
				if (part == "yyyy")
				{
					result += spezDateTime.Year.ToString("0000");
				}
				// For "yy" the full year still comes out, since "00" only sets a minimum of two
				// digits; this keeps four digits, in line with the "0000" mask.
				if (part == "yy")
				{
					result += spezDateTime.Year.ToString("00");
				}
				if (partNumber < patternParts.Length)
				{
					result += System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
				}
				partNumber++;
			}
			return result;
		}

		/// <summary>
		/// Writes hour, minute and second in the order of the culture's ShortTimePattern, each as
		/// two digits. The hour is always DateTime.Hour (0 to 23), even for 12-hour tokens, and no
		/// AM/PM designator is written. With pattern "h:mm tt" the parts are "h" and "mm tt", and
		/// 14:30 comes out as "14:30".
		/// </summary>
		public string ShortTimeForMaskedTextBox(DateTime spezDateTime)
		{
			string result = "";
			string[] patternParts = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Split(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator.ToCharArray());
			int partNumber = 1;
			foreach (string part in patternParts)
			{
				if (part == "HH")
				{
					result += spezDateTime.Hour.ToString("00");
				}
				if (part == "H")
				{
					result += spezDateTime.Hour.ToString("00");
				}
				if (part == "hh")
				{
					result += spezDateTime.Hour.ToString("00");
				}
				if (part == "h")
				{
					result += spezDateTime.Hour.ToString("00");
				}
				if (part == "mm")
				{
					result += spezDateTime.Minute.ToString("00");
				}
				if (part == "m")
				{
					result += spezDateTime.Minute.ToString("00");
				}
				// A pattern ending in an AM/PM designator leaves it attached to the minute token
				// after the split, which is why "mm tt" and "m tt" are matched whole.
				if (part == "mm tt")
				{
					result += spezDateTime.Minute.ToString("00");
				}
				if (part == "m tt")
				{
					result += spezDateTime.Minute.ToString("00");
				}
				if (part == "ss")
				{
					result += spezDateTime.Second.ToString("00");
				}
				if (part == "s")
				{
					result += spezDateTime.Second.ToString("00");
				}
				if (partNumber < patternParts.Length)
				{
					result += System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
				}
				partNumber++;
			}
			return result;
		}

		/// <summary>
		/// Produces a MaskedTextBox mask with the same layout as ShortDateForMaskedTextBox. Each
		/// day or month token becomes "00" and each year token becomes "0000" (two or four required
		/// digits), joined by the culture's date separator. Pattern "dd.MM.yyyy" gives
		/// "00.00.0000", and "M/d/yyyy" gives "00/00/0000".
		/// </summary>
		public string ShortDatePatternForMaskedTextBox()
		{
			string result = "";
			string[] patternParts = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Split(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator.ToCharArray());
			int partNumber = 1;
			foreach (string part in patternParts)
			{
				if (part == "dd")
				{
					result += "00";
				}
				if (part == "d")
				{
					result += "00";
				}
				if (part == "MM")
				{
					result += "00";
				}
				if (part == "M")
				{
					result += "00";
				}
				if (part == "yyyy")
				{
					result += "0000";
				}
				if (part == "yy")
				{
					result += "0000";
				}
				if (partNumber < patternParts.Length)
				{
					result += System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
				}
				partNumber++;
			}
			return result;
		}

		/// <summary>
		/// Builds the time mask the same way, with two required digits per hour, minute or second
		/// token, including the "mm tt" and "m tt" forms. "h:mm tt" gives "00:00", and "HH:mm:ss"
		/// gives "00:00:00".
		/// </summary>
		public string ShortTimePatternForMaskedTextBox()
		{
			string result = "";
			string[] patternParts = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Split(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator.ToCharArray());
			int partNumber = 1;
			foreach (string part in patternParts)
			{
				if (part == "HH")
				{
					result += "00";
				}
				if (part == "H")
				{
					result += "00";
				}
				if (part == "hh")
				{
					result += "00";
				}
				if (part == "h")
				{
					result += "00";
				}
				if (part == "mm")
				{
					result += "00";
				}
				if (part == "mm tt")
				{
					result += "00";
				}
				if (part == "m")
				{
					result += "00";
				}
				if (part == "m tt")
				{
					result += "00";
				}
				if (part == "ss")
				{
					result += "00";
				}
				if (part == "s")
				{
					result += "00";
				}
				if (partNumber < patternParts.Length)
				{
					result += System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
				}
				partNumber++;
			}
			return result;
		}

		/// <summary>
		/// Parses with the current culture; text that does not fit it throws FormatException.
		/// </summary>
		public DateTime Parse(string spezDateString)
		{
			return DateTime.Parse(spezDateString);
		}

		/// <summary>
		/// Rebuilds only the four combo boxes whose entries depend on the firmware revision, in the
		/// given language, and touches no other caption. Each combo is found by name and skipped if
		/// it is absent or not a ComboBox, so this can be called on any container.
		/// </summary>
		public void CorrectFirmwareVersionDifferences(int spezLanguage, Control spezControl)
		{
			List<Control> controls = GetControls(spezControl);
			if (FindControl("comboBoxDataloggerMode", controls) is ComboBox tmpModeCombo)
			{
				TranslateDataloggerModeCombo(spezLanguage, tmpModeCombo);
			}
			if (FindControl("comboBoxDataloggerIntervall", controls) is ComboBox tmpIntervalCombo)
			{
				TranslateDataloggerIntervalCombo(spezLanguage, tmpIntervalCombo);
			}
			if (FindControl("comboBoxFunctionLeftButton", controls) is ComboBox tmpLeftButtonCombo)
			{
				TranslateLeftButtonCombo(spezLanguage, tmpLeftButtonCombo);
			}
			if (FindControl("comboBoxFunctionRightButton", controls) is ComboBox tmpRightButtonCombo)
			{
				TranslateRightButtonCombo(spezLanguage, tmpRightButtonCombo);
			}
		}

		/// <summary>
		/// Applies spezLanguage to every control under spezControl. The language is stored first so
		/// the properties and tooltips answer in it, and the tree is flattened once for all name
		/// lookups. Combos, tabs, grid and chart are handled only for MainForm or UCDm01 and are
		/// skipped if missing. The two date pickers and the nine group-box translators use direct
		/// casts and member access, so the tree must contain every control they name.
		/// </summary>
		public void ChangeLanguage(int spezLanguage, Control spezControl)
		{
			currentLanguage = spezLanguage;
			// Error messages switch first, so the serial-number captions below take the new prefix.
			ErrorMessageGenerator.Language = spezLanguage;
			// Collected once and reused for every lookup below, so controls added to the tree
			// later are not seen by this call.
			List<Control> controls = GetControls(spezControl);
			// Only these two containers get their combo boxes, tabs, grid and chart translated;
			// each lookup here is type-tested, so a missing or differently typed control is
			// skipped.
			if (spezControl is MainForm || spezControl is UCDm01)
			{
				// Looked up twice, once to test for presence and once to cast; a control with this
				// name that is not a TabControl would throw at the cast.
				if (FindControl("tabControlView", controls) != null)
				{
					TabControl tmpTabs = (TabControl)FindControl("tabControlView", controls);
					TranslateTabControlView(spezLanguage, tmpTabs);
				}
				if (FindControl("comboBoxDeleteLoggedValues", controls) is ComboBox tmpDeleteCombo)
				{
					TranslateDataloggerClearCombo(spezLanguage, tmpDeleteCombo);
				}
				if (FindControl("comboBoxDataloggerIntervall", controls) is ComboBox tmpIntervalCombo)
				{
					TranslateDataloggerIntervalCombo(spezLanguage, tmpIntervalCombo);
				}
				if (FindControl("comboBoxLanguage", controls) is ComboBox tmpLanguageCombo)
				{
					TranslateLanguagesCombo(spezLanguage, tmpLanguageCombo);
				}
				if (FindControl("comboBoxFunctionLeftButton", controls) is ComboBox tmpLeftButtonCombo)
				{
					TranslateLeftButtonCombo(spezLanguage, tmpLeftButtonCombo);
				}
				if (FindControl("comboBoxFunctionRightButton", controls) is ComboBox tmpRightButtonCombo)
				{
					TranslateRightButtonCombo(spezLanguage, tmpRightButtonCombo);
				}
				if (FindControl("comboBoxDataloggerMode", controls) is ComboBox tmpModeCombo)
				{
					TranslateDataloggerModeCombo(spezLanguage, tmpModeCombo);
				}
				if (FindControl("gridControlLoadedValues", controls) is GridControl tmpGrid)
				{
					TranslateDataloggerValuesView(spezLanguage, tmpGrid);
				}
				if (FindControl("chartControlView", controls) is ChartControl tmpChart)
				{
					TranslateDataloggerDiagramView(spezLanguage, tmpChart);
				}
			}
			((DateTimePicker)FindControl("dateTimePickerLogTime", controls)).CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
			((DateTimePicker)FindControl("dateTimePickerTime", controls)).CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
			// The date pickers above receive the culture's short time pattern, which does not
			// depend on the chosen language. The group-box translators then run in a fixed order,
			// each writing captions into controls that must exist in the list.
			TranslateGroupBoxModuleInfo(spezLanguage, controls);
			TranslateGroupBoxEntriesDevice(spezLanguage, controls);
			TranslateGroupBoxEntriesPC(spezLanguage, controls);
			TranslateGroupBoxMenuSettings(spezLanguage, controls);
			TranslateGroupBoxCalibration(spezLanguage, controls);
			TranslateGroupBoxSettings(spezLanguage, controls);
			TranslateGroupBoxComPort(spezLanguage, controls);
			TranslateGroupBoxFactorySettings(spezLanguage, controls);
			TranslateGroupBoxExtraInfo(spezLanguage, controls);
			// Menu strip, context menu, radio buttons, "off" labels and group captions are
			// translated only on MainForm; a language code other than ENGLISH or GERMAN leaves
			// them unchanged.
			switch (spezLanguage)
			{
			case ENGLISH:
				if (spezControl is MainForm)
				{
					if (FindControl("msMain", controls) is MenuStrip)
					{
						// Menu items are addressed by index: item 0 with its first drop-down
						// entry, and item 1. Reordering the menu would put these texts on other
						// items.
						MenuStrip tmpMenu = (MenuStrip)FindControl("msMain", controls);
						(tmpMenu.Items[0] as ToolStripMenuItem).Text = "File";
						((tmpMenu.Items[0] as ToolStripMenuItem).DropDownItems[0] as ToolStripMenuItem).Text = "Exit";
						(tmpMenu.Items[1] as ToolStripMenuItem).Text = "Info";
					}
					if (FindControl("contextMenuView", controls) is ContextMenuStrip)
					{
						// Items 0, 1, 3, 5 and 6 receive texts, while 2 and 4 are left as they
						// are. Each addressed index must hold a ToolStripMenuItem, otherwise the
						// as-cast yields null and setting Text throws.
						ContextMenuStrip tmpContextMenu = (ContextMenuStrip)FindControl("contextMenuView", controls);
						(tmpContextMenu.Items[0] as ToolStripMenuItem).Text = "Pressure";
						(tmpContextMenu.Items[1] as ToolStripMenuItem).Text = "Temperature";
						(tmpContextMenu.Items[3] as ToolStripMenuItem).Text = "Save as...";
						(tmpContextMenu.Items[5] as ToolStripMenuItem).Text = "Show date";
						(tmpContextMenu.Items[6] as ToolStripMenuItem).Text = "Show time grid";
					}
					((RadioButton)FindControl("radioButtonEnglish", controls)).Text = "english";
					((RadioButton)FindControl("radioButtonGerman", controls)).Text = "german";
					((Label)FindControl("labelDampingOff", controls)).Text = "off";
					((Label)FindControl("labelBacklightTimeOff", controls)).Text = "off";
					((Label)FindControl("labelSwitchOffTimeOff", controls)).Text = "off";
					// Keeps only the text after the last space and puts the localized
					// serial-number prefix and ": " in front of it, as the view writes it. A
					// caption with no space is written back unchanged.
					string tmpCaption = FindControl("groupBoxDataloggerValues", controls).Text;
					if (tmpCaption.LastIndexOf(' ') > -1)
					{
						tmpCaption = tmpCaption.Substring(tmpCaption.LastIndexOf(' ') + 1);
						tmpCaption = ErrorMessageGenerator.Instance.SerialNumberModule + ": " + tmpCaption;
					}
					FindControl("groupBoxDataloggerValues", controls).Text = tmpCaption;
					// The view group box goes through the same rewrite as the values group box, so
					// both show the same prefix and serial.
					tmpCaption = FindControl("groupBoxDataloggerView", controls).Text;
					if (tmpCaption.LastIndexOf(' ') > -1)
					{
						tmpCaption = tmpCaption.Substring(tmpCaption.LastIndexOf(' ') + 1);
						tmpCaption = ErrorMessageGenerator.Instance.SerialNumberModule + ": " + tmpCaption;
					}
					FindControl("groupBoxDataloggerView", controls).Text = tmpCaption;
				}
				break;
			case GERMAN:
				if (spezControl is MainForm)
				{
					if (FindControl("msMain", controls) is MenuStrip)
					{
						MenuStrip tmpMenu = (MenuStrip)FindControl("msMain", controls);
						(tmpMenu.Items[0] as ToolStripMenuItem).Text = "Datei";
						((tmpMenu.Items[0] as ToolStripMenuItem).DropDownItems[0] as ToolStripMenuItem).Text = "Beenden";
						(tmpMenu.Items[1] as ToolStripMenuItem).Text = "Info";
					}
					if (FindControl("contextMenuView", controls) is ContextMenuStrip)
					{
						ContextMenuStrip tmpContextMenu = (ContextMenuStrip)FindControl("contextMenuView", controls);
						(tmpContextMenu.Items[0] as ToolStripMenuItem).Text = "Druck";
						(tmpContextMenu.Items[1] as ToolStripMenuItem).Text = "Temperatur";
						(tmpContextMenu.Items[3] as ToolStripMenuItem).Text = "Speichern als...";
						(tmpContextMenu.Items[5] as ToolStripMenuItem).Text = "Datum anzeigen";
						(tmpContextMenu.Items[6] as ToolStripMenuItem).Text = "Zeitraster anzeigen";
					}
					((RadioButton)FindControl("radioButtonEnglish", controls)).Text = "Englisch";
					((RadioButton)FindControl("radioButtonGerman", controls)).Text = "Deutsch";
					((Label)FindControl("labelDampingOff", controls)).Text = "aus";
					((Label)FindControl("labelBacklightTimeOff", controls)).Text = "aus";
					((Label)FindControl("labelSwitchOffTimeOff", controls)).Text = "aus";
					// Mirrors the English branch except for the fixed texts above; a change to the
					// caption rewrite has to be made in both branches.
					string tmpCaption = FindControl("groupBoxDataloggerValues", controls).Text;
					if (tmpCaption.LastIndexOf(' ') > -1)
					{
						tmpCaption = tmpCaption.Substring(tmpCaption.LastIndexOf(' ') + 1);
						tmpCaption = ErrorMessageGenerator.Instance.SerialNumberModule + ": " + tmpCaption;
					}
					FindControl("groupBoxDataloggerValues", controls).Text = tmpCaption;
					tmpCaption = FindControl("groupBoxDataloggerView", controls).Text;
					if (tmpCaption.LastIndexOf(' ') > -1)
					{
						tmpCaption = tmpCaption.Substring(tmpCaption.LastIndexOf(' ') + 1);
						tmpCaption = ErrorMessageGenerator.Instance.SerialNumberModule + ": " + tmpCaption;
					}
					FindControl("groupBoxDataloggerView", controls).Text = tmpCaption;
				}
				break;
			}
			// Processes pending window messages so the new texts are painted before returning; any
			// other queued input, such as clicks, is also handled at this point.
			Application.DoEvents();
		}

		/// <summary>
		/// Reads the module's PressureKind from the device object on every access. 241 maps to the
		/// absolute wording, any other value to the gauge/relative wording, and an unknown language
		/// yields an empty string.
		/// </summary>
		public string PressureKindFormated
		{
			get
			{
				switch (currentLanguage)
				{
				case ENGLISH:
					if (dm01.ModuleInfo.PressureKind == 241)
					{
						return "absolute";
					}
					return "gauge";
				case GERMAN:
					if (dm01.ModuleInfo.PressureKind == 241)
					{
						return "absolut";
					}
					return "relativ";
				default:
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Chooses the calibration caption when the module info holds a day greater than zero and
		/// the production caption otherwise, in the current language; an unknown language falls
		/// through both switches to an empty string.
		/// </summary>
		public string ProductionDateCaption
		{
			get
			{
				if (dm01.ModuleInfo.Day > 0)
				{
					switch (currentLanguage)
					{
					case ENGLISH:
						return "Date of Calibration:";
					case GERMAN:
						return "Kalibrierdatum:";
					}
				}
				else
				{
					switch (currentLanguage)
					{
					case ENGLISH:
						return "Date of Production:";
					case GERMAN:
						return "Herstelldatum:";
					}
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Like the other group-box translators, writes English texts for ENGLISH and German texts
		/// for every other code. Each lookup result is used directly, so every named control must
		/// be in the list.
		/// </summary>
		private void TranslateGroupBoxComPort(int spezLanguage, List<Control> spezControls)
		{
			if (spezLanguage == ENGLISH)
			{
				FindControl("groupBoxComport", spezControls).Text = "Interface";
				FindControl("buttonOpenPort", spezControls).Text = "Open";
				FindControl("buttonClosePort", spezControls).Text = "Close";
				FindControl("labelPortBaudrate", spezControls).Text = "Baud rate:";
				FindControl("labelPortName", spezControls).Text = "Port name:";
			}
			else
			{
				FindControl("groupBoxComport", spezControls).Text = "Schnittstelle";
				FindControl("buttonOpenPort", spezControls).Text = "Öffnen";
				FindControl("buttonClosePort", spezControls).Text = "Schließen";
				FindControl("labelPortBaudrate", spezControls).Text = "Baudrate:";
				FindControl("labelPortName", spezControls).Text = "Portname:";
			}
		}

		/// <summary>
		/// Captions for the factory-settings group, with the same rule that each named control
		/// exists.
		/// </summary>
		private void TranslateGroupBoxFactorySettings(int spezLanguage, List<Control> spezControls)
		{
			if (spezLanguage == ENGLISH)
			{
				FindControl("groupBoxFactorySettings", spezControls).Text = "Factory settings";
				FindControl("buttonWriteFC", spezControls).Text = "Write factory settings";
				FindControl("labelFCSerialNr", spezControls).Text = "Serial number:";
				FindControl("labelFCDate", spezControls).Text = "Date:";
			}
			else
			{
				FindControl("groupBoxFactorySettings", spezControls).Text = "Werkseinstellungen";
				FindControl("buttonWriteFC", spezControls).Text = "Werkseinstellungen schreiben";
				FindControl("labelFCSerialNr", spezControls).Text = "Seriennummer:";
				FindControl("labelFCDate", spezControls).Text = "Datum:";
			}
		}

		/// <summary>
		/// After the labels, translates the context menu attached to labelModuleSerial, so that
		/// label must carry a ContextMenuStrip with no more than two items.
		/// </summary>
		private void TranslateGroupBoxModuleInfo(int spezLanguage, List<Control> spezControls)
		{
			if (spezLanguage == ENGLISH)
			{
				FindControl("groupBoxModuleInfo", spezControls).Text = "Device And Module Information";
				FindControl("labelLoggerSerial", spezControls).Text = "Serial Number Device:";
				FindControl("labelModuleSerial", spezControls).Text = "Serial Number Module:";
				FindControl("labelPressureRange", spezControls).Text = "Pressure Range:";
				FindControl("labelPressureKind", spezControls).Text = "Pressure Kind:";
				FindControl("labelTemperatureRange", spezControls).Text = "Temperature Range:";
				FindControl("labelLoggerValuesCount", spezControls).Text = "Stored Items Count:";
				FindControl("labelProductionDate", spezControls).Text = "Date Of Production:";
			}
			else
			{
				FindControl("groupBoxModuleInfo", spezControls).Text = "Geräte- u. Modulinformationen";
				FindControl("labelLoggerSerial", spezControls).Text = "Seriennummer Gerät:";
				FindControl("labelModuleSerial", spezControls).Text = "Seriennummer Modul:";
				FindControl("labelPressureRange", spezControls).Text = "Druckbereich:";
				FindControl("labelPressureKind", spezControls).Text = "Messgröße:";
				FindControl("labelTemperatureRange", spezControls).Text = "Temperaturbereich:";
				FindControl("labelLoggerValuesCount", spezControls).Text = "Datenloggereinträge:";
				FindControl("labelProductionDate", spezControls).Text = "Produktionsdatum:";
			}
			TranslateExtraOptionPropsCMS(spezLanguage, FindControl("labelModuleSerial", spezControls).ContextMenuStrip);
		}

		/// <summary>
		/// Besides the buttons, captions the local-storage tree list when it is present. Both
		/// branches write the same TREELIST captions by position, one through
		/// TranslateLocalStorageList and one through TranslateDeviceStorageList, so either gives
		/// the same result.
		/// </summary>
		private void TranslateGroupBoxEntriesPC(int spezLanguage, List<Control> spezControls)
		{
			if (spezLanguage == ENGLISH)
			{
				FindControl("groupBoxEntriesPC", spezControls).Text = "Entries stored on PC";
				FindControl("buttonBrowseLocalStorage", spezControls).Text = "Browse";
				FindControl("buttonOpenPath", spezControls).Text = "Open";
				FindControl("buttonShowCurve", spezControls).Text = "Show";
				FindControl("buttonDeleteFrom", spezControls).Text = "Delete";
				FindControl("buttonStopLoading", spezControls).Text = "Stop";
				if (FindControl("treeListLocalStorage", spezControls) is DevExpress.XtraTreeList.TreeList treeList)
				{
					TranslateLocalStorageList(spezLanguage, treeList);
				}
			}
			else
			{
				FindControl("groupBoxEntriesPC", spezControls).Text = "Auf dem PC gespeicherte Einträge";
				FindControl("buttonBrowseLocalStorage", spezControls).Text = "Durchsuchen";
				FindControl("buttonOpenPath", spezControls).Text = "Öffnen";
				FindControl("buttonShowCurve", spezControls).Text = "Anzeigen";
				FindControl("buttonDeleteFrom", spezControls).Text = "Löschen";
				FindControl("buttonStopLoading", spezControls).Text = "Anhalten";
				if (FindControl("treeListLocalStorage", spezControls) is DevExpress.XtraTreeList.TreeList treeList)
				{
					TranslateDeviceStorageList(spezLanguage, treeList);
				}
			}
		}

		/// <summary>
		/// Captions for the logger-side entries group, including the backward checkbox; the device
		/// tree list is optional and is captioned by position when it is there.
		/// </summary>
		private void TranslateGroupBoxEntriesDevice(int spezLanguage, List<Control> spezControls)
		{
			if (spezLanguage == ENGLISH)
			{
				FindControl("groupBoxEntriesDevice", spezControls).Text = "Entries available on logger";
				FindControl("buttonReadEntries", spezControls).Text = "Read entries";
				FindControl("buttonDownload", spezControls).Text = "Download (.bin)";
				FindControl("buttonExportCsv", spezControls).Text = "Export (.csv)";
				FindControl("buttonDelete", spezControls).Text = "Delete all";
				FindControl("buttonStopDeviceLoading", spezControls).Text = "Stop";
				FindControl("buttonReadFlash", spezControls).Text = "Read flash";
				FindControl("buttonWriteSerial", spezControls).Text = "Set serial";
				FindControl("checkBoxTestOrigin", spezControls).Text = "backward";
				if (FindControl("treeListDeviceStorage", spezControls) is DevExpress.XtraTreeList.TreeList treeList)
				{
					TranslateDeviceStorageList(spezLanguage, treeList);
				}
			}
			else
			{
				FindControl("groupBoxEntriesDevice", spezControls).Text = "Im Logger gespeicherte Einträge";
				FindControl("buttonReadEntries", spezControls).Text = "Einträge lesen";
				FindControl("buttonDownload", spezControls).Text = "Herunterladen";
				FindControl("buttonExportCsv", spezControls).Text = "Als .csv speichern";
				FindControl("buttonDelete", spezControls).Text = "Alle löschen";
				FindControl("buttonStopDeviceLoading", spezControls).Text = "Anhalten";
				FindControl("buttonReadFlash", spezControls).Text = "Flash lesen";
				FindControl("buttonWriteSerial", spezControls).Text = "SN schreiben";
				FindControl("checkBoxTestOrigin", spezControls).Text = "rückwärts";
				if (FindControl("treeListDeviceStorage", spezControls) is DevExpress.XtraTreeList.TreeList treeList)
				{
					TranslateDeviceStorageList(spezLanguage, treeList);
				}
			}
		}

		/// <summary>
		/// Captions for the PC-side settings group: date and time synchronization and the interface
		/// language label.
		/// </summary>
		private void TranslateGroupBoxSettings(int spezLanguage, List<Control> spezControls)
		{
			if (spezLanguage == ENGLISH)
			{
				FindControl("groupBoxSettings", spezControls).Text = "Settings";
				FindControl("labelSynchTime", spezControls).Text = "Date/Time";
				FindControl("labelSynchronize", spezControls).Text = "Synchronize";
				FindControl("labelLanguage", spezControls).Text = "Language";
				FindControl("checkBoxSynchronize", spezControls).Text = "PC-synchronization";
			}
			else
			{
				FindControl("groupBoxSettings", spezControls).Text = "Einstellungen";
				FindControl("labelSynchTime", spezControls).Text = "Datum/Zeit";
				FindControl("labelSynchronize", spezControls).Text = "Synchronisiere";
				FindControl("labelLanguage", spezControls).Text = "Sprache";
				FindControl("checkBoxSynchronize", spezControls).Text = "PC-Synchronisation";
			}
		}

		/// <summary>
		/// Captions for the device menu-settings group. It shares the texts
		/// "Settings"/"Einstellungen" with groupBoxSettings, so the two groups are told apart only
		/// by their contents.
		/// </summary>
		private void TranslateGroupBoxMenuSettings(int spezLanguage, List<Control> spezControls)
		{
			if (spezLanguage == ENGLISH)
			{
				FindControl("groupBoxMenuSettings", spezControls).Text = "Settings";
				FindControl("labelDateTime", spezControls).Text = "Date/Time:";
				FindControl("labelUnitPressure", spezControls).Text = "Pressure Unit:";
				FindControl("labelUnitTemperature", spezControls).Text = "Temperature Unit:";
				FindControl("labelLoggerLanguage", spezControls).Text = "Language:";
				FindControl("labelMeasurementRate", spezControls).Text = "Measurement Rate:";
				FindControl("labelSwitchOffTime", spezControls).Text = "Auto Off Time:";
				FindControl("labelDataloggerMode", spezControls).Text = "Data Logger:";
				FindControl("labelDataloggerIntervall", spezControls).Text = "Interval:";
				FindControl("labelDataloggerTime", spezControls).Text = "Day time:";
				FindControl("labelDeleteLoggedItems", spezControls).Text = "Delete Logged Items:";
				FindControl("labelLeakageTag", spezControls).Text = "Leakage Tag:";
				FindControl("labelLeakageLength", spezControls).Text = "Length:";
				FindControl("labelLeakageLowerLimitInPercent", spezControls).Text = "Leakage Lower Limit %:";
				FindControl("labelLeakageUpperLimitInPercent", spezControls).Text = "Leakage Upper Limit %:";
				FindControl("labelFunctionLeftButton", spezControls).Text = "Function Left Button:";
				FindControl("labelFunctionRightButton", spezControls).Text = "Function Right Button:";
				FindControl("labelBacklightOnTime", spezControls).Text = "Backlight On Time:";
				FindControl("labelBacklightBrightness", spezControls).Text = "Backlight Brightness:";
				FindControl("labelDampingTime", spezControls).Text = "Damping:";
				FindControl("buttonReadMenuSettings", spezControls).Text = "Read";
				FindControl("buttonWriteMenuSettings", spezControls).Text = "Write";
			}
			else
			{
				FindControl("groupBoxMenuSettings", spezControls).Text = "Einstellungen";
				FindControl("labelDateTime", spezControls).Text = "Datum/Zeit:";
				FindControl("labelUnitPressure", spezControls).Text = "Druckeinheit:";
				FindControl("labelUnitTemperature", spezControls).Text = "Temperatureinheit:";
				FindControl("labelLoggerLanguage", spezControls).Text = "Sprache:";
				FindControl("labelMeasurementRate", spezControls).Text = "Abtastrate:";
				FindControl("labelSwitchOffTime", spezControls).Text = "Ausschaltzeit:";
				FindControl("labelDataloggerMode", spezControls).Text = "Datalogger:";
				FindControl("labelDataloggerIntervall", spezControls).Text = "Intervall:";
				FindControl("labelDataloggerTime", spezControls).Text = "Tageszeit:";
				FindControl("labelDeleteLoggedItems", spezControls).Text = "Datensätze löschen:";
				FindControl("labelLeakageTag", spezControls).Text = "Leckage Tag:";
				FindControl("labelLeakageLength", spezControls).Text = "Länge:";
				FindControl("labelLeakageLowerLimitInPercent", spezControls).Text = "Leckage unteres Limit%:";
				FindControl("labelLeakageUpperLimitInPercent", spezControls).Text = "Leckage oberes Limit %:";
				FindControl("labelFunctionLeftButton", spezControls).Text = "Funktion linke Taste:";
				FindControl("labelFunctionRightButton", spezControls).Text = "Funktion rechte Taste:";
				FindControl("labelBacklightOnTime", spezControls).Text = "Beleuchtung:";
				FindControl("labelBacklightBrightness", spezControls).Text = "Helligkeit:";
				FindControl("labelDampingTime", spezControls).Text = "Dämpfungszeit:";
				FindControl("buttonReadMenuSettings", spezControls).Text = "Lesen";
				FindControl("buttonWriteMenuSettings", spezControls).Text = "Schreiben";
			}
		}

		/// <summary>
		/// Captions for the extra-information group that holds the custom texts, the chart and list
		/// checkboxes and the PDF export button.
		/// </summary>
		private void TranslateGroupBoxExtraInfo(int spezLanguage, List<Control> spezControls)
		{
			if (spezLanguage == ENGLISH)
			{
				FindControl("groupBoxExtraInfo", spezControls).Text = "Extra information";
				FindControl("labelComment", spezControls).Text = "Notes:";
				FindControl("labelTestPoint", spezControls).Text = "Test point:";
				FindControl("labelUserName", spezControls).Text = "User name:";
				FindControl("labelRangeCaption", spezControls).Text = "Pressure range:";
				FindControl("labelTestDate", spezControls).Text = "Test date:";
				FindControl("checkBoxShowInChart", spezControls).Text = "show in chart";
				FindControl("checkBoxVertLayout", spezControls).Text = "show as list";
				FindControl("buttonExportGridAsPdf", spezControls).Text = "Save .pdf";
			}
			else
			{
				FindControl("groupBoxExtraInfo", spezControls).Text = "Zusatzinformationen";
				FindControl("labelComment", spezControls).Text = "Kommentar:";
				FindControl("labelTestPoint", spezControls).Text = "Messstelle:";
				FindControl("labelUserName", spezControls).Text = "Benutzer:";
				FindControl("labelRangeCaption", spezControls).Text = "Druckbereich:";
				FindControl("labelTestDate", spezControls).Text = "Messdatum:";
				FindControl("checkBoxShowInChart", spezControls).Text = "Im Diag. anz.";
				FindControl("checkBoxVertLayout", spezControls).Text = "als Liste anz.";
				FindControl("buttonExportGridAsPdf", spezControls).Text = ".pdf speichern";
			}
		}

		/// <summary>
		/// Captions for the zero-calibration, user-unit and tag group boxes. The hint labels show
		/// the input limits: eight characters for the unit caption and ten for the tag.
		/// </summary>
		private void TranslateGroupBoxCalibration(int spezLanguage, List<Control> spezControls)
		{
			if (spezLanguage == ENGLISH)
			{
				FindControl("groupBoxCalibZero", spezControls).Text = "Set Zero";
				FindControl("buttonSetZero", spezControls).Text = "Set Zero";
				FindControl("buttonResetZero", spezControls).Text = "Reset Zero";
				FindControl("groupBoxUserUnit", spezControls).Text = "User unit";
				FindControl("labelUserUnitCaption", spezControls).Text = "Caption:";
				FindControl("labelHintUserUnitCaption", spezControls).Text = "(max. 8 characters)";
				FindControl("labelUserUnitFactor", spezControls).Text = "Factor:";
				FindControl("labelHintUserUnitFactor", spezControls).Text = "(from bar into user unit)";
				FindControl("buttonReadUserUnit", spezControls).Text = "Read";
				FindControl("buttonWriteUserUnit", spezControls).Text = "Write";
				FindControl("groupBoxTag", spezControls).Text = "Tag:";
				FindControl("labelHintTagCaption", spezControls).Text = "(max. 10 characters)";
				FindControl("buttonReadTag", spezControls).Text = "Read";
				FindControl("buttonWriteTag", spezControls).Text = "Write";
			}
			else
			{
				FindControl("groupBoxCalibZero", spezControls).Text = "Null setzen";
				FindControl("buttonSetZero", spezControls).Text = "Nullierung durchführen";
				FindControl("buttonResetZero", spezControls).Text = "Nullierung rücksetzen";
				FindControl("groupBoxUserUnit", spezControls).Text = "Benutzereinheit";
				FindControl("labelUserUnitCaption", spezControls).Text = "Text:";
				FindControl("labelHintUserUnitCaption", spezControls).Text = "(max. 8 Zeichen)";
				FindControl("labelUserUnitFactor", spezControls).Text = "Faktor:";
				FindControl("labelHintUserUnitFactor", spezControls).Text = "(von bar in Benutzereinheit)";
				FindControl("buttonReadUserUnit", spezControls).Text = "Lesen";
				FindControl("buttonWriteUserUnit", spezControls).Text = "Schreiben";
				FindControl("groupBoxTag", spezControls).Text = "Tag:";
				FindControl("labelHintTagCaption", spezControls).Text = "(max. 10 Zeichen)";
				FindControl("buttonReadTag", spezControls).Text = "Lesen";
				FindControl("buttonWriteTag", spezControls).Text = "Schreiben";
			}
		}

		/// <summary>
		/// Sets the grid column captions by position from a three-entry list, so the main view must
		/// be a GridView with at most three columns. Column 0 then gets the culture's short date
		/// plus long time as its display format, such as "dd.MM.yyyy HH:mm:ss" under a German
		/// culture. InvalidateRows makes the rows repaint with the new format.
		/// </summary>
		private void TranslateDataloggerValuesView(int spezLanguage, GridControl spezGrid)
		{
			string[] captions = ((spezLanguage != ENGLISH) ? GRIDCONTROL_COLUMN_HEADERS_DE.Split(';') : GRIDCONTROL_COLUMN_HEADERS_EN.Split(';'));
			GridView gridView = spezGrid.MainView as GridView;
			for (int i = 0; i < gridView.Columns.Count; i++)
			{
				gridView.Columns[i].Caption = captions[i];
			}
			gridView.Columns[0].DisplayFormat.FormatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
			gridView.InvalidateRows();
		}

		/// <summary>
		/// Renames the series, then rebuilds the legend as a picture. Annotations are cleared, a
		/// clone of the chart with the legend visible and the plot pane hidden is drawn into a 100
		/// by 50 bitmap, and the bitmap is added as a movable image annotation. A chart without
		/// series is left untouched.
		/// </summary>
		private void TranslateDataloggerDiagramView(int spezLanguage, ChartControl spezChart)
		{
			if (spezChart.Series.Count <= 0)
			{
				return;
			}
			string[] captions = ((spezLanguage != ENGLISH) ? CHARTCONTROL_SERIES_HEADERS_DE.Split(';') : CHARTCONTROL_SERIES_HEADERS_EN.Split(';'));
			// An error on any single series, such as one past the two captions, is swallowed so
			// the remaining series are still renamed.
			for (int i = 0; i < spezChart.Series.Count; i++)
			{
				try
				{
					spezChart.Series[i].LegendText = captions[i];
					spezChart.Series[i].Name = captions[i];
				}
				catch
				{
				}
			}
			// Clearing first makes the new legend the only annotation, which is why index 0 below
			// refers to it.
			spezChart.Annotations.Clear();
			Bitmap bitmap = new Bitmap(100, 50);
			// The clone exists only to render the legend and is disposed after drawing; only the
			// bitmap is kept.
			using (ChartControl legendChart = (ChartControl)spezChart.Clone())
			{
				legendChart.Legend.Visible = true;
				legendChart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
				legendChart.Padding.All = 0;
				legendChart.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
				legendChart.Legend.Margins.All = 0;
				legendChart.Legend.Padding.All = 0;
				legendChart.Legend.BackColor = Color.Transparent;
				// The legend sits outside at the top left, and the cast below expects a
				// SwiftPlotDiagram; hiding its pane leaves only the legend in the picture.
				legendChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.LeftOutside;
				legendChart.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
				((SwiftPlotDiagram)legendChart.Diagram).DefaultPane.Visible = false;
				legendChart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
			}
			spezChart.Annotations.AddImageAnnotation("Legend", bitmap);
			spezChart.Annotations[0].RuntimeMoving = true;
			spezChart.Annotations[0].Border.Thickness = 2;
			spezChart.Annotations[0].Border.Color = Color.Gray;
			spezChart.Annotations[0].ConnectorStyle = AnnotationConnectorStyle.None;
		}

		/// <summary>
		/// Rebuilds the left-button list in the chosen language and trims it by firmware. With
		/// firmware 2.5, major below 3 drops Minimum and 2.x below 8 drops Stop, leaving Maximum,
		/// Light, Set Zero, Reset Zero, Off and Start. Without DeviceSettings all eight entries
		/// stay.
		/// </summary>
		private void TranslateLeftButtonCombo(int spezLanguage, ComboBox spezComboBox)
		{
			int selectedIndex = spezComboBox.SelectedIndex;
			spezComboBox.Items.Clear();
			if (spezLanguage == ENGLISH)
			{
				spezComboBox.Items.AddRange(LEFT_MENUKEY_FUNCTION_ITEMS_EN.Split(';'));
			}
			else
			{
				spezComboBox.Items.AddRange(LEFT_MENUKEY_FUNCTION_ITEMS_DE.Split(';'));
			}
			if (dm01.DeviceSettings != null)
			{
				if (dm01.DeviceSettings.FirmwareRevisionMajor < 3)
				{
					spezComboBox.Items.RemoveAt(0);
				}
				// Checked after the first removal, so Count - 1 is the last entry of the already
				// shortened list.
				if (dm01.DeviceSettings.FirmwareRevisionMajor == 2 && dm01.DeviceSettings.FirmwareRevisionMinor < 8)
				{
					spezComboBox.Items.RemoveAt(spezComboBox.Items.Count - 1);
				}
				if (dm01.IsGenFirst)
				{
					// Indices here refer to the list after the firmware removals above. With
					// Minimum already gone, index 1 is Light; with firmware 2.5 this leaves
					// Maximum, Set Zero, Reset Zero and Off.
					spezComboBox.Items.RemoveAt(1);
					spezComboBox.Items.RemoveAt(spezComboBox.Items.Count - 1);
				}
			}
			// The previous index is restored as a number, not by text, so it points at whatever
			// entry now sits there. An index past the trimmed list makes SelectedIndex throw
			// ArgumentOutOfRangeException, and -1 leaves nothing selected.
			spezComboBox.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Same as the left-button list, except that the IsGenFirst case removes index 0 instead of
		/// 1. With firmware 3.0 and IsGenFirst, no firmware trim applies, then Minimum and Stop go,
		/// leaving six entries from Maximum to Start.
		/// </summary>
		private void TranslateRightButtonCombo(int spezLanguage, ComboBox spezComboBox)
		{
			int selectedIndex = spezComboBox.SelectedIndex;
			spezComboBox.Items.Clear();
			if (spezLanguage == ENGLISH)
			{
				spezComboBox.Items.AddRange(RIGHT_MENUKEY_FUNCTION_ITEMS_EN.Split(';'));
			}
			else
			{
				spezComboBox.Items.AddRange(RIGHT_MENUKEY_FUNCTION_ITEMS_DE.Split(';'));
			}
			if (dm01.DeviceSettings != null)
			{
				if (dm01.DeviceSettings.FirmwareRevisionMajor < 3)
				{
					spezComboBox.Items.RemoveAt(0);
				}
				if (dm01.DeviceSettings.FirmwareRevisionMajor == 2 && dm01.DeviceSettings.FirmwareRevisionMinor < 8)
				{
					spezComboBox.Items.RemoveAt(spezComboBox.Items.Count - 1);
				}
				if (dm01.IsGenFirst)
				{
					spezComboBox.Items.RemoveAt(0);
					spezComboBox.Items.RemoveAt(spezComboBox.Items.Count - 1);
				}
			}
			spezComboBox.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Drops the last mode, Single/Einzel, for firmware 2.x with a minor revision below 8;
		/// other revisions and a missing DeviceSettings keep all four modes.
		/// </summary>
		private void TranslateDataloggerModeCombo(int spezLanguage, ComboBox spezComboBox)
		{
			int selectedIndex = spezComboBox.SelectedIndex;
			spezComboBox.Items.Clear();
			if (spezLanguage == ENGLISH)
			{
				spezComboBox.Items.AddRange(DATALOGGER_MODE_ITEMS_EN.Split(';'));
			}
			else
			{
				spezComboBox.Items.AddRange(DATALOGGER_MODE_ITEMS_DE.Split(';'));
			}
			if (dm01.DeviceSettings != null && dm01.DeviceSettings.FirmwareRevisionMajor == 2 && dm01.DeviceSettings.FirmwareRevisionMinor < 8)
			{
				spezComboBox.Items.RemoveAt(spezComboBox.Items.Count - 1);
			}
			spezComboBox.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Drops the last interval, Millisecond/Millisekunde, for any firmware major revision below
		/// 3.
		/// </summary>
		private void TranslateDataloggerIntervalCombo(int spezLanguage, ComboBox spezComboBox)
		{
			int selectedIndex = spezComboBox.SelectedIndex;
			spezComboBox.Items.Clear();
			if (spezLanguage == ENGLISH)
			{
				spezComboBox.Items.AddRange(DATALOGGER_INTERVAL_ITEMS_EN.Split(';'));
			}
			else
			{
				spezComboBox.Items.AddRange(DATALOGGER_INTERVAL_ITEMS_DE.Split(';'));
			}
			if (dm01.DeviceSettings != null && dm01.DeviceSettings.FirmwareRevisionMajor < 3)
			{
				spezComboBox.Items.RemoveAt(spezComboBox.Items.Count - 1);
			}
			spezComboBox.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Drops the last language, german/Deutsch, only when both revision numbers are above zero
		/// and the major is below 3: 2.5 loses it, while 2.0 and 3.1 keep it.
		/// </summary>
		private void TranslateLanguagesCombo(int spezLanguage, ComboBox spezComboBox)
		{
			int selectedIndex = spezComboBox.SelectedIndex;
			spezComboBox.Items.Clear();
			if (spezLanguage == ENGLISH)
			{
				spezComboBox.Items.AddRange(INTERFACE_LANGUAGE_ITEMS_EN.Split(';'));
			}
			else
			{
				spezComboBox.Items.AddRange(INTERFACE_LANGUAGE_ITEMS_DE.Split(';'));
			}
			if (dm01.DeviceSettings != null && dm01.DeviceSettings.FirmwareRevisionMajor > 0 && dm01.DeviceSettings.FirmwareRevisionMinor > 0 && dm01.DeviceSettings.FirmwareRevisionMajor < 3)
			{
				spezComboBox.Items.RemoveAt(spezComboBox.Items.Count - 1);
			}
			spezComboBox.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// The yes/no list has no firmware variant; it is only rebuilt in the new language with the
		/// old index restored.
		/// </summary>
		private void TranslateDataloggerClearCombo(int spezLanguage, ComboBox spezComboBox)
		{
			int selectedIndex = spezComboBox.SelectedIndex;
			spezComboBox.Items.Clear();
			if (spezLanguage == ENGLISH)
			{
				spezComboBox.Items.AddRange(DELETE_DATALOGGER_VALUES_ITEMS_EN.Split(';'));
			}
			else
			{
				spezComboBox.Items.AddRange(DELETE_DATALOGGER_VALUES_ITEMS_DE.Split(';'));
			}
			spezComboBox.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Captions tabs by index from four entries, so the control must have at most four tab
		/// pages.
		/// </summary>
		private void TranslateTabControlView(int spezLanguage, TabControl spezTabs)
		{
			string[] captions = ((spezLanguage != ENGLISH) ? TABCONTROL_TABPAGE_HEADERS_DE.Split(';') : TABCONTROL_TABPAGE_HEADERS_EN.Split(';'));
			for (int i = 0; i < spezTabs.TabCount; i++)
			{
				spezTabs.TabPages[i].Text = captions[i];
			}
		}

		/// <summary>
		/// Captions tree-list columns by position from the five-entry list.
		/// </summary>
		private void TranslateDeviceStorageList(int spezLanguage, DevExpress.XtraTreeList.TreeList spezList)
		{
			string[] captions = ((spezLanguage != ENGLISH) ? TREELIST_COLUMN_HEADERS_DE.Split(';') : TREELIST_COLUMN_HEADERS_EN.Split(';'));
			for (int i = 0; i < spezList.Columns.Count; i++)
			{
				spezList.Columns[i].Caption = captions[i];
			}
		}

		/// <summary>
		/// Writes the same five captions by position as TranslateDeviceStorageList.
		/// </summary>
		private void TranslateLocalStorageList(int spezLanguage, DevExpress.XtraTreeList.TreeList spezList)
		{
			string[] captions = ((spezLanguage != ENGLISH) ? TREELIST_COLUMN_HEADERS_DE.Split(';') : TREELIST_COLUMN_HEADERS_EN.Split(';'));
			for (int i = 0; i < spezList.Columns.Count; i++)
			{
				spezList.Columns[i].Caption = captions[i];
			}
		}

		/// <summary>
		/// Captions the menu items by position. It is called with labelModuleSerial's
		/// ContextMenuStrip, which must not be null.
		/// </summary>
		private void TranslateExtraOptionPropsCMS(int spezLanguage, ContextMenuStrip spezStrip)
		{
			string[] captions = ((spezLanguage != ENGLISH) ? CMS_EXTRA_OPTIONS_PROPS_DE.Split(';') : CMS_EXTRA_OPTIONS_PROPS_EN.Split(';'));
			for (int i = 0; i < spezStrip.Items.Count; i++)
			{
				spezStrip.Items[i].Text = captions[i];
			}
		}

		/// <summary>
		/// Linear search by exact, case-sensitive name; returns the first match in GetControls
		/// order, or null when nothing matches. Callers that test with "is" tolerate null, while
		/// direct casts followed by member access do not.
		/// </summary>
		private Control FindControl(string spezName, List<Control> spezControls)
		{
			Control result = null;
			foreach (Control tmpControl in spezControls)
			{
				if (tmpControl.Name.Equals(spezName))
				{
					result = tmpControl;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Flattens the control tree depth-first: a child's descendants are added before the child
		/// itself, so with duplicate names a nested control is found before its parent.
		/// labelComment's ContextMenuStrip is added as an extra entry, because menus are not in the
		/// Controls collection and could not otherwise be found by name.
		/// </summary>
		private List<Control> GetControls(Control spezControl)
		{
			List<Control> controls = new List<Control>();
			foreach (Control child in spezControl.Controls)
			{
				if (child.Controls.Count > 0)
				{
					controls.AddRange(GetControls(child));
				}
				controls.Add(child);
				if (child is Label && child.Name.Equals("labelComment") && child.ContextMenuStrip != null)
				{
					controls.Add(child.ContextMenuStrip);
				}
			}
			// Checked at each recursion level, so a nested UCChartView also contributes its
			// contextMenuView, as long as it has child controls and is therefore recursed into.
			if (spezControl is UCChartView)
			{
				controls.Add(((UCChartView)spezControl).contextMenuView);
			}
			return controls;
		}

		/// <summary>
		/// Returns a filler string of repeated characters for the tooltip controls. For ENGLISH: 90
		/// 't' for the listed labels and 50 'o' for either picture box. For GERMAN: 50 't', 60 'o'
		/// for the annotation box and 70 'o' for the header box. Unknown names, null and other
		/// languages give an empty string.
		/// </summary>
		public string GetDefaultToolTipText(string spezControlName)
		{
			string result = string.Empty;
			if (currentLanguage != ENGLISH)
			{
				if (currentLanguage == GERMAN && spezControlName != null)
				{
					switch (spezControlName)
					{
					case "labelModuleSerial":
					case "labelComment":
					case "labelTestDate":
					case "labelTestPoint":
					case "labelUserName":
					case "labelRangeCaption":
						result = new string('t', 50);
						break;
					case "pictureBoxShowInAnnotation":
						result = new string('o', 60);
						break;
					case "pictureBoxShowInHeader":
						result = new string('o', 70);
						break;
					}
				}
			}
			else if (spezControlName != null)
			{
				switch (spezControlName)
				{
				case "labelModuleSerial":
				case "labelComment":
				case "labelTestDate":
				case "labelTestPoint":
				case "labelUserName":
				case "labelRangeCaption":
					result = new string('t', 90);
					break;
				case "pictureBoxShowInAnnotation":
				case "pictureBoxShowInHeader":
					result = new string('o', 50);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the tooltip text for a control name in the current language; the six labels
		/// share one text and each picture box has its own. Null, unlisted names and unknown
		/// languages give an empty string.
		/// </summary>
		public string GetToolTipText(string spezControlName)
		{
			string result = string.Empty;
			if (currentLanguage != ENGLISH)
			{
				if (currentLanguage == GERMAN && spezControlName != null)
				{
					switch (spezControlName)
					{
					case "labelModuleSerial":
					case "labelComment":
					case "labelTestDate":
					case "labelTestPoint":
					case "labelUserName":
					case "labelRangeCaption":
						result = "RMT um Schriftart und Farbe auszuwählen";
						break;
					case "pictureBoxShowInAnnotation":
						result = "Anklicken um benutzerdefinierte Texte in Legende anzuzeigen";
						break;
					case "pictureBoxShowInHeader":
						result = "Anklicken um benutzerdefinierte Texte in Kopfzeile anzuzeigen";
						break;
					}
				}
			}
			else if (spezControlName != null)
			{
				switch (spezControlName)
				{
				case "labelModuleSerial":
				case "labelComment":
				case "labelTestDate":
				case "labelTestPoint":
				case "labelUserName":
				case "labelRangeCaption":
					result = "RMK to setup font or color for aperiance in chart or report header or chart annotation";
					break;
				case "pictureBoxShowInAnnotation":
					result = "Set check to show custom text in chart annotation";
					break;
				case "pictureBoxShowInHeader":
					result = "Set check to show custom text in chart header";
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Finds the enum member's field by name and returns the Caption of its OptionTargetCptEn
		/// or OptionTargetCptDe attribute for the given language. It returns null when the language
		/// is unknown or the attribute is missing. spezOption must be a named member of
		/// OptionTarget, because a value without a name has no field and the attribute lookup on it
		/// fails.
		/// </summary>
		public string GetOptionCaption(int spezLanguage, OptionTarget spezOption)
		{
			string result = null;
			FieldInfo field = spezOption.GetType().GetField(spezOption.ToString());
			switch (spezLanguage)
			{
			case ENGLISH:
				OptionTargetCptEn[] captionsEn = field.GetCustomAttributes(typeof(OptionTargetCptEn), inherit: false) as OptionTargetCptEn[];
				// A member without the attribute gives an empty array, so result stays null.
				if (captionsEn.Length > 0)
				{
					result = captionsEn[0].Caption;
				}
				break;
			case GERMAN:
				OptionTargetCptDe[] captionsDe = field.GetCustomAttributes(typeof(OptionTargetCptDe), inherit: false) as OptionTargetCptDe[];
				if (captionsDe.Length > 0)
				{
					result = captionsDe[0].Caption;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Same lookup as the two-argument overload, but uses the language set by the last
		/// ChangeLanguage call.
		/// </summary>
		public string GetOptionCaption(OptionTarget spezOption)
		{
			string result = null;
			FieldInfo field = spezOption.GetType().GetField(spezOption.ToString());
			switch (currentLanguage)
			{
			case ENGLISH:
				OptionTargetCptEn[] captionsEn = field.GetCustomAttributes(typeof(OptionTargetCptEn), inherit: false) as OptionTargetCptEn[];
				if (captionsEn.Length > 0)
				{
					result = captionsEn[0].Caption;
				}
				break;
			case GERMAN:
				OptionTargetCptDe[] captionsDe = field.GetCustomAttributes(typeof(OptionTargetCptDe), inherit: false) as OptionTargetCptDe[];
				if (captionsDe.Length > 0)
				{
					result = captionsDe[0].Caption;
				}
				break;
			}
			return result;
		}
	}
}
