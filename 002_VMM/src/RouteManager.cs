/*
 * Creates, edits, copies and deletes route files, which are .ESU files in a database's Routes
 * folder. It also writes a chosen route onto a mounted meter drive and records, per serial number,
 * which database and route each meter last received. Route files are built from the measurement
 * database opened with VMDatabase.Create, and the upload picks one of two output formats by
 * probing the drive. Every upload updates the shared static assignment collection and then writes
 * it to Assignments.xml under AssignmentRootFolder. That folder must be set before assignments are
 * saved, and setting it reloads the collection from disk.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.Serialization;
using VibrationMeter;

namespace VMM
{
    internal class RouteManager
    {
        internal delegate void UploadProgressPromptDelegate(string prompt);
        internal delegate void UploadProgressValueDelegate(int value);

        /// <summary>
        /// File name joined to AssignmentRootFolder by the parameterless SaveAssignments and
        /// LoadAssignments; for a root of C:\VMM the file is C:\VMM\Assignments.xml.
        /// </summary>
        internal static string DefaultAssignmentsFileName = "Assignments.xml";

        private static string _assignmentRootFolder;
        /// <summary>
        /// Optional progress sink for the three-file upload, called with 0, 35, 70 and 100 as each
        /// stage finishes; every call is guarded, so leaving it null just skips reporting.
        /// </summary>
        internal static UploadProgressValueDelegate UploadProgressValueCallback;
        /// <summary>
        /// Holds one entry per device serial number and is shared by every static method here;
        /// LoadAssignments replaces the whole instance rather than merging into it.
        /// </summary>
        private static AssignmentCollection _assignments = new AssignmentCollection();

        public static string AssignmentRootFolder
        {
            get { return _assignmentRootFolder; }
            // The check throws before anything is assigned, so a missing folder leaves the
            // previous root and collection untouched. After a valid root is set, LoadAssignments
            // replaces the collection only if Assignments.xml exists there; otherwise the entries
            // already in memory stay.
            set
            {
                if (!Directory.Exists(value))
                    throw new ArgumentException(string.Format("Specifed folder: {0} does not exist.", value));
                _assignmentRootFolder = value;
                LoadAssignments();
            }
        }

        /// <summary>
        /// Returns the chosen route name, or an empty string when either the builder or the naming
        /// dialog is cancelled, in which case nothing is written.
        /// </summary>
        internal static string ShowRouteBuilder(Form owner, DatabaseInformation dbInfo)
        {
            string routeName = string.Empty;
            VMDatabase database = VMDatabase.Create(dbInfo.FilePath);
            // The empty route takes the source database's device settings, so a meter loaded with
            // it keeps the same formats, units, battery type, emissivity and serial number as the
            // database.
            VMDatabase newRoute = VMDatabase.Create();
            newRoute.TimeFormat = database.TimeFormat;
            newRoute.DateFormat = database.DateFormat;
            newRoute.BackLightTimeout = database.BackLightTimeout;
            newRoute.Language = database.Language;
            newRoute.OverallUnits = database.OverallUnits;
            newRoute.TemperatureUnits = database.TemperatureUnits;
            newRoute.BatteryType = database.BatteryType;
            newRoute.MaterialEmissivity = database.MaterialEmissivity;
            newRoute.DeviceSerialNumber = database.DeviceSerialNumber;

            RouteBuilderView rbv = new RouteBuilderView(database, newRoute);
            DialogResult dialogResult = rbv.ShowDialog(owner);
            if (dialogResult == DialogResult.OK)
            {
                RouteNameView rnv = new RouteNameView();
                dialogResult = rnv.ShowDialog(owner);
                if (dialogResult == DialogResult.OK)
                {
                    routeName = rnv.RouteName;
                    string folder = dbInfo.RouteFolder;

                    // The Routes folder is created on first save, so a database with no routes yet
                    // needs no set-up step.
                    if (!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);

                    string filePath = string.Format("{0}//{1}.ESU", folder, routeName);
                    newRoute.SaveDataFile(filePath, false);
                }
            }
            return routeName;
        }

        /// <summary>
        /// Copies the .ESU file unchanged under the new name; File.Copy throws if the source is
        /// missing or a route with the new name already exists, so callers must check names first.
        /// </summary>
        internal static void CopyRoute(DatabaseInformation dbInfo, string sourceRouteName, string newRouteName)
        {
            string folder = dbInfo.RouteFolder;

            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            string sourceRouteFilePath = string.Format(@"{0}\{1}.ESU", folder, sourceRouteName);
            string newRouteFilePath = string.Format(@"{0}\{1}.ESU", folder, newRouteName);
            File.Copy(sourceRouteFilePath, newRouteFilePath);
        }

        /// <summary>
        /// Loads the existing route file and overwrites it in place only on OK; cancelling discards
        /// the edits held in newRoute and leaves the file on disk as it was.
        /// </summary>
        internal static void ShowRouteBuilder(Form owner, DatabaseInformation dbInfo, string routeName)
        {
            string filePath = string.Format(@"{0}\{1}.ESU", dbInfo.RouteFolder, routeName);

            VMDatabase database = VMDatabase.Create(dbInfo.FilePath);
            VMDatabase newRoute = VMDatabase.Create(filePath);

            RouteBuilderView rbv = new RouteBuilderView(database, newRoute);
            DialogResult result = rbv.ShowDialog(owner);
            if (result == DialogResult.OK)
            {
                newRoute.SaveDataFile(filePath, false);
            }
        }

        /// <summary>
        /// Deleting a route that has no file does nothing, and any assignment naming the route is
        /// left as it is.
        /// </summary>
        internal static void DeleteRoute(DatabaseInformation dbInfo, string routeName)
        {
            string filePath = string.Format(@"{0}\{1}.ESU", dbInfo.RouteFolder, routeName);
            if (File.Exists(filePath))
                File.Delete(filePath);
        }

        /// <summary>
        /// The drive's contents decide the format: a drive carrying both DB_MAP.TXT and
        /// DB_DELETEMAP.TXT gets the three-file upload, and any other drive gets a single
        /// setup.csv.
        /// </summary>
        internal static void UploadRouteToDevice(VMDevice.SelmetraDriveInfo fdi, DatabaseInformation dbInfo, string routeName)
        {
            if (IsSelmetraConnectMeter(fdi))
                UploadRouteToSelmetraConnectDevice(fdi, dbInfo, routeName);
            else
                UploadRouteToNonSelmetraConnectDevice(fdi, dbInfo, routeName);
        }

        private static void UploadRouteToNonSelmetraConnectDevice(VMDevice.SelmetraDriveInfo fdi, DatabaseInformation dbInfo, string routeName)
        {
            string filePath = string.Format(@"{0}\{1}.ESU", dbInfo.RouteFolder, routeName);
            VMDatabase device = VMDatabase.Create(filePath);
            // The serial number is stamped from the connected meter, so the written setup matches
            // that device rather than the one the route was built from.
            device.DeviceSerialNumber = fdi.DeviceSerialNumber;

            // The file goes to the drive's root, e.g. E:\setup.csv.
            string deviceFilePath = Path.Combine(fdi.DeviceDriveInfo.Name, "setup.csv");
            device.SaveSetupFile(deviceFilePath);

            string databaseName = Path.GetFileNameWithoutExtension(dbInfo.FileName);
            // The assignment is recorded and saved only after the setup file is written; if the
            // write throws, the assignment list stays unchanged.
            RouteManager.SetAssignment(fdi.DeviceSerialNumber, databaseName, routeName);
            RouteManager.SaveAssignments();
        }

        private static void UploadRouteToSelmetraConnectDevice(VMDevice.SelmetraDriveInfo fdi, DatabaseInformation dbInfo, string routeName)
        {
            string deviceFilePath = string.Empty;

            if (UploadProgressValueCallback != null)
                UploadProgressValueCallback(0);

            string filePath = string.Format(@"{0}\{1}.ESU", dbInfo.RouteFolder, routeName);
            VMDatabase device = VMDatabase.Create(filePath);
            device.DeviceSerialNumber = fdi.DeviceSerialNumber;

            deviceFilePath = Path.Combine(fdi.DeviceDriveInfo.Name, "MAIN_DB.TXT");
            // The main database file carries the route data, and the user's InvertRouteRPM setting
            // is passed through to the writer.
            DatabaseMapFile.SaveMainDatabaseFile(deviceFilePath, device, Properties.Settings.Default.InvertRouteRPM);

            if (UploadProgressValueCallback != null)
                UploadProgressValueCallback(35);

            // The map is built from the same device object written just above, so both files
            // describe the same route.
            DatabaseMapFile map = new DatabaseMapFile(device);
            deviceFilePath = Path.Combine(fdi.DeviceDriveInfo.Name, "DB_MAP.TXT");
            map.Save(deviceFilePath, true);

            if (UploadProgressValueCallback != null)
                UploadProgressValueCallback(70);

            deviceFilePath = Path.Combine(fdi.DeviceDriveInfo.Name, "DB_DELETEMAP.TXT");
            // The delete map is written last of the three files; IsSelmetraConnectMeter looks for
            // it and DB_MAP.TXT, so the drive is detected the same way on the next upload.
            DatabaseMapFile.SaveDeleteMapFile(deviceFilePath, true);

            string databaseName = Path.GetFileNameWithoutExtension(dbInfo.FileName);
            RouteManager.SetAssignment(fdi.DeviceSerialNumber, databaseName, routeName);
            RouteManager.SaveAssignments();

            if (UploadProgressValueCallback != null)
                UploadProgressValueCallback(100);
        }

        /// <summary>
        /// Only the presence of both map files is checked, not their contents; a drive with just
        /// one of them is treated as the setup.csv kind.
        /// </summary>
        private static bool IsSelmetraConnectMeter(VMDevice.SelmetraDriveInfo fdi)
        {
            string deviceFilePath = Path.Combine(fdi.DeviceDriveInfo.Name, "DB_MAP.TXT");
            string deviceDeleteFilePath = Path.Combine(fdi.DeviceDriveInfo.Name, "DB_DELETEMAP.TXT");

            if (File.Exists(deviceFilePath) && File.Exists(deviceDeleteFilePath))
                return true;

            return false;
        }

        /// <summary>
        /// Returns false both for a serial number never seen and for one whose entry is flagged
        /// cleared, since cleared entries are kept rather than removed.
        /// </summary>
        internal static bool IsAssigned(string deviceSerialNumber)
        {
            var assignment = GetAssignment(deviceSerialNumber);

            return assignment != null && !assignment.IsCleared;
        }

        /// <summary>
        /// Scans every entry without stopping, so if several meters hold the same database and
        /// route, the last one in collection order is returned; cleared entries are included, and
        /// null means no match.
        /// </summary>
        internal static Assignment GetAssignmentForRoute(string databaseName, string routeName)
        {
            Assignment assignment = null;
            foreach (Assignment a in _assignments)
            {
                if (a.DatabaseName == databaseName && a.RouteName == routeName)
                {
                    assignment = a;
                }
            }
            return assignment;
        }
        /// <summary>
        /// Looks up by serial number through the keyed collection and returns null instead of
        /// throwing when the number is absent.
        /// </summary>
        internal static Assignment GetAssignment(string deviceSerialNumber)
        {
            Assignment assignment = null;

            if (_assignments.Contains(deviceSerialNumber))
            {
                assignment = _assignments[deviceSerialNumber];
            }
            return assignment;
        }

        /// <summary>
        /// A meter keeps a single entry, so a repeat upload overwrites its database, route and time
        /// and un-clears it. Nothing is saved here; callers call SaveAssignments afterwards.
        /// </summary>
        internal static void SetAssignment(string deviceSerialNumber, string databaseName, string routeName)
        {
            var assignment = GetAssignment(deviceSerialNumber);

            // Assignment already exist, update assignment information
            if (assignment != null)
            {
                assignment.DatabaseName = databaseName;
                assignment.RouteName = routeName;
                assignment.AssignmentDateTime = DateTime.Now;
                assignment.IsCleared = false;
                return;
            }

            // Assignment dosen't exist, create assignment
            Assignment newAssignment = new Assignment(deviceSerialNumber, databaseName, routeName, DateTime.Now);
            _assignments.Add(newAssignment);
        }

        /// <summary>
        /// The entry is flagged, not removed, so its last database and route stay on file. The list
        /// is saved even when no entry matched.
        /// </summary>
        internal static void ClearAssignment(string deviceSerialNumber)
        {
            var assignment = GetAssignment(deviceSerialNumber);

            // Flag assignment as cleared
            if (assignment != null)
            {
                assignment.IsCleared = true;
            }

            SaveAssignments();
        }

        internal static void SaveAssignments()
        {
            string filePath = string.Format(@"{0}\{1}", AssignmentRootFolder, DefaultAssignmentsFileName);
            SaveAssignments(filePath);
        }

        /// <summary>
        /// FileMode.Create truncates any existing file, so the whole collection is rewritten on
        /// every save.
        /// </summary>
        internal static void SaveAssignments(string assignmentFilePath)
        {
            using (FileStream writer = new FileStream(assignmentFilePath, FileMode.Create))
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(AssignmentCollection));
                ser.WriteObject(writer, _assignments);
                writer.Close();
            }
        }

        internal static void LoadAssignments()
        {
            string filePath = string.Format(@"{0}\{1}", AssignmentRootFolder, DefaultAssignmentsFileName);
            LoadAssignments(filePath);
        }

        internal static void LoadAssignments(string assignmentFilePath)
        {
            if (File.Exists(assignmentFilePath))
            {
                FileStream fileStream = new FileStream(assignmentFilePath, FileMode.Open);
                XmlDictionaryReader reader = null;
                try
                {
                    // If the file fails to deserialise, ReadObject throws before _assignments is
                    // reassigned, so the previous collection stays in memory.
                    reader = XmlDictionaryReader.CreateTextReader(fileStream, new XmlDictionaryReaderQuotas());
                    DataContractSerializer ser = new DataContractSerializer(typeof(AssignmentCollection));
                    _assignments = (AssignmentCollection)ser.ReadObject(reader, true);
                    // Cleaning runs right after loading, so entries whose database folder has gone are
                    // flagged cleared in memory; those flags reach disk only with the next save.
                    CleanAssignments();
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// Flags every entry whose database folder no longer exists; entries are never removed and
        /// existing flags are never reset here.
        /// </summary>
        internal static void CleanAssignments()
        {
            foreach (var assignment in _assignments)
            {
                if (!Directory.Exists(assignment.DatabaseInfo.DatabaseFolder))
                    assignment.IsCleared = true;
            }
        }
    }
}
