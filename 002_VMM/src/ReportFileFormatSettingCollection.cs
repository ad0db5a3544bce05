/*
 * Maps each ReportFileFormat value to a readable description through a collection built on first
 * use, so a stored format can be shown by name.
 */
using System;
using System.Windows.Forms;
using VibrationMeter;

namespace VMM
{
    #region ReportFileFormatSettingCollection
    
    public class ReportFileFormatSettingCollection : VMSettingCollection<ReportFileFormat, ReportFileFormatSetting>
    {
    }
    #endregion
    
    #region ReportFileFormatSetting
    
    public class ReportFileFormatSetting : VMSetting<ReportFileFormat>
    {
        /// <summary>
        /// Null until Settings is first read; after that it holds the PDF, XPS and DOCX entries.
        /// </summary>
        static ReportFileFormatSettingCollection settings;
        public static ReportFileFormatSettingCollection Settings
        {
            get
            {
                // The first access, including through GetString, builds the collection; later
                // calls reuse it.
                if (settings == null) InitializeSettings();
                return settings;
            }
        }

        /// <summary>
        /// Internal, so entries can be created only within this assembly, as InitializeSettings
        /// does.
        /// </summary>
        internal ReportFileFormatSetting(String settingDescription, ReportFileFormat settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static String GetString(ReportFileFormat settingEnumValue)
        {
            return Settings[settingEnumValue].Description;
        }

        private static void InitializeSettings()
        {
            settings = new ReportFileFormatSettingCollection();
            ReportFileFormatSetting setting = new ReportFileFormatSetting("Adobe PDF Format", ReportFileFormat.PDF);
            settings.Add(setting);
            setting = new ReportFileFormatSetting("Microsoft XPS Format", ReportFileFormat.XPS);
            settings.Add(setting);
            setting = new ReportFileFormatSetting("Microsoft Word DOCX Format", ReportFileFormat.DOCX);
            settings.Add(setting);
        }
    }
    #endregion
}
