using System;
using System.Configuration;
using System.Drawing;
using System.IO;

namespace BD_DAQ.Properties
{
    /// <summary>
    /// The user's settings, kept between starts.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that still holds its default as an empty value, which reads back
        /// empty (a colour as Color.Empty), so each value is set once before all are written.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        /// <summary>
        /// Language of the views: 0 English, 1 German.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public byte GUILanguage
        {
            get { return (byte)this["GUILanguage"]; }
            set { this["GUILanguage"] = value; }
        }
        /// <summary>
        /// Port opened last.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("COM1")]
        public string LastUsedComPort
        {
            get { return (string)this["LastUsedComPort"]; }
            set { this["LastUsedComPort"] = value; }
        }
        /// <summary>
        /// Baud rate used last.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("38400")]
        public int LastUsedBaudrate
        {
            get { return (int)this["LastUsedBaudrate"]; }
            set { this["LastUsedBaudrate"] = value; }
        }
        /// <summary>
        /// Whether the device clock follows the PC clock.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SynchWithPC
        {
            get { return (bool)this["SynchWithPC"]; }
            set { this["SynchWithPC"] = value; }
        }
        /// <summary>
        /// Font of the Comment extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Microsoft Sans Serif, 8.25pt")]
        public Font CommentFont
        {
            get { return (Font)this["CommentFont"]; }
            set { this["CommentFont"] = value; }
        }
        /// <summary>
        /// Colour of the Comment extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public Color CommentColor
        {
            get { return (Color)this["CommentColor"]; }
            set { this["CommentColor"] = value; }
        }
        /// <summary>
        /// Font of the SerialNumber extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Microsoft Sans Serif, 8.25pt")]
        public Font SerialNumberFont
        {
            get { return (Font)this["SerialNumberFont"]; }
            set { this["SerialNumberFont"] = value; }
        }
        /// <summary>
        /// Colour of the SerialNumber extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public Color SerialNumberColor
        {
            get { return (Color)this["SerialNumberColor"]; }
            set { this["SerialNumberColor"] = value; }
        }
        /// <summary>
        /// Font of the TestPoint extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Microsoft Sans Serif, 8.25pt")]
        public Font TestPointFont
        {
            get { return (Font)this["TestPointFont"]; }
            set { this["TestPointFont"] = value; }
        }
        /// <summary>
        /// Colour of the TestPoint extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public Color TestPointColor
        {
            get { return (Color)this["TestPointColor"]; }
            set { this["TestPointColor"] = value; }
        }
        /// <summary>
        /// Font of the TestDate extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Microsoft Sans Serif, 8.25pt")]
        public Font TestDateFont
        {
            get { return (Font)this["TestDateFont"]; }
            set { this["TestDateFont"] = value; }
        }
        /// <summary>
        /// Colour of the TestDate extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public Color TestDateColor
        {
            get { return (Color)this["TestDateColor"]; }
            set { this["TestDateColor"] = value; }
        }
        /// <summary>
        /// Font of the RangeCaption extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Microsoft Sans Serif, 8.25pt")]
        public Font RangeCaptionFont
        {
            get { return (Font)this["RangeCaptionFont"]; }
            set { this["RangeCaptionFont"] = value; }
        }
        /// <summary>
        /// Colour of the RangeCaption extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public Color RangeCaptionColor
        {
            get { return (Color)this["RangeCaptionColor"]; }
            set { this["RangeCaptionColor"] = value; }
        }
        /// <summary>
        /// Font of the UserName extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Microsoft Sans Serif, 8.25pt")]
        public Font UserNameFont
        {
            get { return (Font)this["UserNameFont"]; }
            set { this["UserNameFont"] = value; }
        }
        /// <summary>
        /// Colour of the UserName extra information in headers and annotations.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public Color UserNameColor
        {
            get { return (Color)this["UserNameColor"]; }
            set { this["UserNameColor"] = value; }
        }

        /// <summary>
        /// Folder of the downloaded entry files; while none is chosen, BD_DAQ in the user's
        /// documents, made when it is missing.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LocalStoragePath
        {
            get
            {
                string path = (string)this["LocalStoragePath"];
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "BD_DAQ");
                    Directory.CreateDirectory(path);
                }
                return path;
            }
            set { this["LocalStoragePath"] = value; }
        }
    }
}
