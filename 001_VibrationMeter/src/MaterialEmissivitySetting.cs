/*
 * Gives each VMMaterialEmissivity value a display description, held in one shared static
 * collection built on first access. GetString indexes that collection by enum value, and the
 * header dump uses it to print the emissivity setting.
 */
using System;

namespace VibrationMeter
{
    public class MaterialEmissivitySettingCollection : VMSettingCollection<VMMaterialEmissivity, MaterialEmissivitySetting>
    {
    }

    public class MaterialEmissivitySetting : VMSetting<VMMaterialEmissivity>
    {
        #region Internal Constructors

        internal MaterialEmissivitySetting(String settingDescription, VMMaterialEmissivity settingEnumValue)
            : base(settingDescription, settingEnumValue) { }

        #endregion

        #region Public Properties

        /// <summary>
        /// Builds the collection on the first read. Later reads return the same instance.
        /// </summary>
        public static MaterialEmissivitySettingCollection Settings
        {
            get
            {
                if (settings == null)
                {
                    InitializeSettings();
                }
                return (settings);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Indexes Settings by the enum value and returns its description, so Paint gives "Paint".
        /// </summary>
        public static String GetString(VMMaterialEmissivity settingEnumValue)
        {
            return (Settings[settingEnumValue].Description);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds one entry per enum member, using the member's name as its description. A member
        /// added to the enum needs an entry here too.
        /// </summary>
        private static void InitializeSettings()
        {
            settings = new MaterialEmissivitySettingCollection();
            MaterialEmissivitySetting setting;

            setting = new MaterialEmissivitySetting("Aluminum", VMMaterialEmissivity.Aluminum);
            settings.Add(setting);
            setting = new MaterialEmissivitySetting("Concrete", VMMaterialEmissivity.Concrete);
            settings.Add(setting);
            setting = new MaterialEmissivitySetting("Iron", VMMaterialEmissivity.Iron);
            settings.Add(setting);
            setting = new MaterialEmissivitySetting("Paint", VMMaterialEmissivity.Paint);
            settings.Add(setting);
            setting = new MaterialEmissivitySetting("Steel", VMMaterialEmissivity.Steel);
            settings.Add(setting);
            setting = new MaterialEmissivitySetting("Wood", VMMaterialEmissivity.Wood);
            settings.Add(setting);
        }

        #endregion

        #region Private Variables

#pragma warning disable 169
        private static MaterialEmissivitySettingCollection settings;
#pragma warning restore 169

        #endregion
    }
}
