/*
 * The base of every *Setting class: pairs one enum value (ID) with the text shown for it
 * (Description). VMSettingCollection keeps such settings keyed by their ID, so a list can be
 * indexed both by enum value and by position, and serves as a WinForms DataSource.
 */
using System;
using System.Collections.ObjectModel;

namespace VibrationMeter
{
    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class VMSetting<T>
    {
        private string description;
        private T id;

        protected VMSetting(string settingDescription, T settingEnumValue)
        {
            description = settingDescription;
            id = settingEnumValue;
        }

        /// <summary>
        /// A property, so it can serve as a list control's DisplayMember.
        /// </summary>
        public string Description
        {
            get { return description; }
        }

        public T ID
        {
            get { return id; }
        }

        /// <summary>
        /// Knows no list of descriptions, so it gives the enum name. Each derived class hides it
        /// with a lookup in its own Settings.
        /// </summary>
        public static string GetString(T settingEnumValue)
        {
            return settingEnumValue.ToString();
        }

        public override string ToString()
        {
            return description;
        }
    }

    /// <summary>
    /// Settings keyed by their enum value. this[TEnum] finds a setting by value and this[int] by
    /// position, in the order the settings were added.
    /// </summary>
    public class VMSettingCollection<TEnum, TSetting> : KeyedCollection<TEnum, TSetting>
        where TSetting : VMSetting<TEnum>
    {
        protected override TEnum GetKeyForItem(TSetting item)
        {
            return item.ID;
        }
    }
}
