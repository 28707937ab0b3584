using System.Globalization;
using System.IO;

namespace Beldazo.Helpers
{
    /// <summary>
    /// What the program asks of the system it runs on.
    /// </summary>
    public class OperationSystemInfo
    {
        public static OperationSystemInfo Instance { get; } = new OperationSystemInfo();

        /// <summary>
        /// True when the user's interface language is German.
        /// </summary>
        public bool IsLanguageGerman()
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de";
        }

        /// <summary>
        /// The entry files (.bin) in the local storage folder; the CSV exports beside them are left out.
        /// </summary>
        public string[] GetAllFilesFromLocalStorage()
        {
            return Directory.GetFiles(BD_DAQ.Properties.Settings.Default.LocalStoragePath, "*.bin");
        }
    }
}
