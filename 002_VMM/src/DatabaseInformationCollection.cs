/*
 * The databases found under a root folder, or picked in a dialog, in list order.
 */
namespace VMM
{
    public class DatabaseInformationCollection : System.Collections.ObjectModel.Collection<DatabaseInformation>
    {
    }
}
