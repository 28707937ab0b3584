/*
 * Supplies the application's user-facing texts, each as a read-only property returning a German or
 * an English string. The language is one static value. The private constructor detects it from the
 * operating system when it is still unset, and Language can overwrite it at any time, which
 * changes every text fetched afterwards. Callers reach the texts through the lazily created
 * Instance singleton. Texts with {0}-style placeholders are format strings for the caller to fill
 * with string.Format. A helper also sends an error report by mail through a MAPI handler.
 */
namespace Beldazo.Helpers
{
    /// <summary>
    /// possible messages
    /// </summary>
    internal class ErrorMessageGenerator
    {
        /// <summary>
        /// 1 selects German, 0 English, and -1 means not yet chosen. Getters testing for GERMAN fall
        /// back to English, while those testing for ENGLISH fall back to German. Keep the value at 0 or
        /// 1 to get one consistent language.
        /// </summary>
        private static int language = -1;
        /// <summary>
        /// Created on the first Instance access and then reused for every later access.
        /// </summary>
        private static ErrorMessageGenerator instance = null;
        /// <summary>
        /// Guards the null check and the creation, so concurrent first accesses cannot build two
        /// instances.
        /// </summary>
        private static object _lockSingleton = new object();

        private ErrorMessageGenerator()
        {
            // A language already set through Language before the first Instance access is kept.
            // Only the unset value -1 starts detection.
            if (language == -1)
            {
                // Any system language other than German yields English.
                if (OperationSystemInfo.Instance.IsLanguageGerman())
                {
                    language = UILanguageFormatter.GERMAN;
                }
                else
                {
                    language = UILanguageFormatter.ENGLISH;
                }
            }
        }
        /// <summary>
        /// Facade
        /// </summary>
        /// <param name="spezSubject"></param>
        /// <param name="spezBody"></param>
        public void SendEmailOnException(string spezSubject, string spezBody)
        {
            // A new handler is built for each report. The recipient is fixed, and subject and body
            // are passed through unchanged.
            ClassMapiHandler mapi = new ClassMapiHandler();
            mapi.AddRecipientTo("error-report@mailhost.example");
            mapi.SendMailDirect(spezSubject, spezBody);
        }

        /// <summary>
        /// singleton-pattern
        /// </summary>
        public static ErrorMessageGenerator Instance
        {
            get
            {
                // Every access takes the lock. The reference is read after the lock is released,
                // but it is assigned only once inside the lock, so all callers receive the same
                // object.
                lock (_lockSingleton)
                {
                    if (instance == null)
                    {
                        instance = new ErrorMessageGenerator();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Property to set messages language
        /// </summary>
        public static int Language { get => language; set => language = value; }
        /// <summary>
        /// Unlike most texts here, the line break comes from Environment.NewLine rather than a bare
        /// \r.
        /// </summary>
        public string ReceiveTimeoutError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Das Gerät anwortet nicht (Receive Timout Error)!" + System.Environment.NewLine + "Bitte überprüfen Sie die Kommunikationsleitung zwischen Gerät und PC und ob das Gerät eingeschaltet ist!";
                }

                return "Receive Timeout Error - the device does not answer!" + System.Environment.NewLine + "Please check the communication cable and if the device is turned on!";
            }
        }
        /// <summary>
        /// Tests for ENGLISH, so German is the fallback. The line break is a bare carriage return.
        /// </summary>
        public string CantSetMeasurementRate
        {
            get
            {
                if (language == UILanguageFormatter.ENGLISH)
                {
                    return "Can`t set measurement rate!\rModule doesn`t support high measurement rate!";
                }

                return "Einstellen von Abtastrate nicht möglich!\rModul unterstützt höhere Abtastraten nicht!";
            }
        }
        /// <summary>
        /// Also tests for ENGLISH, and also breaks with a bare carriage return.
        /// </summary>
        public string MeasurementRateDoesNotCorrespondsWithInterval
        {
            get
            {
                if (language == UILanguageFormatter.ENGLISH)
                {
                    return "Measurement rate is not compatible \rwith selected logger interval!";
                }

                return "Abtastrate ist nicht mit dem ausgewählten \rInterval des Datenloggers kompatibel!";
            }
        }
        /// <summary>
        /// Caption with a trailing space, to be followed directly by a value.
        /// </summary>
        public string InfoSoftwareCpt
        {
            get
            {
                if (language == UILanguageFormatter.ENGLISH)
                {
                    return "Software: ";
                }

                return "Programm: ";
            }
        }
        /// <summary>
        /// Both branches return the same text.
        /// </summary>
        public string InfoVersionCpt
        {
            get
            {
                if (language == UILanguageFormatter.ENGLISH)
                {
                    return "Version: ";
                }

                return "Version: ";
            }
        }
        /// <summary>
        /// Caption with a trailing space, like the other Info captions.
        /// </summary>
        public string InfoAuthorCpt
        {
            get
            {
                if (language == UILanguageFormatter.ENGLISH)
                {
                    return "designed by: ";
                }

                return "entwickelt von: ";
            }
        }
        /// <summary>
        /// The last getter here that tests for ENGLISH. The getters from here on test for GERMAN
        /// and fall back to English.
        /// </summary>
        public string RangeNotSet
        {
            get
            {
                if (language == UILanguageFormatter.ENGLISH)
                {
                    return "not set";
                }

                return "nicht eingestellt";
            }
        }
        /// <summary>
        /// Tests for GERMAN, so the English text also covers the unset value -1.
        /// </summary>
        public string NoSelectedItems
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Bitte wählen Sie die Einträge aus, die vom DM01 herunter geladen werden sollen!";
                }

                return "Please select these items which should be downloaded from the DM01!";
            }
        }
        /// <summary>
        /// Plain message without placeholders or line breaks.
        /// </summary>
        public string NoEntriesInDevice
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Keine Einträge im Gerät vorhanden";
                }

                return "No entries in device";
            }
        }
        public string UserUnitTextUndefined
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Namen für Benutzereinheit ist undefiniert";
                }

                return "User unit caption undefined";
            }
        }
        /// <summary>
        /// A single line; both sentences sit on one line without a break.
        /// </summary>
        public string UserUnitFactorInvalid
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Faktor für Benutzereinheit ist ungültig! Mögliche Wert nicht darstellbar!";
                }

                return "User unit factor is invalid! Possible Values can not be displayed!";
            }
        }
        public string UserUnitFactorUndefined
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Faktor für Benutzereinheit ist undefiniert";
                }

                return "User unit factor undefined";
            }
        }
        /// <summary>
        /// The text announces a default of 1.0, but the getter itself only returns a string and
        /// changes no setting.
        /// </summary>
        public string UserUnitFactorConvertError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Faktor für Benutzereinheit kann nicht zu einer Zahl umgewandet werden! Standardwert '1.0' wird eingestellt!";
                }

                return "User unit factor can`t be converted to a decimal number! Default value '1.0' will be set!";
            }
        }
        /// <summary>
        /// Plain message without placeholders.
        /// </summary>
        public string SerialNumberUndefined
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Seriennummer ist undefiniert";
                }

                return "Serial number undefined";
            }
        }
        /// <summary>
        /// Short word, suited as a dialog caption.
        /// </summary>
        public string Question
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Frage";
                }

                return "Question";
            }
        }
        /// <summary>
        /// Short word, suited as a dialog caption, like Question.
        /// </summary>
        public string Hint
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Hinweis";
                }

                return "Hint";
            }
        }
        public string NumberOfEntries
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Werte";
                }

                return "Values";
            }
        }
        /// <summary>
        /// Format string with two placeholders: {0} stands before "values of" and {1} after it, so
        /// callers pass the smaller count first.
        /// </summary>
        public string DownloadIncompleteMsg
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Abbruch durch Benutzer! Nur {0} Werte von {1} wurden heruntergeladen!";
                }

                return "Abort by User! Only {0} values of {1} are downloaded!";
            }
        }
        /// <summary>
        /// Caption text; only the English version ends with an exclamation mark.
        /// </summary>
        public string DownloadIncompleteCpt
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Herunterladen abgebrochen";
                }

                return "Download aborted!";
            }
        }
        /// <summary>
        /// Curve caption without placeholders; the German and English texts differ.
        /// </summary>
        public string PressureCurveCaption
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Druck";
                }

                return "Pressure";
            }
        }
        public string TemperatureCurveCaption
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Temperatur";
                }

                return "Temperature";
            }
        }
        /// <summary>
        /// Both branches return "Start: " with a trailing space. The save dialog title in
        /// ClassTextfileProtocol puts it directly before the start timestamp.
        /// </summary>
        public string StartDate
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Start: ";
                }

                return "Start: ";
            }
        }
        /// <summary>
        /// The English text is padded with two spaces and the German with one, before the end
        /// timestamp in the save dialog title.
        /// </summary>
        public string EndDate
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Ende: ";
                }

                return "End:  ";
            }
        }
        /// <summary>
        /// Used as a label in the entry header that AppendEntryContent writes, next to the module
        /// unit taken from HartUnit.Units.
        /// </summary>
        public string UnitPressureModule
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Druckeinheit Modul";
                }

                return "Pressure Unit Module";
            }
        }
        /// <summary>
        /// Entry-header label for the pressure unit of the device the header calls DM01.
        /// </summary>
        public string UnitPressureDm01
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Druckeinheit DM01";
                }

                return "Pressure Unit DM01";
            }
        }
        /// <summary>
        /// The English text ends with a space. That space lands before the separator in the entry
        /// header and inside the save dialog title.
        /// </summary>
        public string SerialNumberModule
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Seriennummer Modul";
                }

                return "Serial Number Module ";
            }
        }
        /// <summary>
        /// Label of the first line in the entry header; the serial number passed to
        /// AppendEntryContent follows it.
        /// </summary>
        public string SerialNumberDm01
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Seriennummer DM01";
                }

                return "Serial Number DM01";
            }
        }
        /// <summary>
        /// Entry-header label; the temperature unit is looked up in HartUnit.Units.
        /// </summary>
        public string UnitTemperature
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Temperatureinheit";
                }

                return "Unit Temperature";
            }
        }
        /// <summary>
        /// Entry-header label; the module's lower range value follows it.
        /// </summary>
        public string LowerPressureRangeModule
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Druckbereichsanfang Modul";
                }

                return "Lower Pressure Range Module";
            }
        }
        /// <summary>
        /// Entry-header label; the module's upper range value follows it.
        /// </summary>
        public string UpperPressureRangeModule
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Druckbereichsende Modul";
                }

                return "Upper Pressure Range Module";
            }
        }
        /// <summary>
        /// Part of the save dialog's suggested file name, so the chosen language changes that name.
        /// </summary>
        public string Module
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Modul";
                }

                return "Module";
            }
        }
        /// <summary>
        /// Format string: {0} takes a count and {1} a serial number.
        /// </summary>
        public string SaveEntryContent
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "{0} Werte von Module SN {1} in binäre Datei speichern";
                }

                return "Save {0} values from modul SN {1} to binary file";
            }
        }
        /// <summary>
        /// Caption text without placeholders.
        /// </summary>
        public string SaveAs
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Speicher unter";
                }

                return "Save as";
            }
        }
        /// <summary>
        /// Entry-header label, followed by the start timestamp in current-culture format.
        /// </summary>
        public string StartOfRecording
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Aufzeichnungsstart";
                }

                return "Start Of Recording";
            }
        }
        /// <summary>
        /// Entry-header label for the pressure value at leakage start.
        /// </summary>
        public string LeakageStartPressure
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Druck bei Start d. Leckagemessung";
                }

                return "Pressure at start of leackage measurement";
            }
        }
        /// <summary>
        /// Entry-header label. The value after it has been converted from percent into device
        /// units, although the property name says percent.
        /// </summary>
        public string LeakageLowerLimitInPercent
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Unterer Grenzwert für Leckageauswertung";
                }

                return "Lower limit for evaluation leackage result";
            }
        }
        /// <summary>
        /// Entry-header label, converted into device units the same way as the lower limit.
        /// </summary>
        public string LeakageUpperLimitInPercent
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Oberer Grenzwert für Leckageauswertung";
                }

                return "Upper limit for evaluation leackage result";
            }
        }
        /// <summary>
        /// Entry-header label; the entry's LeakageTag value follows it.
        /// </summary>
        public string LeakageTag
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Messstelle";
                }

                return "Label metering point";
            }
        }
        /// <summary>
        /// Entry-header label, and the last line the header writes.
        /// </summary>
        public string LeakageResult
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Ergebnis der Leckageauswertung";
                }

                return "Result of leackage measurement";
            }
        }
        /// <summary>
        /// Entry-header label; MinimumPressure follows it.
        /// </summary>
        public string Minimum
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Minimaldruck während der Messung";
                }

                return "Minimum pressure during measurement";
            }
        }
        /// <summary>
        /// Entry-header label; MaximumPressure follows it.
        /// </summary>
        public string Maximum
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Maximaldruck während der Messung";
                }

                return "Maximum pressure during measurement";
            }
        }
        /// <summary>
        /// Entry-header label, followed by the end timestamp.
        /// </summary>
        public string EndOfRecording
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Aufzeichnungsende";
                }

                return "End Of Recording";
            }
        }
        /// <summary>
        /// Caption text for the deletion question.
        /// </summary>
        public string ConfirmDeleteLoggedValuesCpt
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Werte löschen";
                }

                return "Delete values";
            }
        }
        /// <summary>
        /// {0} takes the number of values loaded so far.
        /// </summary>
        public string ConfirmationLoadingAbortedMsg
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Laden unterbrochen! {0} Werte anzeigen?";
                }

                return "Loading aborted! Show {0} loaded values?";
            }
        }
        /// <summary>
        /// Caption without placeholders, shown with the loading-aborted question.
        /// </summary>
        public string ConfirmationLoadingAbortedCpt
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Laden unterbrochen";
                }

                return "Loading aborted";
            }
        }
        /// <summary>
        /// {0} takes a count, and {1} and {2} take timestamps in the R format, the RFC1123 pattern.
        /// The break uses Environment.NewLine.
        /// </summary>
        public string ConfirmDeleteLoggerEntryFromLocalMsg
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "{0} Werte für Zeitraum vom {1:R}" + System.Environment.NewLine + "bis {2:R} werden unwiederruflich gelöscht! Fortsetzen?";
                }

                return "{0} values for time interval from {1:R}" + System.Environment.NewLine + "till {2:R} will be irrevocably deleted! Continue?";
            }
        }
        /// <summary>
        /// {0} takes a serial number.
        /// </summary>
        public string ConfirmDeleteLoggerEntryFromLocalCpt
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Messdaten für SN {0} löschen";
                }

                return "Delete measurement data for SN {0}";
            }
        }
        /// <summary>
        /// Text for question to delete the datalogger values from device memory
        /// </summary>
        public string ConfirmDeleteLoggedValuesMsg
        {
            get
            {
                // The message breaks its two sentences with a bare \r.
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Alle gespeicherten Werte werden gelöscht!\rMöchten Sie die Werte wirklich löschen?";
                }

                return "All stored values will be deleted!\rDo you really want to delete all values?";
            }
        }
        /// <summary>
        /// firmware information
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                // The message is split across three lines with bare carriage returns.
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Die Versionen von LANBEREX|LOG ab Versionsnummer 2.0 oder höher erfordern \reine Gerätesoftware mit ebenfalls Version 2.0 oder höher.\rBitte verwenden Sie für dieses Gerät die aktuelle Version von LANBEREX|LOG 1.xx";
                }

                return "Versions of LANBEREX|LOG with revision number 2.0 or higher requiring\ralso a device software with version 2.0 or higher.\rPlease use for this device the current LANBEREX|LOG version 1.xx";
            }
        }
        /// <summary>
        /// Short message without placeholders.
        /// </summary>
        public string ReceiveCrcError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "CRC Fehler beim Empfang!";
                }

                return "Receive CRC Error";
            }
        }
        /// <summary>
        /// Plain message without placeholders.
        /// </summary>
        public string ComPortClosed
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Der verwendete Comport ist geschlossen!";
                }

                return "The used comport is closed!";
            }
        }
        /// <summary>
        /// Short word, suited as a dialog caption.
        /// </summary>
        public string CommunicationError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Kommunikationsfehler";
                }

                return "Communication Error";
            }
        }
        /// <summary>
        /// Plain message without placeholders.
        /// </summary>
        public string NoDataFromModuleAvailable
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Keine Einstellungen können vom Module gelesen werden";
                }

                return "No settings from module available";
            }
        }
        /// <summary>
        /// Plain message without placeholders.
        /// </summary>
        public string NoSettingsFromDeviceAvailable
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Vom Gerät können keine Einstellungen gelesen werden";
                }

                return "No settings from device available";
            }
        }
        /// <summary>
        /// Plain message without placeholders.
        /// </summary>
        public string DeviceProtectionOn
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Gerät ist kennwortgeschützt! Heben Sie zuerst den Schutz auf!";
                }

                return "Device is password protected! Initially take out the protection!";
            }
        }
        /// <summary>
        /// Also the first part of InputErrorWithSource, so changing it changes those composed texts
        /// too.
        /// </summary>
        public string InputError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Eingabefehler";
                }

                return "Input Error";
            }
        }
        /// <summary>
        /// Short word, suited as a dialog caption.
        /// </summary>
        public string Error
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Fehler";
                }

                return "Error";
            }
        }
        /// <summary>
        /// Plain message without placeholders.
        /// </summary>
        public string LowLevelFrameError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Rahmenfehler im Low Level Command";
                }

                return "Frame Error in low level command";
            }
        }
        /// <summary>
        /// Plain message without placeholders.
        /// </summary>
        public string LowLevelFrameLengthError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Der Low Level Frame hat die maximale Länge überschritten!";
                }

                return "Low level frame exceeded maximum frame length!";
            }
        }
        /// <summary>
        /// Breaks with \n, unlike the \r used by several other texts.
        /// </summary>
        public string TimerDataloggerIntervalError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Eingabefehler im Feld für das Zeitintervall des Datenloggers.\nGültige Werte müssen > 1 s liegen";
                }

                return "Input Error in time interval of datalogger!\nThis value must be > 1 s";
            }
        }
        /// <summary>
        /// Joins the localized InputError word, a space and the given source. With English and
        /// source "Date" it returns "Input Error Date".
        /// </summary>
        public string InputErrorWithSource(string spezSource)
        {
            return InputError + " " + spezSource;
        }
        /// <summary>
        /// Embeds the short date pattern of the current culture, so the hint follows the regional
        /// settings rather than the chosen language.
        /// </summary>
        public string InputErrorWrongDate
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Ungültiges Datum! Bitte geben Sie das Datum im Format " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " ein";
                }

                return "Invalid date! Please enter the date in format " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            }
        }
        /// <summary>
        /// The time hint is a fixed hh:mm in both languages and does not follow the culture.
        /// </summary>
        public string InputErrorWrongTime
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Ungültige Uhrzeit! Bitte geben Sie die Uhrzeit im Format hh:mm ein!";
                }

                return "Invalid time! Please enter a time in format hh:mm!";
            }
        }
        /// <summary>
        /// Plain message without placeholders.
        /// </summary>
        public string InputErrorNoValueSelected
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Bitte wählen Sie einen Wert aus!";
                }

                return "Please select a value!";
            }
        }
        /// <summary>
        /// Plain message without placeholders.
        /// </summary>
        public string NoComPortSelected
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Wählen Sie einen Port aus um eine Verbindung damit aufzubauen!";
                }

                return "Please, select a com port to connect!";
            }
        }
        /// <summary>
        /// Plain message without placeholders.
        /// </summary>
        public string WrongDeviceConntected
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Die Software ist mit diesem Gerät nicht kompatibel!";
                }

                return "This software is not compatible to the connected device!";
            }
        }
        /// <summary>
        /// Breaks its two sentences with \n, like TimerDataloggerIntervalError.
        /// </summary>
        public string DataloggerIsActive
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Der Datenlogger zeichnet im Moment Werte auf.\nUm diese Werte auslesen zu können, beenden Sie bitte die laufende Datenaufzeichnung!";
                }

                return "Currently the datalogger is recording values.\nPlease stop the datalogging process first for getting these values!";
            }
        }
    }
}
