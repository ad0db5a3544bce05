/*
 * The records of a data or setup file in file order, with the queries VMDatabase uses to rebuild
 * its machine, location and reading tree from them.
 */
using System.Collections.Generic;
using System.Linq;

namespace VibrationMeter
{
    internal class DataFileRecordCollection : List<DataFileRecord>
    {
        /// <summary>
        /// The first record of each machine name, in file order.
        /// </summary>
        internal List<DataFileRecord> GetMachineList()
        {
            return this.GroupBy(r => r.LevelOneName).Select(g => g.First()).ToList();
        }

        /// <summary>
        /// One record per location of the machine, preferring its setup record, whose time stamp
        /// is the location's creation time. A location that has readings but no setup record gets
        /// its first reading. Locations with a setup record come first, in file order.
        /// </summary>
        internal List<DataFileRecord> GetSetupList(string machineName)
        {
            return this.Where(r => r.LevelOneName == machineName)
                       .OrderBy(r => !r.IsSetup)
                       .GroupBy(r => r.LevelTwoName)
                       .Select(g => g.First()).ToList();
        }

        /// <summary>
        /// The readings, not the setup records, of one location, in file order.
        /// </summary>
        internal List<DataFileRecord> GetMeasurementList(string machineName, string locationName)
        {
            return this.Where(r => r.LevelOneName == machineName && r.LevelTwoName == locationName && !r.IsSetup).ToList();
        }
    }
}
