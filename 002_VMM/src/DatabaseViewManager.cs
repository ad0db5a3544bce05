/*
 * Manages databases stored as one subfolder per database under a root folder. The root must exist
 * when it is set. Listing scans its subfolders and keeps only those whose database file exists.
 * Creating or importing first makes the subfolder, then writes either a fresh database or one
 * built from a data file into it. Deleting removes the routes, the route folder, the database file
 * and the database folder in that order, then calls RouteManager.CleanAssignments. The dialog
 * helpers show open and import pickers and dispose each form after reading its result.
 */
using System;
using System.IO;
using VibrationMeter;
using System.Windows.Forms;

namespace VMM
{
    /// <summary>
    /// Wraps one data file path picked through DataFileViewManager.
    /// </summary>
    internal class FileInformation
    {
        private string _filePath;

        public string FilePath
        {
            get
            {
                return _filePath;
            }
        }


        public FileInformation(string filePath)
        {
            _filePath = filePath;
        }


    }

    internal class FileInformationCollection : System.Collections.ObjectModel.Collection<FileInformation>
    {
    }


    public static class DatabaseViewManager
    {

        internal static string DatabaseFileExtension = "EDB";
        internal static string DefaultOpenDialogTitle = "Open Database File(s)";
        internal static string DefaultSaveDialogTitle = "Save Database File";
        internal static string DefaultFileFilter = "Database Files (*.edb)|*.edb|All Files (*.*)|*.*"; 

        /// <summary>
        /// Set only through DatabaseRootFolder, which requires the folder to exist when assigned.
        /// CreateNewDatabaseFolder reads this field directly.
        /// </summary>
        static string _databaseRootFolder;

        /// <summary>
        /// Sets or gets the root folder that will save and retrieve databases.
        /// </summary>
        public static string DatabaseRootFolder
        {
            get
            {
                return _databaseRootFolder;
            }
            set
            {
                if (!Directory.Exists(value))
                {
                    throw new ArgumentException(string.Format("Specifed folder: {0} does not exist.", value));
                }
                _databaseRootFolder = value;
            }
        }

        /// <summary>
        /// Scans dbRootFolder when called, so the dialog lists the databases that exist at the
        /// moment it is built.
        /// </summary>
        internal static OpenDatabaseDialog GetOpenDatabaseDialog(string dbRootFolder, string dialogTitle, bool allowMultiSelect)
        {
            var dbInfos = GetDatabaseInformationItems(dbRootFolder);
            return new OpenDatabaseDialog(dbInfos, dialogTitle, allowMultiSelect);
        }

        internal static OpenDatabaseDialog GetOpenDatabaseDialog()
        {
            return GetOpenDatabaseDialog(DatabaseRootFolder, DefaultOpenDialogTitle, true);
        }

        /// <summary>
        /// The selection is read before Dispose is called on the dialog.
        /// </summary>
        public static DatabaseInformationCollection ShowOpenDatabase(Form owner, string dbRootFolder, string dialogTitle, bool allowMultiSelect)
        {

            OpenDatabaseDialog openDialog = GetOpenDatabaseDialog(dbRootFolder, dialogTitle, allowMultiSelect);
            openDialog.ShowDialog(owner);
            DatabaseInformationCollection selectedFiles = openDialog.SelectedDatabaseInformationItems;
            openDialog.Dispose();
            return selectedFiles;
        }

        internal static DatabaseInformationCollection ShowOpenDatabase(Form owner)
        {
            return ShowOpenDatabase(owner, DatabaseRootFolder, DefaultOpenDialogTitle, true);
        }


        /// <summary>
        /// A subfolder named Pump becomes a DatabaseInformation named Pump for that folder. It is
        /// listed only if its FilePath exists, so folders without a database file are skipped. Only
        /// direct subfolders are scanned, not nested ones. The folder is joined to the root as
        /// CreateNewDatabaseFolder joins it, so both give the same FilePath, the open databases' key.
        /// </summary>
        internal static DatabaseInformationCollection GetDatabaseInformationItems(string dbRootFolder)
        {
            DatabaseInformationCollection dbInfos = new DatabaseInformationCollection();

            foreach (string dbFolder in Directory.EnumerateDirectories(dbRootFolder))
            {
                string name = Path.GetFileName(dbFolder);
                DatabaseInformation dbInfo = new DatabaseInformation(name, dbRootFolder + "\\" + name);
                if (File.Exists(dbInfo.FilePath))
                {
                    dbInfos.Add(dbInfo); 
                }
            }
            return dbInfos;
        }

        /// <summary>
        /// Each chosen data file gets its own name prompt, and cancelling one prompt skips only
        /// that file. The result holds only the databases actually imported.
        /// </summary>
        internal static DatabaseInformationCollection ShowImportAsDatabase(Form owner)
        {
            DatabaseInformationCollection newDatabases = new DatabaseInformationCollection();
            FileInformationCollection dataFiles = DataFileViewManager.ShowOpenDataFileDialog(owner, "Select Source Data File(s)", DataFileViewManager.DataFileFolder, true);
            foreach (FileInformation dataFile in dataFiles)
            {
                DatabaseNameView dbNameForm = new DatabaseNameView(dataFile.FilePath);
                DialogResult result = dbNameForm.ShowDialog(owner);

                if (result == DialogResult.OK)
                {

                    DatabaseInformation dbInfo = ImportAsDatabase(dbNameForm.DatabaseName, dataFile.FilePath);
                    newDatabases.Add(dbInfo);
                }
                dbNameForm.Dispose();
            }
            return newDatabases;
        }

        /// <summary>
        /// The folder path is the root, a backslash and the name: root Data and name Pump give
        /// Data\Pump. On any exception the error is shown and null is returned.
        /// Directory.CreateDirectory does not fail when the folder already exists.
        /// </summary>
        private static DatabaseInformation CreateNewDatabaseFolder(string newDatabaseName)
        {
            DatabaseInformation dbInfo = null;
            string databaseFolder = _databaseRootFolder + "\\" + newDatabaseName;

            try
            {
                DirectoryInfo dirInfo = Directory.CreateDirectory(databaseFolder);
                dbInfo = new DatabaseInformation(newDatabaseName, databaseFolder);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unable to create new database: {0}\nError: {1}", newDatabaseName, ex.Message), "Vibration Data Explorer", MessageBoxButtons.OK);
            }
            return dbInfo;
        }

        /// <summary>
        /// Writes a freshly created database to the new folder's FilePath, which is the file
        /// GetDatabaseInformationItems checks for.
        /// </summary>
        internal static DatabaseInformation CreateNewDatabase(string newDatabaseName)
        {
            DatabaseInformation newDbInfo = CreateNewDatabaseFolder(newDatabaseName);
            VMDatabase db = VMDatabase.Create();
            db.SaveDataFile(newDbInfo.FilePath, true);

            return newDbInfo;
        }

        internal static DatabaseInformation ImportAsDatabase(string newDatabaseName, string sourceDataFile)
        {
            DatabaseInformation newDbInfo = CreateNewDatabaseFolder(newDatabaseName);
            // The target is the new database's FilePath, so Pump in Data\Pump gives
            // Data\Pump\Pump.EDB.
            string targetPath = newDbInfo.FilePath;
            VMDatabase db = VMDatabase.Create(sourceDataFile);
            // The imported copy carries no device serial number, whatever the source file held.
            db.DeviceSerialNumber = string.Empty;
            db.SaveDataFile(targetPath, true);

            return newDbInfo;
        }

        /// <summary>
        /// Only the first selected file is imported. Returns true whenever at least one file was
        /// chosen, even if no measurements were added, and writes a summary to the console.
        /// </summary>
        internal static bool ShowImportMeasurements(Form owner, DatabaseInformation targetDatabaseInfo)
        {
            FileInformationCollection sourceFiles = DataFileViewManager.ShowOpenDataFileDialog(owner);
            if (sourceFiles.Count > 0)
            {
                int addCount = VMDatabase.ImportMeasurements(sourceFiles[0].FilePath, targetDatabaseInfo.FilePath, true, true, true, false);
                Console.WriteLine("Imported Measurement Data");
                Console.WriteLine("Source: {0}", sourceFiles[0].FilePath);
                Console.WriteLine("Target: {0}", targetDatabaseInfo.FilePath);
                Console.WriteLine("Total Measurements Added: {0}", addCount.ToString());
                return true;
            }
            return false;
        }

        internal static void DeleteDatabase(DatabaseInformation dbInfo)
        {
            // Routes are removed first through RouteManager. Directory.Delete without the
            // recursive flag throws on a non-empty folder, so the Routes folder's contents must be
            // gone before it is deleted. The database's folder goes with whatever else it holds,
            // such as its Report folder.
            foreach (string routeName in dbInfo.Routes)
            {
                RouteManager.DeleteRoute(dbInfo, routeName);
            }

            if (Directory.Exists(dbInfo.RouteFolder))
            {
                Directory.Delete(dbInfo.RouteFolder);
            }


            if (File.Exists(dbInfo.FilePath))
            {
                File.Delete(dbInfo.FilePath);
            }

            if (Directory.Exists(dbInfo.DatabaseFolder))
            {
                Directory.Delete(dbInfo.DatabaseFolder, true);
            }
            // Called last, after the database's routes, files and folders have been removed.
            RouteManager.CleanAssignments();
        }
    }
}
