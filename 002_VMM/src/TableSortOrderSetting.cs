/*
 * Lazily builds one shared collection holding the two table sort orders, Ascending and Descending,
 * each paired with its display text. Settings creates the collection on first access, and
 * GetString looks up a value's description through it.
 */
using VibrationMeter;

namespace VMM
{
    public class TableSortOrderSetting : VMSetting<TableSortOrder>
    {
        private static TableSortOrderSettingCollection settings = null;
     
        /// <summary>
        /// Internal constructor, so code outside this assembly cannot create new sort-order
        /// settings.
        /// </summary>
        internal TableSortOrderSetting(string settingDescription, TableSortOrder settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
         
        }

        public static TableSortOrderSettingCollection Settings
        {
            get
            {
                if (settings == null)
                {
                    InitializeSettings();
                }
                return settings;
            }
        }

        /// <summary>
        /// Returns the display text for a value: TableSortOrder.Descending gives "Descending".
        /// </summary>
        public static string GetString(TableSortOrder settingEnumValue)
        {
            return Settings[settingEnumValue].Description;
        }

        private static void InitializeSettings()
        {
            settings = new TableSortOrderSettingCollection();

            TableSortOrderSetting newSetting = new TableSortOrderSetting("Ascending", TableSortOrder.Ascending);
            settings.Add(newSetting);

            newSetting = new TableSortOrderSetting("Descending", TableSortOrder.Descending);
            settings.Add(newSetting);


        }
    }
}
