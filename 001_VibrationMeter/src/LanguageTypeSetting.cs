/*
 * Holds one shared list that pairs each supported VMLanguageType value with its display name, and
 * maps a value back to that name. The list is built lazily on the first read of Settings.
 * GetString also reads through Settings, so both paths use the same instance.
 */
using System.ComponentModel;

namespace VibrationMeter
{
    #region LanguageTypeSetting Class

    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class LanguageTypeSettingCollection : VMSettingCollection<VMLanguageType, LanguageTypeSetting>
    {
        public LanguageTypeSettingCollection()
        {
        }
    }
    public class LanguageTypeSetting : VMSetting<VMLanguageType>
    {
        /// <summary>
        /// Stays null until the first read of Settings, and from then on holds the single instance
        /// that every caller shares.
        /// </summary>
        static LanguageTypeSettingCollection settings;

        internal LanguageTypeSetting(string settingDescription, VMLanguageType settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static LanguageTypeSettingCollection Settings
        {
            get
            {
                // Initialization runs only while the field is null, so later reads return the list
                // built the first time.
                if (settings == null)
                {
                    InitializeSettings();
                }
                return settings;
            }
        }

        /// <summary>
        /// Declared new, so it hides the base GetString rather than overriding it, and a call
        /// written against VMSetting&lt;VMLanguageType&gt; runs the base version. It finds the
        /// entry through the collection's indexer using the enum value and returns that entry's
        /// Description.
        /// </summary>
        public static new string GetString(VMLanguageType settingEnumValue)
        {
            return Settings[settingEnumValue].Description;
        }
       
        /// <summary>
        /// Each entry pairs a display name with its enum value. A VMLanguageType value left out
        /// here has no entry for GetString to find.
        /// </summary>
        static private void InitializeSettings()
        {
            settings = new LanguageTypeSettingCollection();
            LanguageTypeSetting setting = null;
            setting = new LanguageTypeSetting("Chinese", VMLanguageType.Chinese);
            settings.Add(setting);
            setting = new LanguageTypeSetting("Dutch", VMLanguageType.Dutch);
            settings.Add(setting);
            setting = new LanguageTypeSetting("English", VMLanguageType.English);
            settings.Add(setting);
            setting = new LanguageTypeSetting("French", VMLanguageType.French);
            settings.Add(setting);
            setting = new LanguageTypeSetting("Italian", VMLanguageType.Italian);
            settings.Add(setting);
            setting = new LanguageTypeSetting("Japanese", VMLanguageType.Japanese);
            settings.Add(setting);
            setting = new LanguageTypeSetting("Russian", VMLanguageType.Russian);
            settings.Add(setting);
            setting = new LanguageTypeSetting("Portuguese", VMLanguageType.Portuguese);
            settings.Add(setting);
            setting = new LanguageTypeSetting("German", VMLanguageType.German);
            settings.Add(setting);
            setting = new LanguageTypeSetting("Spanish", VMLanguageType.Spanish);
            settings.Add(setting);
            setting = new LanguageTypeSetting("Norwegian", VMLanguageType.Norwegian);
            settings.Add(setting);
            setting = new LanguageTypeSetting("Swedish", VMLanguageType.Swedish);
            settings.Add(setting);
            setting = new LanguageTypeSetting("Finnish", VMLanguageType.Finnish);
            settings.Add(setting);
            setting = new LanguageTypeSetting("Turkish", VMLanguageType.Turkish);
            settings.Add(setting);
        }
    }
    #endregion  // End LanguageTypeSetting Class    
}
