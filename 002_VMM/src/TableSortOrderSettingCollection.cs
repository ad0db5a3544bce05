/*
 * Collection of table sort-order settings, indexable by TableSortOrder value.
 */
namespace VMM
{
    public class TableSortOrderSettingCollection : VibrationMeter.VMSettingCollection<TableSortOrder, TableSortOrderSetting>
    {
    }
}
