/*
 * Builds the handheld meter's map image in memory and writes it out, along with a zero-filled
 * delete map and a main data file with blank readings. The constructor and SaveMainDatabaseFile
 * both walk categories in the order ListUniqueMachineCategories returns them, and each category's
 * machines sorted by description. Because of that shared order, the running record number stored
 * in each map record matches the position of that machine-location pair among the data file
 * records. The constructor fills a fixed 122880-byte buffer and Save only writes it, so a map is
 * complete as soon as it is constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace VibrationMeter
{
    public class DatabaseMapFile
    {
        /// <summary>
        /// Whole map image. Bytes past the last record stay zero and the final four bytes hold the
        /// count of record bytes used.
        /// </summary>
        private byte[] fileBytes;
        public DatabaseMapFile(VMDatabase database)
        {
            // Write offset in fileBytes for the next record.
            int nextLocation = 0;
            // Running total of record bytes counted so far. After each category is added, it
            // equals the offset where the next category record starts.
            int fileSize = 0;
            fileBytes = new byte[122880];
            // Advances once per machine-location pair across all categories. Being a short, it
            // wraps to negative after 32767.
            short mainDataBaseRecordNumber = 0;
            List<VMMachineCategory> machineCategories = database.ListUniqueMachineCategories();
            for (int machineCategoriesSequence=0; machineCategoriesSequence<machineCategories.Count; machineCategoriesSequence++)
            {
                VMMachineCategory category = machineCategories[machineCategoriesSequence];
                List<VMMachineCategory> categoryList = new List<VMMachineCategory>();
                categoryList.Add(category);
                List<SeverityLevel> severityList = new List<SeverityLevel>();
                // All five level values 0 to 4 are passed along with the single category, so no
                // severity level is left out of the filter.
                for (int levelSequence = 0; levelSequence < 5; levelSequence++)
                {
                    SeverityLevel level = (SeverityLevel)levelSequence;
                    severityList.Add(level);
                }
                List<VMMachine> machineList = database.GetFilteredMachines(categoryList, severityList, VMSortMachines.ByDescription);
                // A category with no machines writes nothing and adds nothing to fileSize.
                if (machineList.Count > 0)
                {
                    // A block is one 51-byte category record plus a 39-byte record for every other
                    // machine and location. For machines with 3 and 2 locations this gives 51 +
                    // 2*39 = 129, then 39 + 1*39 = 78, for 207 bytes. This total must match what
                    // the AsBinary calls write, because it becomes the next block's offset.
                    int recordsLength = (51 + (machineList[0].Locations.Count - 1) * 39);
                    for (int machineListSequence = 1; machineListSequence < machineList.Count; machineListSequence++)
                    {
                        recordsLength = recordsLength + 39 + (machineList[machineListSequence].Locations.Count - 1) * 39;
                    }
                    fileSize = fileSize + recordsLength;
                    MachineCategoryRecord machineCategoryRecord;
                    // The last category in the list stores 0 as its byte count. Every other
                    // category stores fileSize, the offset where the next category record begins.
                    if (machineCategoriesSequence == (machineCategories.Count - 1))
                    {
                        // The category record also carries the first machine and its first
                        // location. Every machine therefore needs at least one location, or
                        // Locations[0] throws.
                        machineCategoryRecord = new MachineCategoryRecord(category, (short)machineList.Count, 0, machineList[0].Description, machineList[0].Locations[0].Description, mainDataBaseRecordNumber++);

                    }
                    else
                    {
                        machineCategoryRecord = new MachineCategoryRecord(category, (short)machineList.Count, fileSize, machineList[0].Description, machineList[0].Locations[0].Description, mainDataBaseRecordNumber++);

                    }
                    byte[] arrayBytes = machineCategoryRecord.AsBinary();
                    arrayBytes.CopyTo(fileBytes, nextLocation);
                    nextLocation = nextLocation + arrayBytes.Length;
                    // The first machine's remaining locations follow. The loop starts at index 1
                    // because location 0 is already in the category record.
                    for (int locationListSequence = 1; locationListSequence < machineList[0].Locations.Count; locationListSequence ++)
                    {
                        AdditionalLocationRecord locationRecord = new AdditionalLocationRecord(machineList[0].Locations[locationListSequence].Description, mainDataBaseRecordNumber++);

                        arrayBytes = locationRecord.AsBinary();
                        arrayBytes.CopyTo(fileBytes, nextLocation);
                        nextLocation = nextLocation + arrayBytes.Length;
                    }
                    // Every later machine gets a machine record holding its first location,
                    // followed by location records for the rest.
                    for (int machineListSequence = 1; machineListSequence < machineList.Count; machineListSequence ++)
                    {
                        VMMachine machine = machineList[machineListSequence];
                        AdditionalMachineRecord machineRecord = new AdditionalMachineRecord(machine.Description, machine.Locations[0].Description, mainDataBaseRecordNumber++);

                        arrayBytes = machineRecord.AsBinary();
                        arrayBytes.CopyTo(fileBytes, nextLocation);
                        nextLocation = nextLocation + arrayBytes.Length;
                        for (int additionalLocationSequence = 1; additionalLocationSequence < machine.Locations.Count; additionalLocationSequence ++)
                        {
                            AdditionalLocationRecord additionalLocationRecord = new AdditionalLocationRecord(machine.Locations[additionalLocationSequence].Description, mainDataBaseRecordNumber++);

                            arrayBytes = additionalLocationRecord.AsBinary();
                            arrayBytes.CopyTo(fileBytes, nextLocation);
                            nextLocation = nextLocation + arrayBytes.Length;
                        }
                    }
                }
            }
            // Stores the total record bytes written in the last four bytes, in BitConverter's byte
            // order. Records must end before offset 122876 or they would overlap this count;
            // writing past 122880 makes CopyTo throw.
            BitConverter.GetBytes(nextLocation).CopyTo(fileBytes, 122876);
        }
        public void Save(string fileName, bool allowOverwrite)
        {
            // An existing file is rejected unless overwrite is allowed. FileMode.Create then
            // truncates any file it replaces.
            if (File.Exists(fileName) && !allowOverwrite)
            {
                string message = string.Format("Unable to overwrite file: {0}", fileName);
                throw new InvalidOperationException(message);
            }
            var MapFile = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            try
            {
                // Writes the whole fixed-size buffer, zero padding included.
                MapFile.Write(fileBytes, 0, fileBytes.Length); 
            }
            finally
            {
                MapFile.Close();
            }
        }

        public static void SaveDeleteMapFile(string fileName, bool allowOverwrite)
        {
            if (File.Exists(fileName) && !allowOverwrite)
            {
                string message = string.Format("Unable to overwrite file: {0}", fileName);
                throw new InvalidOperationException(message);
            }
            // The delete map is always 9002 zero bytes, whatever the database holds.
            byte[] array = new byte[9002];
            var MapFile = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            try
            {
                MapFile.Write(array, 0, array.Length); 
            }
            finally
            {
                MapFile.Close();
            }
        }

        public static void SaveMainDatabaseFile(string fileName, VMDatabase database, bool invertRPM)
        {
            DataFileRecordCollection records = new DataFileRecordCollection();

            List<VMMachineCategory> machineCategories = database.ListUniqueMachineCategories();
            for (int machineCategoriesSequence=0; machineCategoriesSequence<machineCategories.Count; machineCategoriesSequence++)
            {
                VMMachineCategory machinecategory = machineCategories[machineCategoriesSequence];
                List<VMMachineCategory> categoryList = new List<VMMachineCategory>();
                categoryList.Add(machinecategory);
                List<SeverityLevel> severityList = new List<SeverityLevel>();
                for (int levelSequence = 0; levelSequence < 5; levelSequence++)
                {
                    SeverityLevel level = (SeverityLevel)levelSequence;
                    severityList.Add(level);
                }
                List<VMMachine> machineList = database.GetFilteredMachines(categoryList, severityList, VMSortMachines.ByDescription);
                if (machineList.Count > 0)
                {
                    for (int machineListindex = 0; machineListindex < machineList.Count; machineListindex ++)
                    {
                        for (int locationListindex = 0; locationListindex < machineList[machineListindex].Locations.Count; locationListindex ++)
                        {
                            // RPM range is a machine property, so every location of a machine gets
                            // the same value.
                            VMRpmRange range = machineList[machineListindex].RPM;
                            if (invertRPM)
                            {
                                // With invertRPM set, LessThan600rpm becomes GreaterThan600rpm and
                                // any other value becomes LessThan600rpm.
                                range = (range == VMRpmRange.LessThan600rpm) ? VMRpmRange.GreaterThan600rpm : VMRpmRange.LessThan600rpm; 
                            }
                            // The nine zero values leave the readings blank. The description,
                            // category, range and the location's creation time stamp are copied
                            // from the database.
                            DataFileRecord record = new DataFileRecord(machineList[machineListindex].Description, machineList[machineListindex].Locations[locationListindex].Description, machineList[machineListindex].CategoryID, range, 0.0F, 0.0F, 0.0F, 0.0F, 0.0F, 0.0F, 0.0F, 0.0F, 0.0F, machineList[machineListindex].Locations[locationListindex].CreationTimeStamp);
                            records.Add(record);
                        }
                    }
                }
            }
            DataFile newDataFile = DataFile.CreateDataFile(database.Header, records);
            // The data file is always saved with overwrite allowed, unlike the two map files.
            newDataFile.Save(fileName, true);
        }
    }
}
