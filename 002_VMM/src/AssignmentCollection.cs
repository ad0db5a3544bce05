/*
 * Assignments keyed by device serial number; KeyedCollection rejects a duplicate serial.
 */
using System.Collections.ObjectModel;

namespace VMM
{
    class AssignmentCollection : KeyedCollection<string, Assignment>
    {
        protected override string GetKeyForItem(Assignment item)
        {
            return item.SerialNumber;
        }
    }
}
