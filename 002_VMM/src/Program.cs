/*
 * Starts the application and serves as its shared hub. Main prepares folders and options, builds
 * the main MDI window, loads report definitions and runs the message loop. Every other static
 * method uses that window as the owner of its dialogs and as parent of its views. Opening a file
 * runs through OpenDataFile, which loads a VMDatabase, checks locks and meter licences, and may
 * divert meter readings into a target database before registering the result in Databases and
 * showing it in a maximised VMFileView. Saving, report, route, database and licence helpers reuse
 * the same pieces, so Main must have run before any of them is called.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Collections.Specialized;

using VibrationMeter;
using LogicNP.CryptoLicensing;
using VMM.Properties;



namespace VMM
{
    /// <summary>
    /// All state lives in static fields, so each process has one set of open databases, one
    /// collection of report definitions and one main window.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Holds every VMDatabase opened or created here. OpenDataFile asks it by file path whether
        /// a file is already open, and the import paths use it to decide whether a target's window
        /// must be closed first. This class only ever adds to it.
        /// </summary>
        private static VMDatabaseCollection databases = new VMDatabaseCollection();
        /// <summary>
        /// Stays null until Main loads it. After loading, Main hooks CollectionChanged so that
        /// every add or remove is written straight back to the XML file.
        /// </summary>
        private static ReportDefinitionCollection reportDefinitions ;
        /// <summary>
        /// Full path of the XML file that backs reportDefinitions, built in Main from the report
        /// templates folder.
        /// </summary>
        private static string reportDefinitionsFile = string.Empty;
        /// <summary>
        /// Created in Main. It owns the dialogs shown here and is the MDI parent of every
        /// VMFileView, so calls made before Main reaches that point would find it null.
        /// </summary>
        private static ExplorerParentView mdiMain;


        public static VMDatabaseCollection Databases
        {
            get { return databases; }
        }

        /// <summary>
        /// Returns null if read before Main has loaded the definitions.
        /// </summary>
        public static ReportDefinitionCollection ReportDefinitions
        {
            get { return reportDefinitions; }
        }

        /// <summary>
        /// The main container form of the Explorer application
        /// </summary>
        public static ExplorerParentView MdiMain
        {
            get { return mdiMain; }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // A failure to create the folders is only shown to the user; start-up goes on to load
            // the options.
            try
            {
                // make sure this directories exist ...
                Options.CreateDirectoryStructure();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Selmetra Explorer 805");
            }

            // Options must be loaded before the folder roots below are copied, because the
            // assignments read the loaded defaults. The default database folder serves both as the
            // database root and as the route assignment root.
            Options.Load();
            DataFileViewManager.DataFileFolder = Options.DefaultDataFolder;
            DatabaseViewManager.DatabaseRootFolder = Options.DefaultDatabaseFolder;
            RouteManager.AssignmentRootFolder = Options.DefaultDatabaseFolder;

            // The file sits directly in the templates folder; for example, a templates folder
            // C:\Reports\Templates gives C:\Reports\Templates\ReportDefinitions.xml.
            reportDefinitionsFile = string.Format("{0}\\ReportDefinitions.xml", Options.GetReportTemplatesFolder());

            // Windows Forms requires both of these settings to be made before the first window is
            // created, which is why they come before the ExplorerParentView constructor.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mdiMain = new ExplorerParentView();

            // The change handler is attached only after Load returns, so building the collection
            // from disk does not trigger a save back to the same file.
            reportDefinitions = ReportDefinitionCollection.Load(reportDefinitionsFile);
            reportDefinitions.CollectionChanged += new NotifyCollectionChangedEventHandler(reportDefinitions_CollectionChanged);

            // Blocks until the main window closes, which ends the application.
            Application.Run(mdiMain);
        }

        /// <summary>
        /// Any collection change, such as an add or a remove, rewrites the whole file. This is why
        /// NewReportDefinition, CopyReportDefinition and DeleteReportDefinition need no explicit
        /// save.
        /// </summary>
        private static void reportDefinitions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SaveReportDefinitions();
        }

        /// <summary>
        /// Creates a new database view of type dataFileType
        /// </summary>
        /// <param name="dataFileType"></param>
        public static VMFileView CreateNewDataFile(FileType fileType)
        {
            // Creates a database in memory and registers it in the shared collection before its
            // view is built. Nothing is read from disk here, so no lock or meter-licence check
            // applies.
            VMDatabase vmDatabase = VMDatabase.Create();
            databases.Add(vmDatabase);


            // The view receives the default report definition and the requested FileType. Later
            // saves use that type to pick filters and folders.
            VMFileView vmFileView = new VMFileView(vmDatabase, Options.DefaultReportDefinition, fileType );
            vmFileView.MdiParent = mdiMain;
            vmFileView.WindowState = FormWindowState.Maximized;
            vmFileView.Show();
            return vmFileView;
        }

        /// <summary>
        /// Chooses the dialog's start folder by looking for the setup or database extension in the
        /// filter text. It then derives the FileType from the chosen file's extension and passes
        /// both to OpenDataFile.
        /// </summary>
        public static void PromptOpenDataFile(string filter)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (filter.Contains("(*.esu)"))
            {
                // Replace swaps every case-sensitive occurrence of Data. For example,
                // C:\Shared\Explorer\Data becomes C:\Shared\Explorer\Setups, while a folder path
                // without that text is used unchanged.
                openFileDialog.InitialDirectory = Options.DefaultDataFolder.Replace("Data", "Setups");
            }
            else if (filter.Contains("(*.edb)"))
            {
                openFileDialog.InitialDirectory = Options.DefaultDataFolder.Replace("Data", "Database");
            }
            else
            {
                openFileDialog.InitialDirectory = Options.DefaultDataFolder;
            }
            openFileDialog.Filter = filter; 
            if (openFileDialog.ShowDialog(mdiMain) == DialogResult.OK)
            {
                // Upper-casing makes .esu and .ESU match alike. Extensions .txt, .csv and any
                // others keep the DataFile default.
                string ext = Path.GetExtension(openFileDialog.FileName).ToUpper();
                FileType fileType = FileType.DataFile;
                if (ext == ".ESU")
                {
                    fileType = FileType.SetupFile;
                }
                else if (ext == ".EDB")
                {
                    fileType = FileType.DatabaseFile;
                }
                // The wait cursor covers the whole load. The view that OpenDataFile returns is not
                // needed here.
                Cursor.Current = Cursors.WaitCursor;
                OpenDataFile(openFileDialog.FileName, fileType);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates and open a new database view of type dataFileType
        /// based on the data continued in the file. .
        /// </summary>
        /// <param name="dataFileType"></param>
        /// <param name="filePath"></param>
        public static VMFileView OpenDataFile(string filePath, FileType fileType)
        {
            // Each branch below returns in one of three ways: early with null, with an existing
            // view that has been focused, or by showing a new VMFileView for whatever vmDatabase
            // holds at the end. After an import, that is the target database rather than the meter
            // file.
            VMDatabase vmDatabase = null;
            VMFileView vmFileView = null;

            // If already open, bring to front
            if (databases.Contains(filePath))
            {
                // A path that is already registered is not loaded again. Its window is found by
                // exact path match and brought to the front.
                vmFileView = GetDatabaseView(filePath);
                if (vmFileView != null)
                {
                    vmFileView.Focus();
                    return vmFileView;
                }
            }
            else
            {
                
                // The extension decides how the file is read. TXT, EDB and ESU files go straight
                // to VMDatabase.Create, while CSV files are first parsed as a SetupFile.
                string ext = Path.GetExtension(filePath).ToUpper();
                if (ext.Contains(".TXT") | ext.Contains(".EDB") | ext.Contains(".ESU"))
                {
                    // if the target database file happens to be a route database being 
                    // use by another user, prohibit opening the file by current user.
                    if (ext.Contains(".EDB"))
                    {
                        // Only database files are checked for a lock held by someone else. The
                        // check returns that user and machine, and the message shows them so the
                        // holder can be identified.
                        String machine;
                        String user;
                        if (VibrationMeter.VMDatabase.IsLockedByAnotherUser(out user, 
                                                                            out machine, 
                                                                            filePath))
                        {
                            String message = String.Format("Unable to open database file: {0}\ras it is currently locked by:\r\r\tUser:\t{1}\r\tMachine:\t{2}", filePath, user, machine);
                            MessageBox.Show(mdiMain, message, Application.ProductName, MessageBoxButtons.OK);
                            return null;
                        }
                    }

                    // Any load failure becomes a generic message and a null return. No view is
                    // created and nothing is added to Databases.
                    try
                    {
                        vmDatabase = VMDatabase.Create(filePath);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(mdiMain, "Error occured while opening file.", Application.ProductName, MessageBoxButtons.OK);
                        return null;
                    }
                }
                else if (ext.Contains(".CSV"))
                {
                    try
                    {
                        // A CSV file is read as a setup file and then converted, so an error in
                        // either step lands in the same catch.
                        SetupFile setupFile = SetupFile.Create(filePath);
                        vmDatabase = VMDatabase.Create(setupFile);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(mdiMain, "Error occured while opening CSV file.", Application.ProductName, MessageBoxButtons.OK);
                        return null;
                    }
                }
                // The meter licence check uses the serial number stored in the loaded content and
                // applies to every type except database files. For example, readings from serial
                // 12345 open only if IsLicensedDevice(12345) is true.
                if (fileType != FileType.DatabaseFile)
                {
                    if (!LicenseSettings.IsLicensedDevice(vmDatabase.DeviceSerialNumber))
                    {
                        string message = string.Format("Selmetra 805 Meter with serial number {0} that created this file is not licensed for use with this application.", vmDatabase.DeviceSerialNumber);
                        MessageBox.Show(mdiMain, message, Application.ProductName, MessageBoxButtons.OK);
                        return null;
                    }
                }
            }

            // Refuses to open route assigned measurement data files on Explorer
            if (LicenseSettings.DatabaseEnabled)
            {
                // When database features are licensed, only data files enter the import flow
                // below, and setup and database files go straight to the view. Without the
                // database licence, the else branch opens any file as loaded.
                switch (fileType)
                {
                    case FileType.DataFile:
                        {
                            // Readings from a meter with a route assignment go to the assigned
                            // database. Readings from any other meter follow the user's choice of
                            // target in the else branch.
                            if (RouteManager.IsAssigned(vmDatabase.DeviceSerialNumber))
                            {
                                Assignment assignment = RouteManager.GetAssignment(vmDatabase.DeviceSerialNumber);
                                String machine;
                                String user;
                                // The target database is checked for another user's lock before
                                // anything is imported. If it is locked, nothing is imported and
                                // nothing is opened.
                                if (VibrationMeter.VMDatabase.IsLockedByAnotherUser(out user,
                                                                                    out machine,
                                                                                    assignment.DatabaseInfo.FilePath))
                                {
                                    String message = String.Format("Unable to import data as target database: {0}\ris currently locked by:\r\r\tUser:\t{1}\r\tMachine:\t{2}", assignment.DatabaseInfo.Name, user, machine);
                                    MessageBox.Show(mdiMain, message, Application.ProductName, MessageBoxButtons.OK);
                                    return null;
                                }
                                else
                                {
                                    // The dialog receives the meter readings and the assignment so
                                    // it can offer the import options for that route.
                                    VMDatabase databaseFromMeter = vmDatabase;
                                    ImportMeasurementDataView view = new ImportMeasurementDataView(databaseFromMeter, assignment);
                                    DialogResult result = view.ShowDialog(mdiMain);
                                    // On OK, the import below runs. Any other result skips it, and
                                    // the meter file opens as a plain data view.
                                    if (result == DialogResult.OK)
                                    {
                                        // Import on-route data, off-route data, off-route setups, and/or on latest measurements into database
                                        // Save database.
                                        // Refresh UX to updated vm database.
                                        // If adding off-route assets to assigned route, add to route .esu file.

                                        if (databases.Contains(assignment.DatabaseInfo.FilePath))
                                        {
                                            // Any window already open on the target is closed
                                            // before the target is reloaded from disk. The import
                                            // therefore starts from the saved file, and no second
                                            // window stays on the pre-import content.
                                            vmFileView = GetDatabaseView(assignment.DatabaseInfo.FilePath);
                                            vmFileView.Close();
                                        }

                                        VMDatabase vmTargetDatabase = VMDatabase.Create(assignment.DatabaseInfo.FilePath);
                                        // The flags follow the dialog's choices in parameter
                                        // order: on-route data, off-route data, off-route setups,
                                        // and the recent-measurements-only restriction.
                                        VMDatabase.ImportMeasurementData(databaseFromMeter,
                                                                         vmTargetDatabase,
                                                                         view.ImportOnRouteDataEnabled,
                                                                         view.ImportOffRouteDataEnabled,
                                                                         view.ImportOffRouteSetupsEnabled,
                                                                         view.ImportRecentMeasurementsOnlyEnabled);
                                        // The target is written back to its own path with the true
                                        // flag, the same flag SaveDatabaseFile uses for TXT and
                                        // EDB files.
                                        vmTargetDatabase.SaveDataFile(vmTargetDatabase.FilePath, true);
                                        if (view.AddOffRouteAssetsToRouteEnabled)
                                        {
                                            // Off-route assets reach the route database as
                                            // off-route setups with their locations (the flag
                                            // pattern false, true, true, false); the route is saved
                                            // without readings, as routes are.
                                            VMDatabase vmRouteDatabase = assignment.GetRouteDatabase();
                                            VMDatabase.ImportMeasurementData(databaseFromMeter, vmRouteDatabase, false, true, true, false);
                                            vmRouteDatabase.SaveDataFile(vmRouteDatabase.FilePath, false);
                                        }
                                        if (view.ClearRouteAssignementEnabled)
                                        {
                                            // Clearing is keyed by the assignment's serial number,
                                            // so the next file from that meter takes the
                                            // unassigned path.
                                            RouteManager.ClearAssignment(assignment.SerialNumber);
                                        }
                                        // Switching both variables makes the window opened below
                                        // show the updated target as a database file, not the
                                        // meter readings.
                                        fileType = FileType.DatabaseFile;
                                        vmDatabase = vmTargetDatabase;
                                    }
 
                                }
                            }
                            else
                            {
                                // No device route assignment in database
                                // user has choice to import to: existing database, last associated database, or to a new database
                                // Save database
                                // Refesh UX to updated vm database.

                                PromptToImportUnassignedData view = new PromptToImportUnassignedData(vmDatabase);
                                // For unassigned readings the user chooses the target here. Cancel
                                // skips every import and opens the meter file as is.
                                DialogResult result = view.ShowDialog(mdiMain);
                                if (result == DialogResult.OK)
                                {
                                    PromptToImportUnassignedData.ImportOption importOption = view.ImportAction;
                                    switch (importOption)
                                    {
                                        case PromptToImportUnassignedData.ImportOption.ImportToExistingDatabase:
                                            {
                                                DatabaseInformationCollection databaseInformationCollection = DatabaseViewManager.ShowOpenDatabase(mdiMain, DatabaseViewManager.DatabaseRootFolder, "Select Target Database For Import", false);
                                                // Only the first selected database is used. An empty
                                                // selection leaves vmDatabase holding the meter
                                                // readings, which then open as a data view.
                                                if (databaseInformationCollection.Count > 0)
                                                {
                                                    String machine = string.Empty;
                                                    String user = string.Empty;
                                                    if (VibrationMeter.VMDatabase.IsLockedByAnotherUser(out user,
                                                                                                        out machine,
                                                                                                        databaseInformationCollection[0].FilePath))
                                                    {
                                                        String message = String.Format("Unable to import data as target database: {0}\ris currently locked by:\r\r\tUser:\t{1}\r\tMachine:\t{2}", databaseInformationCollection[0].Name, user, machine);
                                                        MessageBox.Show(mdiMain, message, Application.ProductName, MessageBoxButtons.OK);
                                                        return null;
                                                    }
                                                    else
                                                    {
                                                        // If already open, close it before import
                                                        if (databases.Contains(databaseInformationCollection[0].FilePath))
                                                        {
                                                            vmFileView = GetDatabaseView(databaseInformationCollection[0].FilePath);
                                                            vmFileView.Close();
                                                        }

                                                        // The target is reloaded from disk and given
                                                        // on-route data, off-route data and off-route
                                                        // setups, without the recent-only restriction (true,
                                                        // true, true, false). It is then saved to its own
                                                        // path.
                                                        VMDatabase vmExistingDatabase = VMDatabase.Create(databaseInformationCollection[0].FilePath);
                                                        VMDatabase.ImportMeasurementData(vmDatabase, vmExistingDatabase, true, true, true, false);
                                                        vmExistingDatabase.SaveDataFile(vmExistingDatabase.FilePath, true);
                                                        fileType = FileType.DatabaseFile;
                                                        vmDatabase = vmExistingDatabase;
                                                    }

                                                }
                                            }
                                            break;
                                        case PromptToImportUnassignedData.ImportOption.ImportToLastAssociatedDatabase:
                                            {
                                                // The assignment for this serial number is looked up
                                                // again. A null result skips the import, and the
                                                // meter file opens as is.
                                                Assignment assignment = RouteManager.GetAssignment(vmDatabase.DeviceSerialNumber);
                                                if (assignment != null)
                                                {
                                                    String machine;
                                                    String user;
                                                    if (VibrationMeter.VMDatabase.IsLockedByAnotherUser(out user,
                                                                                                        out machine,
                                                                                                        assignment.DatabaseInfo.FilePath))
                                                    {
                                                        String message = String.Format("Unable to import data as target database: {0}\ris currently locked by:\r\r\tUser:\t{1}\r\tMachine:\t{2}", assignment.DatabaseInfo.Name, user, machine);
                                                        MessageBox.Show(mdiMain, message, Application.ProductName, MessageBoxButtons.OK);
                                                        return null;
                                                    }
                                                    else
                                                    {
                                                        if (databases.Contains(assignment.DatabaseInfo.FilePath))
                                                        {
                                                            vmFileView = GetDatabaseView(assignment.DatabaseInfo.FilePath);
                                                            vmFileView.Close();
                                                        }

                                                        // The path is built from the name the prompt
                                                        // reports, as root\name\name.EDB. For example, root
                                                        // D:\DB and name Pumps give D:\DB\Pumps\Pumps.EDB.
                                                        string filepath = string.Format("{0}\\{1}\\{2}.EDB", DatabaseViewManager.DatabaseRootFolder, view.LastAssociatedDatabase, view.LastAssociatedDatabase);
                                                        VMDatabase vmLastAssociatedDatabase = VMDatabase.Create(filepath);
                                                        VMDatabase.ImportMeasurementData(vmDatabase, vmLastAssociatedDatabase, true, true, true, false);
                                                        // The database is saved to the same path it was
                                                        // built from, so the window opened below shows the
                                                        // stored result.
                                                        vmLastAssociatedDatabase.SaveDataFile(filepath, true);
                                                        fileType = FileType.DatabaseFile;
                                                        vmDatabase = vmLastAssociatedDatabase;
                                                    }
                                                }

                                            }
                                            break;
                                        case PromptToImportUnassignedData.ImportOption.ImportToNewDatabase:
                                            {
                                                // On OK, DatabaseViewManager builds the new database
                                                // from the meter file at filePath, and that database
                                                // is then loaded for display. Cancel leaves the
                                                // meter file to open as is.
                                                PromptNewDatabaseName dlg = new PromptNewDatabaseName();
                                                result = dlg.ShowDialog(mdiMain);
                                                if (result == DialogResult.OK)
                                                {
                                                    DatabaseInformation databaseInformation = DatabaseViewManager.ImportAsDatabase(dlg.DatabaseName, filePath);
                                                    VMDatabase newVMDatabase = VMDatabase.Create(databaseInformation.FilePath);
                                                    fileType = FileType.DatabaseFile;
                                                    vmDatabase = newVMDatabase;
                                                }
                                            }
                                            break;

                                    }
                                }
                            }   
                        }
                        break;
                }
                // This is the shared ending of the licensed path: register the database, refresh
                // the main window's device controls, then show the view maximised inside the main
                // window.
                databases.Add(vmDatabase);
                UpdateDeviceControlState();
                vmFileView = new VMFileView(vmDatabase, Options.DefaultReportDefinition, fileType);
                vmFileView.MdiParent = mdiMain;
                vmFileView.WindowState = FormWindowState.Maximized;
                vmFileView.Show();
                return vmFileView;
            }
            else  // Max Report license only - requires data & setup file open capability.
            {
                // Without database features, the file opens as loaded, using the type the caller
                // passed.
                databases.Add(vmDatabase);
                UpdateDeviceControlState();
                vmFileView = new VMFileView(vmDatabase, Options.DefaultReportDefinition, fileType);
                vmFileView.MdiParent = mdiMain;
                vmFileView.WindowState = FormWindowState.Maximized;
                vmFileView.Show();
                return vmFileView;
            
            }
        }


        /// <summary>
        /// Loads a chosen file without registering it, opening a view or checking locks and meter
        /// licences. It returns null on cancel or failure.
        /// </summary>
        public static VMDatabase PromptGetDatabaseFromFile(string filter)
        {
            VMDatabase vmDatabase = null;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Options.DefaultDataFolder;
            openFileDialog.Filter = filter; 
            if (openFileDialog.ShowDialog(mdiMain) == DialogResult.OK)
            {
                vmDatabase = GetDatabase(openFileDialog.FileName);
            }

            return vmDatabase;
        }

        public static VMDatabase GetDatabase(string filePath)
        {
            VMDatabase vmDatabase = null;
            // Uses the same extension rules as OpenDataFile. Any other extension returns null
            // without showing a message.
            string ext = Path.GetExtension(filePath).ToUpper();
            if (ext.Contains(".TXT") | ext.Contains(".ESU") | ext.Contains(".EDB"))
            {
                try
                {
                    vmDatabase = VMDatabase.Create(filePath);
                }
                catch (Exception)
                {
                    MessageBox.Show(mdiMain, "Error occured while opening TXT file.", Application.ProductName, MessageBoxButtons.OK);
                    vmDatabase = null;
                }
            }
            else if (ext.Contains(".CSV"))
            {
                try
                {
                    SetupFile setupFile = SetupFile.Create(filePath);
                    vmDatabase = VMDatabase.Create(setupFile);
                }
                catch (Exception)
                {
                    MessageBox.Show(mdiMain, "Error occured while opening CSV file.", Application.ProductName, MessageBoxButtons.OK);
                    vmDatabase = null;
                }
            }
            return vmDatabase;
        }

        /// <summary>
        /// Closes the first view whose database path matches exactly. An unmatched path is ignored.
        /// </summary>
        public static void CloseDatabase(string dbFileName)
        {
            VMFileView vmFileView = GetDatabaseView(dbFileName);
            if (vmFileView != null)
            {
                vmFileView.Close();
            }
        }

        public static void SaveDatabase(VMDatabase vmDatabase, FileType fileType)
        {
            // An empty path means the database has no file yet, so saving turns into Save As.
            if (vmDatabase.FilePath == string.Empty)
            {
                SaveAsDatabase(vmDatabase, fileType);
                return;
            }
            // Runs before saving so that every machine has at least one location. It may show a
            // message first.
            AddMissingMeasurementLocations(vmDatabase);
            // SaveDatabaseFile raises InvalidOperationException to refuse a target. The user then
            // sees the reason and gets Save As to choose another path. Other exception types
            // propagate to the caller.
            try
            {
                SaveDatabaseFile(vmDatabase.FilePath, vmDatabase);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(mdiMain, ex.Message, Application.ProductName, MessageBoxButtons.OK);
                SaveAsDatabase(vmDatabase, fileType);
            }
        }

        public static void SaveAsDatabase(VMDatabase vmDatabase, FileType fileType)
        {
            // Locations are added once, before the dialog loop, so repeated attempts do not repeat
            // the warning.
            AddMissingMeasurementLocations(vmDatabase);
            // Loops until a save succeeds or the dialog is cancelled. A refused target shows the
            // reason and reopens the dialog.
            while (true)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                switch (fileType)
                {
                    case FileType.DataFile:
                        // A database that was never saved starts in its type's default folder.
                        // Otherwise the dialog starts from the database's own file path.
                        if (vmDatabase.FilePath == string.Empty)
                        {
                            saveFileDialog.InitialDirectory = Options.DefaultDataFolder;
                        }
                        else
                        {
                            saveFileDialog.InitialDirectory = vmDatabase.FilePath;
                        }
                        saveFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
                        break;
                    case FileType.SetupFile:
                        if (vmDatabase.FilePath == string.Empty)
                        {
                            saveFileDialog.InitialDirectory = Options.DefaultDataFolder.Replace("Data", "Setups");
                        }
                        else
                        {
                            saveFileDialog.InitialDirectory = vmDatabase.FilePath;
                        }
                        saveFileDialog.Filter = "Setup Files (*.esu)|*.esu|All Files (*.*)|*.*";
                        break;
                    case FileType.DatabaseFile:
                        if (vmDatabase.FilePath == string.Empty)
                        {
                            saveFileDialog.InitialDirectory = Options.DefaultDataFolder.Replace("Data", "Database");
                        }
                        else
                        {
                            saveFileDialog.InitialDirectory = vmDatabase.FilePath;
                        }
                        saveFileDialog.Filter = "Text Files (*.edb)|*.edb|All Files (*.*)|*.*";
                        break;
                }
                // The database name seeds the file name. FilterIndex 1 selects the first entry,
                // which is the extension for this type.
                saveFileDialog.FileName = vmDatabase.Name;
                saveFileDialog.FilterIndex = 1;

                if (saveFileDialog.ShowDialog(mdiMain) == DialogResult.OK)
                {
                    try
                    {
                        SaveDatabaseFile(saveFileDialog.FileName, vmDatabase);
                    }
                    catch (InvalidOperationException ex)
                    {
                        MessageBox.Show(mdiMain, ex.Message, Application.ProductName, MessageBoxButtons.OK);
                        continue;
                    }
                }
                break;
            }
        }

        /// <summary>
        /// Dispatches on extension. TXT and EDB files save with the true flag, ESU files with
        /// false, and CSV files through SaveSetupFile. Any other extension saves nothing and raises
        /// nothing. Refusals are raised as InvalidOperationException so callers can show the text
        /// and let the user choose again.
        /// </summary>
        public static void SaveDatabaseFile(string fileName, VMDatabase vmDatabase)
        {
            string ext = Path.GetExtension(fileName).ToUpper();
            if (ext.Contains(".TXT") | ext.Contains(".EDB"))
            {
                // Refuses a target on an attached meter drive. The caller receives only the
                // exception, and nothing is written.
                if (VMDevice.IsFileLocatedOnCurrentSelmetraDrives(fileName))
                {
                    throw new InvalidOperationException("Saving database files directly to the Selmetra 805 device is not permitted.");
                }
                vmDatabase.SaveDataFile(fileName, true);
            }
            else if (ext.Contains(".CSV"))
            {
                if (LicenseSettings.IsEvaluation)
                {
                    // This applies only under an evaluation licence, and the limit is strict: 15
                    // machines may be saved as CSV, while 16 raise the exception.
                    if( vmDatabase.Machines.Count > 15)
                    {
                        throw new InvalidOperationException("Database files containing more than 15 machines may not be saved in CSV format during the evaluation period.");
                    }
                }
                vmDatabase.SaveSetupFile(fileName);
            }
            else if (ext.Contains(".ESU"))
            {
                if (VMDevice.IsFileLocatedOnCurrentSelmetraDrives(fileName))
                {
                    throw new InvalidOperationException("Saving setup files directly to the Selmetra 805 device is not permitted.");
                }
                vmDatabase.SaveDataFile(fileName, false);
            }
        }

        public static void LayoutMDI( MdiLayout layout)
        {
            mdiMain.LayoutMdi(layout);
        }

        public static void UpdateDeviceControlState()
        {
            mdiMain.UpdateDeviceControlState();
        }




        /// <summary>
        /// Shows the options dialog box and allows you to modify 
        /// the global default settings for the Explorer application
        /// </summary>
        /// <param name="owner">Owner of the dialog box. </param>
        public static void ShowOptionsDialog(Form owner)
        {
            // The dialog's result is ignored. Afterwards every open VMFileView refreshes its
            // graphs with a null argument, whether or not any option changed, and other child
            // forms are skipped.
            OptionsDialog optionsDialog = new OptionsDialog();
            optionsDialog.ShowDialog(owner);

            //Refresh data in display
            foreach (Form child in mdiMain.MdiChildren)
            {
                if (child is VMFileView)
                {
                    VMFileView vmFileView = (VMFileView)child;
                    vmFileView.RefreshDataGraphs(null);
                }
            }
        }

        public static void ShowFilterDialog(VMFileView fileView)
        {
            // The view starts from the file view's current filters and writes the selections back
            // only on OK.
            FilterView filterView = new FilterView(fileView.FilterMachineCategories, fileView.FilterSeverityLevels);
            DialogResult result = filterView.ShowDialog(mdiMain);
            if (result == DialogResult.OK)
            {
                fileView.FilterMachineCategories = filterView.GetSelectedMachineCategoriesList();
                fileView.FilterSeverityLevels = filterView.GetSelectedSeverityLevelsList();
            }
            filterView.Dispose();
        }

        /// <summary>
        /// Writes the whole collection to the path set in Main. It is called by the change handler
        /// and after in-place edits.
        /// </summary>
        public static void SaveReportDefinitions()
        {
            ReportDefinitionCollection.Save(reportDefinitions, reportDefinitionsFile);
        }

        public static ReportDefinition NewReportDefinition(Form caller)
        {
            // Returns null on cancel. On OK, the Add raises CollectionChanged, and the handler
            // saves the file.
            ReportDefinition reportDefinition = new ReportDefinition();
            ReportDefinitionEditor view = new ReportDefinitionEditor(reportDefinition, false);
            DialogResult result = view.ShowDialog(caller);
            if (result == DialogResult.OK)
            {
                ReportDefinitions.Add(reportDefinition);
            }
            else
            {
                reportDefinition = null;
            }

            return reportDefinition;
        }

        public static void EditReportDefinition(Form caller, ReportDefinition rptDef)
        {
            // Editing changes the definition in place without changing the collection, so no
            // change event fires. The file is therefore saved explicitly, whatever the dialog
            // result.
            ReportDefinitionEditor view = new ReportDefinitionEditor(rptDef, true);
            view.ShowDialog(caller);

            SaveReportDefinitions(); 
        }

        public static void DeleteReportDefinition(Form caller, ReportDefinition rptDef)
        {
            // Removal happens only on OK. Remove raises CollectionChanged, which rewrites the
            // file.
            string msg = string.Format("Are you sure you wish to delete report definiton: {0}?", rptDef.Description);
            DialogResult result =
               MessageBox.Show(mdiMain, msg, Application.ProductName, MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                reportDefinitions.Remove(rptDef);
            }

        }

        public static ReportDefinition CopyReportDefinition(Form caller, ReportDefinition rptDefOringinal)
        {
            // Returns the original on cancel, so callers always receive a definition. On OK, the
            // edited copy is added and saved through the change event.
            ReportDefinition rptDefCopy = rptDefOringinal.Copy();
            ReportDefinitionEditor view = new ReportDefinitionEditor(rptDefCopy, false);
            DialogResult result = view.ShowDialog(caller);
            if (result == DialogResult.OK)
            {
                ReportDefinitions.Add(rptDefCopy);
                return rptDefCopy;
            }
            return rptDefOringinal;
        }

        /// <summary>
        /// Probes a file by trying to open it for reading and writing with no sharing. An
        /// IOException counts as in use, while other exception types, such as access denial,
        /// propagate. The finally block closes the stream, so a successful probe leaves no handle
        /// behind.
        /// </summary>
        private static bool IsFileinUse(FileInfo file)
        {
            FileStream stream = null;
            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        /// <summary>
        /// Prompts the user to specify a file name to create the 
        /// REPORT and then writes the Report to that file.
        /// </summary>
        public static void PromptCreateReport(VMDatabase vmDatabase, ReportDefinition rptDef)
        {
            // Builds a save dialog in the report folder, checks that the chosen file can be
            // overwritten, and renders the report through a temporary view.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Options.DefaultReportFolder;            
            sfd.Filter = "PDF Document (*.pdf)|*.pdf|XPS Document (*.xps)|*.xps|Word Document (*.docx)|*.docx|All Files (*.*)|*.*";
            // FilterIndex is one-based, so the format's value plus one picks its filter entry.
            // Value 0 picks the first entry, PDF.
            sfd.FilterIndex = (int)rptDef.ReportFileFormat + 1;
            // For description Monthly and serial 12345, the suggested name is Monthly (805 SN
            // 12345).
            sfd.FileName = string.Format("{0} (805 SN {1})", rptDef.Description, vmDatabase.DeviceSerialNumber);

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // An existing file that another process holds open cannot be overwritten, so
                // generation stops with a message. A new file needs no probe.
                if ((File.Exists(sfd.FileName)) && (IsFileinUse(new FileInfo(sfd.FileName))))
                {
                    string msg = string.Format("The file {0} is currently open by another process.\nPlease close the file and try to generate the report again.", sfd.FileName);
                    MessageBox.Show(mdiMain, msg, Application.ProductName, MessageBoxButtons.OK);
                    return;
                }

                // A temporary VMFileView renders the report. It is not an MDI child. Manual start
                // position makes Location take effect, and 20000,20000 lies beyond normal screen
                // space, so the form is shown for GenerateReport without being seen and then
                // disposed. It is not closed: closing runs FormClosing, which would unregister the
                // database and delete its lock while the user's own view of it is still open.
                VMFileView viewer = new VMFileView(vmDatabase, Options.DefaultReportDefinition, FileType.DataFile);
                viewer.StartPosition = FormStartPosition.Manual;
                viewer.Location = new System.Drawing.Point(20000, 20000);
                viewer.Show();
                viewer.GenerateReport(rptDef, sfd.FileName);
                viewer.Dispose();

                // OpenInViewer opens the file with the program associated with its extension.
                // Otherwise only a confirmation is shown.
                if (rptDef.ShowInViewer)
                {
                    OpenInViewer(sfd.FileName);
                    return;
                }

                string message = string.Format("Created report file: \n{0}", sfd.FileName);
                MessageBox.Show(mdiMain, message, Application.ProductName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Hands a finished report to the desktop's viewer program. Off Windows, Mono's shell
        /// execute refuses a document that is not executable ("Access denied") instead of passing
        /// it on, so there the file goes to xdg-open.
        /// </summary>
        internal static void OpenInViewer(string fileName)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(fileName);
            else
                Process.Start("xdg-open", string.Format("\"{0}\"", fileName));
        }

        public static void PromptCreateRouteChecklistReport(DatabaseInformation dbInfo, string routeName, bool showInViewer)
        {

            // Looks up the assignment by database name and route name. Without one, a stand-alone
            // assignment marked as cleared is built so the checklist can still be drawn. The bare
            // name is used, as uploads record it: Name adds " (LOCKED)" while the database is open.
            string databaseName = Path.GetFileNameWithoutExtension(dbInfo.FileName);
            Assignment assignment = RouteManager.GetAssignmentForRoute(databaseName, routeName);
            if (assignment == null)
            {
                assignment = new Assignment("Not Assigned", databaseName, routeName, DateTime.Now);
                assignment.IsCleared = true;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Options.DefaultReportFolder;
            sfd.Filter = "PDF Document (*.pdf)|*.pdf|XPS Document (*.xps)|*.xps|Word Document (*.docx)|*.docx|All Files (*.*)|*.*";
            sfd.FilterIndex = (int)Options.DefaultCheckListFileFormat + 1;
            // For database Plant, route Line1 and serial 12345, the suggested name is Plant-Line1
            // (805 SN 12345).
            sfd.FileName = string.Format("{0}-{1} (805 SN {2})", assignment.DatabaseName, assignment.RouteName, assignment.SerialNumber);


            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The route's setup is read from RouteFolder\routeName.ESU; for example, route
                // Line1 gives Line1.ESU inside the database's route folder.
                string fileName = string.Format("{0}\\{1}.ESU", dbInfo.RouteFolder, routeName);
                VMDatabase vmDatabase = VMDatabase.Create(fileName);
                VMFileView viewer = new VMFileView(vmDatabase, Options.DefaultReportDefinition, FileType.DataFile);
                viewer.StartPosition = FormStartPosition.Manual;
                viewer.Location = new System.Drawing.Point(20000, 20000);
                viewer.Show();
                // The overload that takes the assignment draws the checklist. The off-screen view
                // technique is the same as in PromptCreateReport.
                viewer.GenerateReport(assignment, sfd.FileName);
                viewer.Close();

                if (showInViewer)
                {
                    OpenInViewer(sfd.FileName);
                    return;
                }

                string message = string.Format("Created report file: \n{0}", sfd.FileName);
                MessageBox.Show(mdiMain, message, Application.ProductName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds a CryptoLicense that keeps its licence in the registry. The caller is expected to
        /// Load it and dispose of it, as ValidateLicense does.
        /// </summary>
        internal static LogicNP.CryptoLicensing.CryptoLicense GetLicense()
        {
                string publicCode = "YOUR_LICENSE_VALIDATION_KEY";
            CryptoLicense cryptoLicense = new CryptoLicense(LicenseStorageMode.ToRegistry, publicCode);

            cryptoLicense.RegistryStoragePath = cryptoLicense.RegistryStoragePath;
            
            return cryptoLicense;

        }

        public static void ValidateLicense()
        {

            // The licence is loaded and copied into LicenseSettings before its status is checked,
            // so feature flags reflect the stored licence even when it is not valid.
            CryptoLicense cryptoLicense = Program.GetLicense();
            cryptoLicense.Load();
            LicenseSettings.Update(cryptoLicense);

            // Any status other than Valid shows a status-specific message and then always opens
            // the licence tab. The default case first offers trial registration.
            if (cryptoLicense.Status != LicenseStatus.Valid)
            {
                string message = "No valid license could be found for Selmetra 805 Explorer";
                switch (cryptoLicense.Status)
                {
                    case LicenseStatus.MachineCodeInvalid:
                        message = "The Machine Code for your software license is invalid.\nPlease contact EvdaRia Systems for support.";
                        MessageBox.Show(mdiMain, message, Application.ProductName, MessageBoxButtons.OK);
                        break;
                    case LicenseStatus.UniqueUsageDaysExceeded:
                        message = "Your evaluation license has expired.\nTo continue using the application please perform one of the following:\n\n1. Enter a valid license code.\n('Tools' -> 'License' and click 'Enter Code' button.)\r\r2. Purchase a license code.\r('Tools' -> 'License' and click 'Purchase Code' button.)\r\rHave questions or require assistance?\r('Tools' -> 'About' and contact EvdaRia Systems).";
                        MessageBox.Show(mdiMain, message, Application.ProductName, MessageBoxButtons.OK);
                        break;
                    default:
                        message = "This copy of Selmetra 805 Explorer is unlicensed.\nWould you care to register for a trial license?";
                        DialogResult result = MessageBox.Show(mdiMain, message, Application.ProductName, MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            PromptGetEvaluationLicense();
                        }
                        break;
                }
                // Bring up license view
                LicenseAndSupport licenseAndSupport = new LicenseAndSupport(LicenseAndSupport.ShowTab.License);
                licenseAndSupport.ShowDialog(mdiMain);

            }
            // Disposal runs on both the valid and the invalid path.
            cryptoLicense.Dispose();
        }

        private static void PromptGetEvaluationLicense()
        {
            // The registration form receives the machine code. OK only shows a notice; no licence
            // is applied here.
            UserRegistration ur = new UserRegistration(LicenseSettings.MachineCode);
            DialogResult result = ur.ShowDialog(mdiMain);
            if (result == DialogResult.OK)
            {
                MessageBox.Show(mdiMain, "Your trial license code is being sent by email.\rPlease check your email for the code and further instructions.", Application.ProductName, MessageBoxButtons.OK);
            }

        }


        /// <summary>
        /// OpenInViewer hands the URL to the shell's default handler. A failure is only written
        /// to the console, so the user sees nothing.
        /// </summary>
        public static void ShowWeb(string url)
        {
            try
            {
                OpenInViewer(url);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Each folder property below creates its folder on every read if it is missing, so callers
        /// can write into the result at once. This one is a folder named after the product inside
        /// the all-users documents folder.
        /// </summary>
        internal static string ExplorerWorkingDirectory
        {
            get
            {
                string specialFolderCommonDocuments = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments);
                string evdaRiaDirectory = string.Format("{0}\\{1}", specialFolderCommonDocuments, Application.ProductName);
                if (!Directory.Exists(evdaRiaDirectory))
                {
                    Directory.CreateDirectory(evdaRiaDirectory);
                }
                return evdaRiaDirectory;
            }
        }

        /// <summary>
        /// Vendor folder inside the all-users application data folder; the two properties below
        /// build on it.
        /// </summary>
        internal static string EvdaRiaSystemsApplicationDataDirectory
        {
            get
            {
                string specialFolderCommonApplicationData = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                string evdaRiaDirectory = Path.Combine(specialFolderCommonApplicationData, "EvdaRia Systems");
                if (!Directory.Exists(evdaRiaDirectory))
                {
                    Directory.CreateDirectory(evdaRiaDirectory);
                }
                return evdaRiaDirectory;
            }
        }

        /// <summary>
        /// Product-named subfolder of the vendor folder. Reading it also creates the vendor folder
        /// if needed.
        /// </summary>
        internal static string ExplorerApplicationDataDirectory
        {
            get
            {
                string evdaRiaApplicationDataDirectory = Program.EvdaRiaSystemsApplicationDataDirectory;
                string evdaRiaDirectory = Path.Combine(evdaRiaApplicationDataDirectory, Application.ProductName);
                if (!Directory.Exists(evdaRiaDirectory))
                {
                    Directory.CreateDirectory(evdaRiaDirectory);
                }
                return evdaRiaDirectory;
            }
        }

        /// <summary>
        /// Images subfolder of the product data folder. The chain of property reads creates every
        /// missing level.
        /// </summary>
        internal static string ExplorerApplicationImagesDirectory
        {
            get
            {
                string evdaRiaApplicationDataDirectory = Program.ExplorerApplicationDataDirectory;
                string evdaRiaImagesDirectory = Path.Combine(evdaRiaApplicationDataDirectory, "Images");
                if (!Directory.Exists(evdaRiaImagesDirectory))
                {
                    Directory.CreateDirectory(evdaRiaImagesDirectory);
                }
                return evdaRiaImagesDirectory;
            }
        }


        /// <summary>
        /// Writes two bundled bitmaps into the images folder only when they are absent, so files a
        /// user has replaced there are kept.
        /// </summary>
        internal static void CreateDefaultReportImages()
        {
            string evdaRiaImagesDirectory = Program.ExplorerApplicationImagesDirectory; 
            string evdaRiaSystemsImagePath = Path.Combine(evdaRiaImagesDirectory, "BelriZa.jpg");
            if (!File.Exists(evdaRiaSystemsImagePath))
            {
                System.Drawing.Bitmap bmp = VMM.Properties.Resources.BelriZaSmall;
                bmp.Save(evdaRiaSystemsImagePath);
            }

            string appleImagePath = Path.Combine(evdaRiaImagesDirectory, "Apple.jpg");
            if (!File.Exists(appleImagePath))
            {
                System.Drawing.Bitmap bmp = VMM.Properties.Resources.Apple;
                bmp.Save(appleImagePath);
            }
        }

        /// <summary>
        /// Prompts the user to enter the name of the 
        /// new route and then creates the route and
        /// opens the VMRouteView
        /// </summary>
        /// <param name="dbInfo"></param>
        public static string CreateNewRoute(DatabaseInformation dbInfo)
        {
            // Returns whatever the route builder reports for the new route.
            return RouteManager.ShowRouteBuilder(mdiMain, dbInfo);
        }

        /// <summary>
        /// Edit the specified route, open a new VMRouteView window to 
        /// view and edit the route data. 
        /// </summary>
        /// <param name="dbInfo"></param>
        /// <param name="routeName"></param>
        public static void EditRoute(DatabaseInformation dbInfo, string routeName)
        {
            RouteManager.ShowRouteBuilder(mdiMain, dbInfo, routeName);
        }

        /// <summary>
        /// Returns an empty string on cancel. Otherwise the entered name goes to
        /// RouteManager.CopyRoute without any check here.
        /// </summary>
        public static string CopyRoute(DatabaseInformation dbInfo, string sourceRouteName)
        {

            string newRouteName = string.Empty;
            RouteNameView view = new RouteNameView();
            DialogResult result = view.ShowDialog(mdiMain);
            if (result == DialogResult.OK)
            {
                newRouteName = view.RouteName;
                RouteManager.CopyRoute(dbInfo, sourceRouteName, newRouteName);
            }
            return newRouteName;
        }

        public static void ShowDeleteRoute(DatabaseInformation dbInfo, string routeName)
        {
            // Deletion runs only on OK, after warning that it cannot be undone.
            string msg = string.Format("Are you sure you wish to delete route: {0}?\n(This cannot be undone.)", routeName);
            DialogResult result =
               MessageBox.Show(mdiMain, msg, Application.ProductName, MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                RouteManager.DeleteRoute(dbInfo, routeName);
            }            
        }

        /// <summary>
        /// Returns the first MDI child whose database path equals dbFileName under C# string
        /// equality, which is ordinal and case-sensitive. It returns null when none matches.
        /// </summary>
        public static VMFileView GetDatabaseView(string dbFileName)
        {
            VMFileView vmFileView = null;
            foreach (Form child in mdiMain.MdiChildren)
            {
                vmFileView = (VMFileView)child;
                if ( vmFileView.Database.FilePath == dbFileName)
                {
                    return vmFileView;
                }
            }
            return null;
        }

        /// <summary>
        /// The upload runs only after a device has been chosen and the dialog returns OK.
        /// </summary>
        internal static void ShowUploadRouteToDevice(DatabaseInformation dbInfo, string routeName)
        {
            SelectSelmetraDevice view = new SelectSelmetraDevice();
            DialogResult result = view.ShowDialog(mdiMain);
            if (result == DialogResult.OK)
            {
                UploadRouteToDevice(view.SelectedDevice, dbInfo, routeName);
            }
        }

        internal static void UploadRouteToDevice(VMDevice.SelmetraDriveInfo fdi, DatabaseInformation dbInfo, string routeName)
        {
            // The wait cursor covers the whole upload, which RouteManager performs.
            Cursor.Current = Cursors.WaitCursor;
            RouteManager.UploadRouteToDevice(fdi, dbInfo, routeName);
            Cursor.Current = Cursors.Default;
        }

        internal static void ShowNewDatabase()
        {
            // On OK, the name and the open-after-creation choice are passed to CreateNewDatabase.
            PromptNewDatabaseName view = new PromptNewDatabaseName();
            DialogResult result = view.ShowDialog(mdiMain);
            if (result == DialogResult.OK)
            {
                CreateNewDatabase(view.DatabaseName, view.OpenAfterCreation);
            }
        }

        internal static void ShowOpenDatabase()
        {
            // Only the first entry of the returned collection is opened, as a database file.
            // Nothing happens when the collection is empty.
            DatabaseInformationCollection databaseInformationCollection = DatabaseViewManager.ShowOpenDatabase(mdiMain, DatabaseViewManager.DatabaseRootFolder, DatabaseViewManager.DefaultOpenDialogTitle, false);
            if ( databaseInformationCollection.Count > 0)
            {
                OpenDataFile(databaseInformationCollection[0].FilePath, FileType.DatabaseFile);
            }
        }

        internal static void ShowDatabaseManager()
        {
            // Lists every database under the root folder and shows them in the manager dialog.
            DatabaseInformationCollection databaseInformationCollection = DatabaseViewManager.GetDatabaseInformationItems(DatabaseViewManager.DatabaseRootFolder);
            DatabaseManagerView view = new DatabaseManagerView(databaseInformationCollection);
            view.ShowDialog(mdiMain);
        }

        internal static DatabaseInformationCollection ImportAsDatabase()
        {
            return DatabaseViewManager.ShowImportAsDatabase(mdiMain);
        }

        internal static void DeleteDatabase(DatabaseInformation dbInfo)
        {
            DatabaseViewManager.DeleteDatabase(dbInfo);
        }

        /// <summary>
        /// Opening goes through OpenDataFile as a database file, which skips the meter-licence
        /// check. The information is returned either way.
        /// </summary>
        public static DatabaseInformation CreateNewDatabase(string newDatabaseName, bool open)
        {
            DatabaseInformation dbInfo = DatabaseViewManager.CreateNewDatabase(newDatabaseName);
            if ( open)
            {
                OpenDataFile(dbInfo.FilePath, FileType.DatabaseFile);
            }
            return dbInfo;
        }

        internal static void UploadSelectedRouteToDevice(VMDevice.SelmetraDriveInfo fdi)
        {
            // Lists every database under the root so the user can pick a route. The completion
            // message appears after UploadRouteToDevice returns.
            DatabaseInformationCollection databaseInformationCollection = DatabaseViewManager.GetDatabaseInformationItems(DatabaseViewManager.DatabaseRootFolder);
            RouteSelector view = new RouteSelector(databaseInformationCollection);
            DialogResult result = view.ShowDialog(mdiMain);
            if (result == DialogResult.OK)
            {
                UploadRouteToDevice(fdi, view.SelectedDatabaseInformation, view.SelectedRouteName);
                MessageBox.Show(mdiMain, "Upload Complete!", Application.ProductName, MessageBoxButtons.OK);
            }
        }


        /// <summary>
        /// Demo routine used to generate test data. 
        /// </summary>
        /// <param name="baseFileName"></param>
        /// <param name="numberOfIntervals"></param>
        public static void DemoRouteDataFileGenerator(string dataFolder, string baseFileName, int numberOfIntervals, TimeSpan interval,
                                                        float vibrationChange, float crestFactorChange, float tempChange)
        {

            // Reads the base ESU setup once, then on each pass appends a scaled copy of every
            // location's most recent measurement and saves the whole database as a numbered TXT
            // file.
            string fileName = string.Format("{0}\\{1}.ESU", dataFolder, baseFileName);
            VMDatabase vmDatabase = VMDatabase.Create(fileName);


            // The database keeps every added copy, so pass i writes base plus i, as in Route0.TXT
            // and Route1.TXT, with all copies added so far. If each pass starts from the previous
            // copy, changes compound: with vibrationChange 1.1, a velocity of 2.0 becomes 2.2 and
            // then 2.42.
            for (int i = 0; i < numberOfIntervals; i++)
            {

                foreach (VMMachine machine in vmDatabase.Machines)
                {
                    foreach (VMLocation location in machine.Locations)
                    {
                        VMMeasurement mostRecentMeasurement = location.GetMostRecentMeasurement();
                        // A location with no measurements gets no copy.
                        if (mostRecentMeasurement != null)
                        {
                            // Vibration values scale by vibrationChange, crest factor by
                            // crestFactorChange and temperature by tempChange. Sensitivity is
                            // kept, and the timestamp moves forward by interval.
                            VMMeasurement measurementCopy = new VMMeasurement(mostRecentMeasurement.AccelerationPeak * vibrationChange,
                                                                              mostRecentMeasurement.AccelerationRMS * vibrationChange,
                                                                              mostRecentMeasurement.VelocityRMS * vibrationChange,
                                                                              mostRecentMeasurement.DisplacementRMS * vibrationChange,
                                                                              mostRecentMeasurement.CrestFactorPlus * crestFactorChange,
                                                                              mostRecentMeasurement.HFAccelerationPeak * vibrationChange,
                                                                              mostRecentMeasurement.HFAccelerationRMS * vibrationChange,
                                                                              mostRecentMeasurement.Temperature * tempChange,
                                                                              mostRecentMeasurement.SensorSensitivity, mostRecentMeasurement.TimeStamp + interval);
                            location.Measurements.Add(measurementCopy);
                        }
                    }
                }


                string outputFileName = string.Format("{0}\\{1}{2}.TXT", dataFolder, baseFileName, i.ToString());
                vmDatabase.SaveDataFile(outputFileName, true);
            }
        }

        internal static void SetLicenseLevel()
        {
            // The main window applies the new level first, and the open views follow.
            mdiMain.SetLicenseLevel();

            // close out documents that may now not have the correct license level rights. 
            // redo any configurations
            foreach (Form child in mdiMain.MdiChildren)
            {
                // MdiChildren returns an array, so closing forms inside the loop does not change
                // the sequence being walked.
                VMFileView vmFileView = (VMFileView)child;
                // A view closes when the licence flag for its source type is off. Data files need
                // ViewMeasurementsEnabled, database files DatabaseEnabled and setup files
                // EditSetupsEnabled. Views that stay reapply their own level.
                if (!LicenseSettings.ViewMeasurementsEnabled &
                     vmFileView.SourceFileType == FileType.DataFile)
                {
                    vmFileView.Close();
                }
                else if (!LicenseSettings.DatabaseEnabled & 
                            vmFileView.SourceFileType == FileType.DatabaseFile)
                {
                    vmFileView.Close();
                }
                else if (!LicenseSettings.EditSetupsEnabled & 
                            vmFileView.SourceFileType == FileType.SetupFile)
                {
                    vmFileView.Close();
                }
                else
                {
                    vmFileView.SetLicenseLevel();
                }
            }
        }

        public static void AddMissingMeasurementLocations(VMDatabase vmDatabase)
        {
            // Set when any machine has no locations. It only decides whether the single warning
            // below is shown.
            bool hasMachineWithoutLocations = false;
            foreach (VMMachine vmMachine in vmDatabase.Machines)
            {
                if (vmMachine.Locations.Count == 0)
                {
                    hasMachineWithoutLocations = true;
                }
            }

            if (hasMachineWithoutLocations)
            {
                // One message is shown however many machines are affected, before any change is
                // made.
                MessageBox.Show(mdiMain, "One or more machines have no measurement locations defined.\nDefault measurment locations will be to each of these machines.", Application.ProductName, MessageBoxButtons.OK);
            }

            // Each machine without locations gets one location named after the machine's
            // description and stamped with the current time. The change is made in memory, so it
            // is saved with the database.
            foreach (VMMachine vmMachine in vmDatabase.Machines)
            {
                if (vmMachine.Locations.Count == 0)
                {
                    VMLocation vmLocation = new VMLocation(vmMachine.Description, DateTime.Now);
                    vmMachine.AddLocation(vmLocation);
                }
            }

        }

    }
}
