/*
 * Holds one vibration database in memory: the meter settings plus machines, their measurement
 * locations and the readings at each location. Static Create overloads build it from a data file
 * or a setup file by walking machine, location and measurement records, then clear every dirty
 * flag so a freshly loaded database counts as unchanged. SaveSetupFile and SaveDataFile write it
 * back and re-point FilePath, which also re-keys it in any parent collection. Opening a .EDB file
 * writes a DB.LCK file beside it, and the finalizer deletes it. The static import methods merge
 * readings from one database into another, matching machines and locations by description.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;

namespace VibrationMeter
{
    /// <summary>
    /// Changes to the machine collection are re-raised as this object's CollectionChanged, so
    /// listeners can subscribe to the database alone.
    /// </summary>
    [Serializable()]
    public class VMDatabase : INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every instance in the process. It only ever grows, so generated names never
        /// repeat within one run.
        /// </summary>
        private static int nextDatabaseNumber = 1;

        /// <summary>
        /// Post-increment: the first call returns "New(1)" and leaves the counter at 2, and the
        /// next call returns "New(2)".
        /// </summary>
        static string NextNewDatabaseName() { return string.Format("New({0})", nextDatabaseNumber++); }

        /// <summary>
        /// Both out values are empty unless a lock file exists. When one exists they hold its
        /// recorded user and machine, even if the result is false.
        /// </summary>
        public static bool IsLockedByAnotherUser(out string user, out string machine, string filePath)
        {
            user = string.Empty;
            machine = string.Empty;
            if (IsLocked(filePath))
            {
                GetLockFileParameters(out user, out machine, filePath);
                // The non-short-circuit '|' still reads as "either differs". A lock made by the
                // same user on the same machine returns false, so it does not block reopening.
                if (!user.Equals(Environment.UserName) | !machine.Equals(Environment.MachineName))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsLocked(string filePath)
        {
            return System.IO.File.Exists(GetLockFilePath(filePath));
        }

        /// <summary>
        /// The lock is named after the file's directory, not the file itself. Every database in one
        /// folder therefore shares a single DB.LCK.
        /// </summary>
        public static string GetLockFilePath(string filePath)
        {
            return Path.Combine(Path.GetDirectoryName(filePath), "DB.LCK");
        }

        public static void CreateLockFile(string filePath)
        {
            FileStream fileStream = File.Create(GetLockFilePath(filePath));
            // Writes two "KEY = value" lines. GetLockFileParameters reads them back by position,
            // so the user line must stay first.
            string lockText = string.Format("USER = {0}\r\nMACHINE = {1}", Environment.UserName, Environment.MachineName);
            Byte[] lockBytes = Encoding.ASCII.GetBytes(lockText);
            fileStream.Write(lockBytes, 0, lockBytes.Count());
            fileStream.Close();
        }

        public static void GetLockFileParameters(out string user, out string machine, string filePath)
        {
            StreamReader streamReader = File.OpenText(GetLockFilePath(filePath));
            string line = streamReader.ReadLine();
            // Takes the text after the first "=" and trims it, so "USER = op1" gives "op1". A line
            // with no "=" makes userParts[1] throw IndexOutOfRangeException.
            string[] userParts = line.Split(new string[] { "=" }, StringSplitOptions.None);
            user = userParts[1].Trim();

            line = streamReader.ReadLine();
            string[] machineParts = line.Split(new string[] { "=" }, StringSplitOptions.None);
            machine = machineParts[1].Trim();

            streamReader.Close();
        }

        public static void DestroyLockFile(string filePath)
        {
            File.Delete(GetLockFilePath(filePath));
        }

        /// <summary>
        /// Runs at garbage collection, not at a known time. The lock file stays on disk until this
        /// object is collected. A new database has an empty filePath, so its extension is empty and
        /// nothing is deleted.
        /// </summary>
        ~VMDatabase()
        {
            string extension = Path.GetExtension(filePath).ToUpper();
            if (extension.Contains(".EDB")) { DestroyLockFile(filePath); }
        }

        /// <summary>
        /// Picks the reader by the upper-cased extension. .TXT, .EDB and .ESU load as data files,
        /// and .CSV loads as a setup file. Any other extension returns null, so callers must check
        /// the result.
        /// </summary>
        public static VMDatabase Create(string filePath) 
        {   
            VMDatabase db = null;
            string extension = Path.GetExtension(filePath).ToUpper();
            if (extension.Contains(".TXT") | extension.Contains(".EDB") | extension.Contains(".ESU"))
            {
                DataFile dataFile = DataFile.CreateDataFile(filePath);
                db = VMDatabase.Create(dataFile);
                // The lock is written only after a successful load. A parse failure throws before
                // any lock file exists.
                if (extension.Contains(".EDB")) { CreateLockFile(filePath); }
            }
            else if (extension.Contains(".CSV"))
            {
                SetupFile sf = SetupFile.Create(filePath);
                db = VMDatabase.Create(sf);
            }
            return db;
        }

        internal static VMDatabase Create(DataFile df)
        {   
            return VMDatabase.Create(df.FileName, df.Header, df.Records);
        }

        public static VMDatabase Create(SetupFile suf)
        {
            return VMDatabase.Create(suf.FileName, suf.Header, suf.Records);
        }
        
        /// <summary>
        /// Rebuilds the tree from flat records. The record collection supplies the distinct
        /// machines, then the locations for each machine name, then the readings for each machine
        /// and location pair.
        /// </summary>
        private static VMDatabase Create(string vmDataFileName, DataFileHeader dfHeader, DataFileRecordCollection dfRecords)
        {
            VMDatabase db = new VMDatabase(dfHeader.DateFormat, dfHeader.TimeFormat, dfHeader.BackLightTimeout,
                         dfHeader.Language, dfHeader.OverallUnits, dfHeader.TemperatureUnits,
                         dfHeader.BatteryType, dfHeader.MaterialEmissivity, dfHeader.DeviceSerialNumber, vmDataFileName);
            List<DataFileRecord> dfMachines = dfRecords.GetMachineList();
            foreach (DataFileRecord dfMachine in dfMachines)
            {
                // A machine record with a blank or whitespace name is skipped. Its locations and
                // readings are skipped with it.
                if (!string.IsNullOrWhiteSpace(dfMachine.LevelOneName))
                {
                    VMMachine machine = new VMMachine(dfMachine.LevelOneName, dfMachine.CategoryID, dfMachine.RPM);
                    db.Machines.Add(machine);

                    List<DataFileRecord> dfSetups = dfRecords.GetSetupList(dfMachine.LevelOneName);
                    foreach (DataFileRecord dfSetup in dfSetups)
                    {
                        VMLocation location = new VMLocation(dfSetup.LevelTwoName, dfSetup.TimeStamp);
                        machine.AddLocation(location);

                        List<DataFileRecord> dfMeasurements = dfRecords.GetMeasurementList(dfMachine.LevelOneName, dfSetup.LevelTwoName);
                        foreach (DataFileRecord dfMeasurement in dfMeasurements)
                        {
                            VMMeasurement measurement = new VMMeasurement(
                                dfMeasurement.AccelerationPeak,
                                dfMeasurement.AccelerationRMS,
                                dfMeasurement.VelocityRMS,
                                dfMeasurement.DisplacementRMS,
                                dfMeasurement.CrestFactorPlus,
                                dfMeasurement.HFAccelerationPeak,
                                dfMeasurement.HFAccelerationRMS,
                                dfMeasurement.Temperature,
                                dfMeasurement.SensorSensitivity, 
                                dfMeasurement.TimeStamp
                            );
                            // Each loaded item is marked clean right after it is built. This way,
                            // data that matches the file does not show as an unsaved change.
                            measurement.IsDirty = false;
                            location.AddMeasurement(measurement);
                        }
                        location.IsDirty = false;
                    }
                    // Severity is computed only after all of the machine's readings are attached,
                    // so it reflects the full loaded history.
                    machine.CalculateSeverity();
                    machine.IsDirty = false;
                }
            }
            // The IsDirty setter also clears the machine collection's flag. This is the last step,
            // so anything the adds above marked dirty is reset.
            db.IsDirty = false;
            return db;
        }

        public static VMDatabase Create()
        {
            return new VMDatabase();
        }

        /// <summary>
        /// Starts true, so a database made by either constructor reports unsaved changes until it
        /// is loaded or saved.
        /// </summary>
        private bool isDirty = true;
        private String filePath = string.Empty;
        private String name = string.Empty;
        
        /// <summary>
        /// A blank database has no file path, so IsNew is true and GetKey returns the generated
        /// "New(n)" name.
        /// </summary>
        private VMDatabase()
        {
            name = NextNewDatabaseName();
            header = DataFileHeader.CreateDefaultHeader();
            machines = new VMMachineCollection();
            machines.MachineCollectionChanged += machines_CollectionChanged;
        }

        /// <summary>
        /// The name is the file name part of the path. The final four header arguments are always
        /// passed as zero here.
        /// </summary>
        private VMDatabase(VMDateFormat dateID, VMTimeFormat timeID, long backlightTimeout, 
                        VMLanguageType languageID, VMOverallUnit overallUnitsID, VMTemperatureUnit temperatureUnitsID, 
                        VMBatteryType batteryTypeID, VMMaterialEmissivity materialEmissivityID, 
                        string deviceSerialNumber, string fullFilePath)
        {
            filePath = fullFilePath;
            name = Path.GetFileName(filePath);

            header = new DataFileHeader(dateID, timeID, backlightTimeout, 
                                        languageID, overallUnitsID, temperatureUnitsID, 
                                        batteryTypeID, materialEmissivityID, 
                                        deviceSerialNumber, 0, 0, 0, 0);
            machines = new VMMachineCollection();
            machines.MachineCollectionChanged += machines_CollectionChanged;
        }

        /// <summary>
        /// Copies the meter settings and the machine and location structure into a new database.
        /// Readings are left out. Each location keeps its creation timestamp. The copy is not
        /// written to disk, and it reports itself dirty because isDirty starts true.
        /// </summary>
        public VMDatabase AsSetup(string fileName)
        {
            VMDatabase dbSetup = new VMDatabase(header.DateFormat, header.TimeFormat, header.BackLightTimeout, 
                                        header.Language, header.OverallUnits, header.TemperatureUnits, 
                                        header.BatteryType, header.MaterialEmissivity, 
                                        header.DeviceSerialNumber, fileName);
            foreach (VMMachine machine in machines)
            {
                VMMachine setupMachine = new VMMachine(machine.Description, machine.CategoryID, machine.RPM);
                foreach (VMLocation sourceLocation in machine.Locations)
                {
                    VMLocation location = new VMLocation(sourceLocation.Description, sourceLocation.CreationTimeStamp);
                    setupMachine.Locations.Add(location);
                }
                dbSetup.Machines.Add(setupMachine);
            }
            return dbSetup;
        }

        public VMMachineCollection Machines
        {
            get { return machines; }
        }

        /// <summary>
        /// Keeps a machine only if both its category and its composite severity are in the given
        /// lists. An empty list for either filter therefore returns no machines. Sort values not
        /// handled below keep the collection's order.
        /// </summary>
        public List<VMMachine> GetFilteredMachines(List<VMMachineCategory> filterMachineCategories, List<SeverityLevel> filterSeverityLevels, VMSortMachines sortBy)
        {
            List<VMMachine> filteredMachines = new List<VMMachine>();
            foreach (VMMachine machine in machines)
            {
                if (filterMachineCategories.Contains(machine.CategoryID) && filterSeverityLevels.Contains(machine.GetCompositeSeverityLevel()))
                {
                    filteredMachines.Add(machine);
                }
            }

            switch (sortBy)
            {
                case VMSortMachines.ByDescription:
                    filteredMachines.Sort((A, B) => A != null || B != null ? A.Description.CompareTo(B.Description) : 0);
                    break;
                case VMSortMachines.ByMachineCategory:
                    filteredMachines.Sort((A, B) => A != null || B != null ? A.CategoryID.CompareTo(B.CategoryID) : 0);
                    break;
                case VMSortMachines.BySeverity:
                    filteredMachines.Sort((A, B) => A != null || B != null ? A.GetCompositeSeverityLevel().CompareTo(B.GetCompositeSeverityLevel()) : 0);
                    // Sorting ascending and then reversing puts the highest severity level first.
                    // List.Sort is not stable, so the order among machines with equal severity is
                    // not defined.
                    filteredMachines.Reverse();
                    break;
            }

            return filteredMachines;
        }

        /// <summary>
        /// FilePath is set only by the loading constructor and the save methods, so true means the
        /// database has never been loaded or saved.
        /// </summary>
        public bool IsNew()
        {
            return filePath == string.Empty;
        }

        /// <summary>
        /// Reads as dirty when either this object's flag or the machine collection's flag is set.
        /// The setter writes the same value to both, so clearing it here clears the whole tree as
        /// far as the collection propagates it.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return isDirty || machines.IsDirty;
            }
            internal set
            {
                isDirty = value;
                machines.IsDirty = value;
            }
        }

        public string FilePath
        {
            get { return filePath; }
            internal set
            {
                // The parent collection is told before filePath changes. At that moment GetKey
                // still returns the old key, which lets the collection find the old entry and
                // store it under the new path.
                if (ParentCollection != null) { ParentCollection.ChangeKey(this, value); }
                filePath = value;
            }
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Unsaved databases are keyed by their generated name and saved ones by full path. The
        /// first save therefore changes the key from "New(n)" to the path.
        /// </summary>
        internal string GetKey()
        {
            if (IsNew()) { return this.name; }
            return filePath;
        }

        internal VMDatabaseCollection ParentCollection;

        internal DataFileHeader Header
        {
            get { return header; }
        }
        /// <summary>
        /// Each setting setter marks the database dirty and then writes through to the shared
        /// header object. SaveDataFile and SaveSetupFile later read settings from that header.
        /// </summary>
        public VMDateFormat DateFormat 
        {
            get { return header.DateFormat; }
            set
            {
                this.IsDirty = true;
                header.DateFormat = value; 
            }
        }
        public VMTimeFormat TimeFormat 
        {
            get { return header.TimeFormat; }
            set
            {
                this.IsDirty = true;
                header.TimeFormat = value; 
            }
        }
        public long BackLightTimeout 
        {
            get { return header.BackLightTimeout; }
            set
            {
                this.IsDirty = true;
                header.BackLightTimeout = value; 
            }
        }
        public VMLanguageType Language
        {
            get { return header.Language; }
            set
            {
                this.IsDirty = true;
                header.Language = value; 
            }
        }
        public VMOverallUnit OverallUnits
        {
            get { return header.OverallUnits; }
            set
            {
                this.IsDirty = true;
                header.OverallUnits = value; 
            }
        }
        public VMTemperatureUnit TemperatureUnits
        {
            get { return header.TemperatureUnits; }
            set
            {
                this.IsDirty = true;
                header.TemperatureUnits = value; 
            }
        }
        public VMBatteryType BatteryType
        {
            get { return header.BatteryType; }
            set
            {
                this.IsDirty = true;
                header.BatteryType = value; 
            }
        }
        public VMMaterialEmissivity MaterialEmissivity
        {
            get { return header.MaterialEmissivity; }
            set
            {
                this.IsDirty = true;
                header.MaterialEmissivity = value; 
            }
        }
        public string DeviceSerialNumber
        {
            get { return header.DeviceSerialNumber; }
            set
            {
                this.IsDirty = true;
                header.DeviceSerialNumber = value; 
            }
        }

        /// <summary>
        /// Writes an ASCII text file with "\n" line endings. Lines starting with "*" form a comment
        /// block, lines starting with "$$" are column headings, and lines starting with "$" hold
        /// data.
        /// </summary>
        public void SaveSetupFile(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);

            try
            {
                // Write the file header
                string message = string.Format("*MeterSerialNumber:{0}\n", DeviceSerialNumber);
                // Encoding.ASCII replaces any character outside 7-bit ASCII with '?', and that
                // applies to machine and location descriptions too.
                Byte[] bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("*************************************************\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("* File Name:{0}\n", Path.GetFileName(fileName));
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("* Purpose: Create new database.\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("* Author: Bluefield Instruments\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("* Date: {0}\n", DateTime.Now.ToShortDateString());
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("*\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("*@Modification History\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("* Purpose:\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("*\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("* Author: Bluefield Instruments\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("* Date:\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("*\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("*\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("*\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("*\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("*************************************************\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                message = string.Format("$$Primary Machine Name,Secondary Machine Name,Machine Category,RPM selection\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);

                // Write the database MACHINE Tags
                foreach (VMMachine machine in machines)
                {
                    // Write the database SETUP Tags
                    foreach (VMLocation location in machine.Locations)
                    {
                        // One line is written per location, repeating the machine name, category
                        // and RPM on each. A machine with no locations writes no line, so it is
                        // absent from the setup file. Category and RPM are written as their
                        // numeric byte values.
                        string tag = "${0},{1},{2},{3}\n";
                        message = string.Format(tag,
                                    machine.Description,
                                    location.Description,
                                    ((byte)machine.CategoryID).ToString(),
                                    ((byte)machine.RPM).ToString()
                        );
                        bytes = Encoding.ASCII.GetBytes(message);
                        fs.Write(bytes, 0, bytes.Length);
                    }
                }

                message = string.Format("$$Units Selection,Units Acceleration,Units Velocity,Units Displacement,Units Temperature\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
                // The units line joins the system-units string with the temperature unit's numeric
                // value, separated by a comma.
                message = OverallUnitSetting.GetSystemUnitsConfiguationString(header.OverallUnits);
                message = string.Format("${0},{1}\n", message, ((byte)header.TemperatureUnits).ToString());
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);

                message = string.Format("$$Time Format,Date Format,Backlight Timeout,Language,Battery Selection,Material Emissivity\n");
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);

                // Write the device configuration
                message = header.GetDeviceConfigurationString();
                bytes = Encoding.ASCII.GetBytes(message);
                fs.Write(bytes, 0, bytes.Length);
            }
            finally
            {
                // The finally block always closes the handle. Only after a successful write are the
                // new path and name adopted and the dirty flag cleared.
                fs.Close();
            }
            this.FilePath = fileName;
            this.name = Path.GetFileName(filePath);
            this.IsDirty = false;
        }

        /// <summary>
        /// Flattens the tree into records, one per location and one per reading, and saves them
        /// through DataFile. Dirty flags are cleared as each item is converted, so they are already
        /// false before the file is written.
        /// </summary>
        public void SaveDataFile(string fileName, bool saveMeasurements)
        {
            // Convert the database to a data set
            DataFileRecordCollection dataRecords = new DataFileRecordCollection();
            foreach (VMMachine machine in machines)
            {
                // Write the record for the machine description
                foreach (VMLocation setup in machine.Locations)
                {
                    // Every location gets a record with zero readings and the location's creation
                    // timestamp. This keeps a location with no readings in the file. A machine
                    // with no locations produces no record at all.
                    DataFileRecord machineRecord = new DataFileRecord(machine.Description, setup.Description, machine.CategoryID, machine.RPM, 0, 0, 0, 0, 0, 0, 0, 0, 0, setup.CreationTimeStamp);
                    dataRecords.Add(machineRecord);

                    // With saveMeasurements false, only the structure is written, and reading
                    // objects keep their own dirty flags.
                    if (saveMeasurements)
                    {
                        foreach (VMMeasurement measurement in setup.Measurements)
                        {
                            if (measurement != null)
                            {
                                DataFileRecord record = new DataFileRecord(
                                                    machine.Description,
                                                    setup.Description,
                                                    machine.CategoryID, machine.RPM,
                                                    measurement.AccelerationPeak,
                                                    measurement.AccelerationRMS,
                                                    measurement.VelocityRMS,
                                                    measurement.DisplacementRMS,
                                                    measurement.CrestFactorPlus,
                                                    measurement.HFAccelerationPeak,
                                                    measurement.HFAccelerationRMS,
                                                    measurement.Temperature,
                                                    measurement.SensorSensitivity,
                                                    measurement.TimeStamp);
                                dataRecords.Add(record);
                                measurement.IsDirty = false;
                            }
                        }
                    }
                    setup.IsDirty = false;
                }
                machine.IsDirty = false;
            }

            {
                // Create a new data file using the database collection
                DataFile dataFile = DataFile.CreateDataFile(this.header, dataRecords);
                // The file is written before the path, name and key change. If Save throws, the
                // database keeps its old identity.
                dataFile.Save(fileName, true);
                this.FilePath = fileName;
                this.name = Path.GetFileName(filePath);
                this.IsDirty = false;
            }

        }

        /// <summary>
        /// Forwards the machine collection's change event with the same arguments, with this
        /// database as the sender.
        /// </summary>
        private void machines_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnCollectionChanged(e);
        }

        protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
                CollectionChanged(this, e);
        }

        /// <summary>
        /// The field-targeted NonSerialized keeps subscribers out of serialization of this
        /// [Serializable] object.
        /// </summary>
        [field: NonSerialized()]
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string info)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }

        public void Dump()
        {
            Console.WriteLine("Database Dump");
            foreach (VMMachine machine in machines)
            {
                machine.Dump();
            }
        }

        /// <summary>
        /// Loads both files and merges the source into the target. It then saves the target over
        /// its own path with readings, so the target file is changed in place. Loading a .EDB
        /// source or target writes a lock file in that file's folder.
        /// </summary>
        public static int ImportMeasurements(string sourceFile, string targetFile, bool importOnRouteData, bool importOffRouteData, bool addOffRouteAssets, bool addMostRecentDataOnly)
        {
            VMDatabase dbSource = VMDatabase.Create(sourceFile);
            VMDatabase dbTarget = VMDatabase.Create(targetFile);
            int measurementsImported = VMDatabase.ImportMeasurementData(dbSource, dbTarget, importOnRouteData, importOffRouteData, addOffRouteAssets, addMostRecentDataOnly);
            dbTarget.SaveDataFile(dbTarget.FilePath, true);
            return measurementsImported;
        }


        /// <summary>
        /// Returns the total number of readings added across all machines. Machines are matched by
        /// Description only.
        /// </summary>
        public static int ImportMeasurementData(VMDatabase dbSource, VMDatabase dbTarget, bool importOnRouteData, bool importOffRouteData, bool addOffRouteAssets, bool addMostRecentDataOnly)
        {
            // import data on equal paths
            int measurementsImported = 0;
            foreach (VMMachine srcMachine in dbSource.Machines)
            {
                // A machine already in the target is updated only when importOnRouteData is set. A
                // missing machine is handled in the else branch.
                if (dbTarget.Machines.Contains(srcMachine.Description))
                {
                    if (importOnRouteData)
                    {
                        VMMachine tarMachine = dbTarget.Machines[srcMachine.Description];
                        measurementsImported = measurementsImported + VMDatabase.ImportMeasurementData(srcMachine, tarMachine, addMostRecentDataOnly);
                        tarMachine.CalculateSeverity();
                    }
                }
                else 
                {
                    // A missing machine is added only when addOffRouteAssets is set. Its readings,
                    // and any locations, are copied only if importOffRouteData is also set.
                    // Otherwise the new machine is added with no locations. importOffRouteData
                    // alone does nothing.
                    if (addOffRouteAssets)
                    {
                        VMMachine tarMachine = new VMMachine(srcMachine.Description, srcMachine.CategoryID, srcMachine.RPM);
                        dbTarget.Machines.Add(tarMachine);
                        if (importOffRouteData)
                        {
                            measurementsImported = measurementsImported + VMDatabase.ImportMeasurementData(srcMachine, tarMachine, addMostRecentDataOnly);
                        }
                        tarMachine.CalculateSeverity();
                    }
                }
            }
            return measurementsImported;
        }

        /// <summary>
        /// Locations are matched by Description. A source location missing from the target is
        /// created with the source's creation timestamp before its readings are merged, so every
        /// source location ends up in the target.
        /// </summary>
        internal static int ImportMeasurementData(VMMachine srcMachine, VMMachine tarMachine, bool addMostRecentDataOnly)
        {
            int measurementsImported = 0;
            VMLocation tarLocation = null;
            foreach (VMLocation srcLocation in srcMachine.Locations)
            {
                if (tarMachine.Locations.Contains(srcLocation.Description))
                {
                    tarLocation = tarMachine.Locations[srcLocation.Description];
                }
                else
                {
                    tarLocation = new VMLocation(srcLocation.Description, srcLocation.CreationTimeStamp);
                    tarMachine.Locations.Add(tarLocation);
                }
                measurementsImported = measurementsImported + ImportMeasurementData(srcLocation, tarLocation, addMostRecentDataOnly);
            }
            return measurementsImported;
        }

        /// <summary>
        /// A target reading whose TimeStamp equals a source reading's blocks that source reading.
        /// For example, if the target holds readings at t1 and t2 and the source holds t2 and t3,
        /// only t3 is added and the method returns 1.
        /// </summary>
        internal static int ImportMeasurementData(VMLocation srcLocation, VMLocation tarLocation, bool recentDataOnly)
        {
            int measurementsImported = 0;
            List<VMMeasurement> measurements = new List<VMMeasurement>();
            VMMeasurement measurement;

            // In recent-only mode at most one reading is considered. A location with no readings
            // contributes nothing.
            if (recentDataOnly)
            {
                measurement = srcLocation.GetMostRecentMeasurement();
                if (measurement != null) { measurements.Add(measurement); }
            }
            else
            { 
                measurements = srcLocation.GetOrderedMeasurements(); 
            }

            foreach (VMMeasurement srcMeasurement in measurements)
            {
                // The whole target list is scanned for each source reading, so the cost grows with
                // source count times target count.
                int dupItems = tarLocation.Measurements.Where(m => m.TimeStamp == srcMeasurement.TimeStamp).Count();
                if (dupItems == 0)
                {
                    tarLocation.AddMeasurement(srcMeasurement);
                    measurementsImported++;
                }
            }
            return measurementsImported;
        }

        private VMMachineCollection machines;
        private DataFileHeader header;

        /// <summary>
        /// Returns each category used by at least one machine once, in ascending order. For
        /// example, categories 3, 1, 3, 2 become 1, 2, 3.
        /// </summary>
        public List<VMMachineCategory> ListUniqueMachineCategories()
        {
            IEnumerable<VMMachineCategory> uniqueCategories = 
                                    from m in machines orderby m.CategoryID
                                    select m.CategoryID;

            // Distinct keeps the first time each value appears, so the sort applied before it
            // survives into the result.
            return uniqueCategories.Distinct().ToList();
        }
    }
}
