/*
 * Keeps one ExtraOption per OptionTarget value, relays each option's changes as this collection's
 * own PropertyChanged, and turns the options flagged for the graph header or the annotation into
 * AnnotationPart lists. Each part gets a caption from UILanguageFormatter and a font and colour
 * from the application settings. The parameterless constructor must run first, because the export
 * methods index the Range, TestPoint, UserName, TestDate and Comment entries directly and rely on
 * them being present. A comment value is split into lines, and each non-empty line becomes its own
 * numbered part.
 */
using System;
using System.Collections.Generic;
using NLog;
using System.ComponentModel;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Manage a collection of extra options 
    /// </summary>
    public class ClassExtraOptions : Dictionary<OptionTarget, ExtraOption>, INotifyPropertyChanged
    {
        #region Events

        /// <summary>
        /// INotifyPropertyChanged implementiation
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify listeners that the defined Property changed
        /// </summary>
        /// <param name="spezPropertyName">Property that changed. Default parameter is current property name</param>
        private void NotifyPropertyChanged(String spezPropertyName = "")
        {
            // Raising is skipped when nobody has subscribed, so no debug line is logged in that
            // case either.
            if (PropertyChanged != null)
            {
                clLog.Debug("NotifyPropertyChanged called for {0}.{1}", this.GetType().Name, spezPropertyName);

                // The sender is this collection, not the option that changed, so a listener learns
                // only the property name, such as "Value", and not which target changed.
                PropertyChanged(this, new PropertyChangedEventArgs(spezPropertyName));
            }
        }
        #endregion
        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor für Sammlung von Zusatzinformationen
        /// </summary>
        public ClassExtraOptions()
        {
            // Enum.GetValues yields every declared OptionTarget value. Each one gets a fresh
            // option with an empty value, which the one-argument ExtraOption constructor leaves
            // hidden in header and annotation but shown in reports.
            foreach (OptionTarget zusatzOption in Enum.GetValues(typeof(OptionTarget)))
            {
                ExtraOption tmpOption = new ExtraOption(String.Empty);
                // This subscription is what carries later edits of any single option up to this
                // collection's PropertyChanged.
                tmpOption.PropertyChanged += new PropertyChangedEventHandler(opt_PropertyChanged);
                this.Add(zusatzOption, tmpOption);
            }
        }

        /// <summary>
        /// Forwards a child option's change under the option's own property name. With no
        /// subscribers it does nothing, not even the debug log.
        /// </summary>
        void opt_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                clLog.Debug("Try to call NotifyPropertyChanged for {0}.{1}", this.GetType().Name, e.PropertyName);
                NotifyPropertyChanged(e.PropertyName);
            }
        }

        /// <summary>
        /// Konstruktor mit Messungsdaten
        /// </summary>
        /// <param name="spezSerial">Seriennummer der Messung</param>
        /// <param name="spezComment">Kommentar zur Messung</param>
        public ClassExtraOptions(string spezSerial, string spezComment)
            : this()
        {
            // Both keys exist because the chained parameterless constructor filled every target.
            // Assigning through Value raises the option's event only when the text differs from
            // the current value, and nothing reaches outside because no one can have subscribed to
            // this collection yet.
            this[OptionTarget.Comment].Value = spezComment;
            this[OptionTarget.SerialNumber].Value = spezSerial;
        }

        /// <summary>
        /// One logger is shared by all instances, and the instance methods log through it.
        /// </summary>
        private static Logger clLog = NLog.LogManager.GetCurrentClassLogger();

        #endregion

        /// <summary>
        /// Export all options which should be displayed on graph header
        /// </summary>
        /// <returns>List of declared objects</returns>
        public List<AnnotationPart> ExportAsHeaderParts()
        {
            // The order of the checks below fixes the order of the parts: Range, TestPoint,
            // UserName, TestDate, then the comment lines. SerialNumber is never exported here.
            List<AnnotationPart> tmpParts = new List<AnnotationPart>();
            // This is a scratch reference only. Each block assigns a new AnnotationPart before
            // filling it, so every list entry is a distinct object.
            AnnotationPart zsInfo = null;

            // New options start with ShowInHeader false, so this method returns an empty list
            // until some flags are switched on.
            if (this[OptionTarget.Range].ShowInHeader)
            {
                zsInfo = new AnnotationPart();
                clLog.Debug("Try to add header part [{0}] for RangeCaption extra option", this[OptionTarget.Range].Value);
                zsInfo.Value = this[OptionTarget.Range].Value;
                zsInfo.Caption = UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.Range);
                zsInfo.TextFont = BD_DAQ.Properties.Settings.Default.RangeCaptionFont;
                zsInfo.TextColor = BD_DAQ.Properties.Settings.Default.RangeCaptionColor;
                zsInfo.Target = OptionTarget.Range;
                tmpParts.Add(zsInfo);
            }

            if (this[OptionTarget.TestPoint].ShowInHeader)
            {
                zsInfo = new AnnotationPart();
                clLog.Debug("Try to add header part [{0}] for TestPoint extra option", this[OptionTarget.TestPoint].Value);
                zsInfo.Caption = UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.TestPoint);
                zsInfo.Value = this[OptionTarget.TestPoint].Value;
                zsInfo.TextFont = BD_DAQ.Properties.Settings.Default.TestPointFont;
                zsInfo.TextColor = BD_DAQ.Properties.Settings.Default.TestPointColor;
                zsInfo.Target = OptionTarget.TestPoint;
                tmpParts.Add(zsInfo);
            }

            if (this[OptionTarget.UserName].ShowInHeader)
            {
                zsInfo = new AnnotationPart();
                clLog.Debug("Try to add header part [{0}] for UserName extra option", this[OptionTarget.UserName].Value);
                zsInfo.Caption = UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.UserName);
                zsInfo.Value = this[OptionTarget.UserName].Value;
                zsInfo.TextFont = BD_DAQ.Properties.Settings.Default.UserNameFont;
                zsInfo.TextColor = BD_DAQ.Properties.Settings.Default.UserNameColor;
                zsInfo.Target = OptionTarget.UserName;
                tmpParts.Add(zsInfo);
            }

            if (this[OptionTarget.TestDate].ShowInHeader)
            {
                zsInfo = new AnnotationPart();
                clLog.Debug("Try to add header part [{0}] for TestDate extra option", this[OptionTarget.TestDate].Value);
                zsInfo.Caption = UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.TestDate);
                zsInfo.Value = this[OptionTarget.TestDate].Value;
                zsInfo.TextFont = BD_DAQ.Properties.Settings.Default.TestDateFont;
                zsInfo.TextColor = BD_DAQ.Properties.Settings.Default.TestDateColor;
                zsInfo.Target = OptionTarget.TestDate;
                tmpParts.Add(zsInfo);
            }

            if (this[OptionTarget.Comment].ShowInHeader)
            {
                int idx = 0;
                // Split treats each character of Environment.NewLine as its own separator. With
                // "\r\n", the value "A\r\nB" yields "A", "" and "B", and the empty piece is
                // dropped below, which gives two parts with LineNr 0 and 1. Value must not be null
                // here.
                foreach (string c in this[OptionTarget.Comment].Value.Split(Environment.NewLine.ToCharArray()))
                {
                    if (!string.IsNullOrEmpty(c))
                    {
                        clLog.Debug("Try to add header part [{0}] for TestDate extra option", c);
                        zsInfo = new AnnotationPart();
                        // Only the first kept line carries the Comment caption; later lines get an
                        // empty caption, so the caption appears once above the block.
                        zsInfo.Caption = idx == 0 ? UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.Comment) : string.Empty;
                        zsInfo.Value = c;
                        zsInfo.TextFont = BD_DAQ.Properties.Settings.Default.CommentFont;
                        zsInfo.TextColor = BD_DAQ.Properties.Settings.Default.CommentColor;
                        // idx advances only for kept lines, so LineNr has no gaps where blank
                        // lines were skipped.
                        zsInfo.LineNr = (byte)idx;
                        zsInfo.Target = OptionTarget.Comment;
                        tmpParts.Add(zsInfo);
                        idx++;
                    }
                }
            }

            // A new list is built on each call. The parts hold copies of the option strings, so
            // later edits to the options do not change parts already exported.
            return tmpParts;
        }

        /// <summary>
        /// Export all options that should be displayed on annotation
        /// </summary>
        /// <returns>List of declared SingleAnnotation objects</returns>
        public List<AnnotationPart> ExportAsAnnotationParts()
        {
            // Mirrors ExportAsHeaderParts but filters on ShowInAnnotation, using the same order
            // and the same font and colour settings, so a target looks the same in both places.
            List<AnnotationPart> tmpParts = new List<AnnotationPart>();
            AnnotationPart zsInfo = null;

            if (this[OptionTarget.Range].ShowInAnnotation)
            {
                clLog.Debug("Try to add annotation part [{0}] for RangeCaption extra option", this[OptionTarget.Range].Value);
                zsInfo = new AnnotationPart();
                zsInfo.Caption = UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.Range);
                zsInfo.Value = this[OptionTarget.Range].Value;
                zsInfo.TextFont = BD_DAQ.Properties.Settings.Default.RangeCaptionFont;
                zsInfo.TextColor = BD_DAQ.Properties.Settings.Default.RangeCaptionColor;
                zsInfo.Target = OptionTarget.Range;
                tmpParts.Add(zsInfo);
            }

            if (this[OptionTarget.TestPoint].ShowInAnnotation)
            {
                clLog.Debug("Try to add annotation part [{0}] for TestPoint extra option", this[OptionTarget.TestPoint].Value);
                zsInfo = new AnnotationPart();
                zsInfo.Caption = UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.TestPoint);
                zsInfo.Value = this[OptionTarget.TestPoint].Value;
                zsInfo.TextFont = BD_DAQ.Properties.Settings.Default.TestPointFont;
                zsInfo.TextColor = BD_DAQ.Properties.Settings.Default.TestPointColor;
                zsInfo.Target = OptionTarget.TestPoint;
                tmpParts.Add(zsInfo);
            }

            if (this[OptionTarget.UserName].ShowInAnnotation)
            {
                clLog.Debug("Try to add annotation part [{0}] for UserName extra option", this[OptionTarget.UserName].Value);
                zsInfo = new AnnotationPart();
                zsInfo.Caption = UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.UserName);
                zsInfo.Value = this[OptionTarget.UserName].Value;
                zsInfo.TextFont = BD_DAQ.Properties.Settings.Default.UserNameFont;
                zsInfo.TextColor = BD_DAQ.Properties.Settings.Default.UserNameColor;
                zsInfo.Target = OptionTarget.UserName;
                tmpParts.Add(zsInfo);
            }

            if (this[OptionTarget.TestDate].ShowInAnnotation)
            {
                clLog.Debug("Try to add annotation part [{0}] for TestDate extra option", this[OptionTarget.TestDate].Value);
                zsInfo = new AnnotationPart();
                zsInfo.Caption = UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.TestDate);
                zsInfo.Value = this[OptionTarget.TestDate].Value;
                zsInfo.TextFont = BD_DAQ.Properties.Settings.Default.TestDateFont;
                zsInfo.TextColor = BD_DAQ.Properties.Settings.Default.TestDateColor;
                zsInfo.Target = OptionTarget.TestDate;
                tmpParts.Add(zsInfo);
            }

            if (this[OptionTarget.Comment].ShowInAnnotation)
            {
                // This is logged whenever the flag is set, even when the comment holds no
                // non-empty line and so adds no part.
                clLog.Debug("Try to add annotation part for Comment extra option");
                int idx = 0;
                // The split rules are the same as in the header export: the newline characters
                // split separately and empty pieces are skipped.
                foreach (string c in this[OptionTarget.Comment].Value.Split(Environment.NewLine.ToCharArray()))
                {
                    if (!string.IsNullOrEmpty(c))
                    {
                        clLog.Debug("Try to add annotation part [{0}] for Comment part extra option", c);
                        zsInfo = new AnnotationPart();
                        zsInfo.Caption = idx == 0 ? UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.Comment) : string.Empty;
                        zsInfo.Value = c;
                        zsInfo.LineNr = (byte)idx;
                        zsInfo.TextFont = BD_DAQ.Properties.Settings.Default.CommentFont;
                        zsInfo.TextColor = BD_DAQ.Properties.Settings.Default.CommentColor;
                        zsInfo.Target = OptionTarget.Comment;
                        tmpParts.Add(zsInfo);
                        idx++;
                    }
                }
            }

            // An empty list is returned when no target is flagged for annotation.
            return tmpParts;
        }
    }
}
