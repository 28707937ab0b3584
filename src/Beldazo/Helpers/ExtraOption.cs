using System;
using System.ComponentModel;
using NLog;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Dient der Verwaltung der möglichen zusätzlichen Optionen, die angegeben oder angezeigt werden können
    /// </summary>
    public class ExtraOption : INotifyPropertyChanged
    {
        private static Logger clLog = NLog.LogManager.GetCurrentClassLogger();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify listeners that the defined Property changed
        /// </summary>
        /// <param name="spezPropertyName">Property that changed. Default parameter is current property name</param>
        private void NotifyPropertyChanged(String spezPropertyName = "")
        {
            if (PropertyChanged != null)
            {
                clLog.Debug("NotifyPropertyChanged called for {0}.{1}",this.GetType().Name, spezPropertyName);

                // Sent with the name passed in; ClassExtraOptions forwards this same name upward.
                PropertyChanged(this, new PropertyChangedEventArgs(spezPropertyName));
            }
        }

        #region Public properties
        /// <summary>
        /// Der Wert der Option
        /// </summary>
        public string Value
        {
            get { return optionValue; }
            set 
            { 
                // Suppresses events for unchanged values; a null value compares like any other.
                if(!string.Equals(optionValue, value))
                {
                    optionValue = value;
                    NotifyPropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// Diese Option wird bei der Annotation angezeigt
        /// </summary>
        public bool ShowInAnnotation
        {
            get { return showInAnnotation; }
            set
            {
                if(showInAnnotation != value)
                { 
                    showInAnnotation = value;
                    clLog.Debug("ShowInAnnotation for {0} set to {1}",Value, showInAnnotation);
                    NotifyPropertyChanged("ShowInAnnotation");
                }
            }
        }

        /// <summary>
        /// Diese Option wird im Header der Anzeige angezeigt
        /// </summary>
        public bool ShowInHeader
        {
            get { return showInHeader; }
            set
            {
                if(showInHeader != value)
                {
                    showInHeader = value;
                    clLog.Debug("ShowInHeader for {0} set to {1}", Value, showInHeader);
                    NotifyPropertyChanged("ShowInHeader");
                }
            }
        }

        /// <summary>
        /// Diese Option wird in generierten Berichten angezeigt
        /// </summary>
        public bool ShowInReport
        {
            get { return showInReport; }
            set
            {
                if (showInReport != value)
                {
                    showInReport = value;
                    NotifyPropertyChanged("ShowInReport");
                }
            }
        }

        #endregion

        #region Member variables

        /// <summary>
        /// Both constructors override these defaults.
        /// </summary>
        private bool showInHeader = true;
        private bool showInAnnotation = true;
        private bool showInReport = true;
        private string optionValue = String.Empty;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor, um eine neue Zusatzoption nur mit Inhaltswert anzulegen
        /// </summary>
        /// <param name="spezValue">Inhaltswert für neue Zusatzoption</param>
        public ExtraOption(string spezValue)
        {
            // Assigns fields directly, so no event fires. A new option is report-only: hidden in
            // annotation and header, shown in report.
            optionValue = spezValue;
            showInAnnotation = false;
            showInHeader = false;
            showInReport = true;
        }

        public ExtraOption(string spezValue, Boolean spezShowInAnnotation, Boolean spezShowInHeader)
        {
            // Goes through the setters, but no handler can be attached yet, so nothing is raised.
            // Only the flags that differ from the true defaults are logged.
            Value = spezValue;
            ShowInAnnotation = spezShowInAnnotation;
            ShowInHeader = spezShowInHeader;
            ShowInReport = true;
        }

        #endregion
    }
}
