/*
 * Drives the running program end to end through the App helper. Each test sets licence flags,
 * mounts a folder holding a meter database, and raises the device-change message on the UI thread.
 * It then answers the modal dialogs that follow with handlers queued beforehand, and checks
 * setup.csv, the meter's database files, the route assignments and the plant databases. Every test
 * clears messages first, and its finally block closes all MDI children and drops the licences
 * through End. Assignments made for a serial are cleared there as well. Each test uses its own
 * serial, so mounts, assignments and licences do not carry over between tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using VibrationMeter;
using VMM;
using Xunit;

// The meter from the program's start: it comes and goes, routes and setups go
// onto it and its readings come into databases. The meter is a folder bind-mounted at a mount point
// named by its label; each test mounts its own.
public class MeterJobsTests
{
    // The meter's stand-in, holding MAIN_DB.TXT with the given content.
    sealed class Meter : IDisposable
    {
        /// <summary>
        /// Content is the real folder; Mount is the path the program sees, and every file check
        /// goes through Mount.
        /// </summary>
        public readonly string Content, Mount;

        public Meter(string serial, VMDatabase readings)
        {
            // Each serial gets its own folder under App.Root.
            string dir = Path.Combine(App.Root, "meterjobs-" + serial);
            Content = Path.Combine(dir, "content");
            Mount = Path.Combine(dir, "F805_DEVDB");
            Directory.CreateDirectory(Content);
            Directory.CreateDirectory(Mount);
            // The serial is written into the readings so that the meter reports it, and the
            // licence enables that same serial.
            readings.DeviceSerialNumber = serial;
            readings.SaveDataFile(Path.Combine(Content, "MAIN_DB.TXT"), true);
            // The constructor fails the test at once if mounting fails, before any UI work starts.
            Assert.True(Run("mount", string.Format("--bind \"{0}\" \"{1}\"", Content, Mount)), "The meter's stand-in could not be mounted: mount --bind needs root.");
        }

        public string File(string name) { return Path.Combine(Mount, name); }

        // The program's timer may find the meter first; either way the arrival runs on the UI thread.
        public void Arrive()
        {
            App.Do(() => VMDevice.ProcessDeviceChange(0x8000));
            // Waits until the program's drive list holds this mount. The check itself runs on the
            // UI thread, where that list is kept.
            App.WaitFor(() => App.Do(() => VMDevice.curSelmetraDrives.Any(d => d.DeviceDriveInfo.Name == Mount)));
        }

        public void Dispose()
        {
            // The folder is unmounted before the device change is raised, so the program finds the
            // drive gone. The exit code is not checked, because tests call Dispose early to make
            // the meter leave and the using block then calls it again.
            Run("umount", string.Format("\"{0}\"", Mount));
            App.Do(() => VMDevice.ProcessDeviceChange(0x8004));
        }
    }

    static bool Run(string file, string args)
    {
        Process process = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true });
        process.WaitForExit();
        // Success means exit code 0; the error output is captured instead of printed.
        return process.ExitCode == 0;
    }

    /// <summary>
    /// Builds a machine with one location and one measurement per time given. With no times, the
    /// location is empty, which is the form a route file uses.
    /// </summary>
    static VMMachine Machine(string name, string location, params DateTime[] readings)
    {
        VMMachine machine = new VMMachine(name, VMMachineCategory.AxialFlowFan, VMRpmRange.GreaterThan600rpm);
        VMLocation loc = new VMLocation(location, new DateTime(2024, 1, 1));
        foreach (DateTime time in readings)
            loc.AddMeasurement(new VMMeasurement(0.5f, 0.3f, 0.0005f, 0.0001f, 1f, 0.2f, 0.1f, 20f, 1f, time));
        machine.AddLocation(loc);
        return machine;
    }

    /// <summary>
    /// Old is earlier than both New readings; the import counts below depend on this order.
    /// </summary>
    static readonly DateTime Old = new DateTime(2024, 2, 1, 9, 0, 0), New1 = new DateTime(2024, 3, 1, 9, 0, 0), New2 = new DateTime(2024, 3, 2, 9, 0, 0);

    // The meter's readings: Pump1 is on the route, Comp9 is not.
    static VMDatabase Readings()
    {
        // Two machines, each with two readings, New1 and New2.
        VMDatabase db = VMDatabase.Create();
        db.Machines.Add(Machine("Pump1", "DE", New1, New2));
        db.Machines.Add(Machine("Comp9", "Inlet", New1, New2));
        return db;
    }

    // A database holding Pump1 with one old reading, and its route Line1 with Pump1.
    static DatabaseInformation Plant(string name)
    {
        DatabaseInformation dbInfo = new DatabaseInformation(name, Path.Combine(DatabaseViewManager.DatabaseRootFolder, name));
        Directory.CreateDirectory(dbInfo.RouteFolder);
        VMDatabase db = VMDatabase.Create();
        db.Machines.Add(Machine("Pump1", "DE", Old));
        // Written under another name and moved: a database object last saved to an .EDB deletes
        // that folder's lock when it is collected.
        db.SaveDataFile(dbInfo.FilePath + ".TXT", true);
        File.Move(dbInfo.FilePath + ".TXT", dbInfo.FilePath);
        VMDatabase route = VMDatabase.Create();
        route.Machines.Add(Machine("Pump1", "DE"));
        // The route holds Pump1/DE with no readings and no Comp9.
        route.SaveDataFile(Path.Combine(dbInfo.RouteFolder, "Line1.ESU"), false);
        return dbInfo;
    }

    /// <summary>
    /// Reduces a database to sorted "machine/location:count" strings so that contents can be
    /// compared regardless of order; a fresh Plant database gives { "Pump1/DE:1" }.
    /// </summary>
    static string[] Content(string path)
    {
        return VMDatabase.Create(path).Machines
            .SelectMany(m => m.Locations.Select(l => string.Format("{0}/{1}:{2}", m.Description, l.Description, l.Measurements.Count)))
            .OrderBy(s => s).ToArray();
    }

    /// <summary>
    /// View-measurements is enabled only when a serial is given. A serial is added to the enabled
    /// devices without clearing the others, so End clears them by passing null. The new level is
    /// then applied on the UI thread.
    /// </summary>
    static void Licence(bool database, string serial)
    {
        LicenseSettings.DatabaseEnabled = database;
        LicenseSettings.ViewMeasurementsEnabled = serial != null;
        if (serial != null) LicenseSettings.EnabledDevices.Add(serial);
        else LicenseSettings.EnabledDevices.Clear();
        App.Do(() => Program.SetLicenseLevel());
    }

    static void End()
    {
        // Closing every MDI child lets the next test start with no views open, which the lock test
        // checks.
        App.Do(() => { foreach (Form child in Program.MdiMain.MdiChildren) child.Close(); });
        Licence(false, null);
    }

    static ToolBase Tool(string key)
    {
        return Program.MdiMain.UtmParent.Tools[key];
    }

    static void ClickTool(string key)
    {
        // Calls the main form's private tool-click handler by reflection with the tool's event
        // arguments, so the same path as a ribbon click runs on the UI thread. Any modal dialog it
        // opens has to be answered by a handler queued before this call.
        App.Do(() => typeof(ExplorerParentView).GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Program.MdiMain, new object[] { Program.MdiMain.UtmParent, new ToolClickEventArgs(Tool(key)) }));
    }

    // The view on a file, whichever separators its path was joined with.
    static VMFileView View(string path)
    {
        // Returns null when no view is open on the path; WaitFor polls on that.
        return App.Do(() => Program.MdiMain.MdiChildren.Cast<VMFileView>().FirstOrDefault(v => v.Database.FilePath.Replace('\\', '/') == path.Replace('\\', '/')));
    }

    static T Find<T>(Form f, string name) where T : Control
    {
        // Searches all nested controls and takes the first match; a missing name throws.
        return (T)f.Controls.Find(name, true)[0];
    }

    // Queues a handler for the next T: fill runs, then the named button is clicked, so the
    // dialog's own checks run; a dialog still open after that is cancelled.
    static void Click<T>(Action<T> fill, string button = "buttonOK") where T : Form
    {
        App.Answer(f =>
        {
            // Declining forms of other types leaves them alone.
            if (!(f is T)) return false;
            // The work is posted rather than run here, so it happens once the dialog's message
            // loop is running.
            f.BeginInvoke(new Action(() =>
            {
                try
                {
                    fill((T)f);
                    if (button != null) Find<Button>(f, button).PerformClick();
                }
                finally
                {
                    // Setting DialogResult ends ShowDialog, so a refused OK or a throwing fill
                    // does not hang the test. A result already set by the button is kept.
                    if (f.Visible && f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
                }
            }));
            return true;
        });
    }

    static void SelectDatabase(ListBox list, DatabaseInformation dbInfo)
    {
        // Some lists are data-bound and others filled directly, so the data source is used when
        // set and the items otherwise.
        System.Collections.IEnumerable items = (System.Collections.IEnumerable)list.DataSource ?? list.Items;
        list.SelectedItem = items.Cast<DatabaseInformation>().First(d => d.FileName == dbInfo.FileName);
    }

    [Fact]
    public void MeterArrivesAndGoes_DeviceToolsFollow_AndOpenShowsItsReadings()
    {
        App.Start();
        App.ClearMessages();
        // Only meter viewing is licensed here, not databases.
        Licence(false, "H10B3");
        try
        {
            using (Meter meter = new Meter("H10B3", Readings()))
            {
                meter.Arrive();
                // The arrival alone opens a view on the meter's MAIN_DB.TXT.
                App.WaitFor(() => View(meter.File("MAIN_DB.TXT")) != null);
                App.Do(() =>
                {
                    Assert.Equal("H10B3", ((VMDevice.SelmetraDriveInfo)((ComboBoxTool)Tool("Device")).Value).DeviceSerialNumber);
                    Assert.Equal("Connected", Tool("Connected").SharedProps.Caption);
                    Assert.True(Tool("OpenDevice").SharedProps.Enabled && Tool("Upload").SharedProps.Enabled);
                    // The view is closed so that the OpenDevice tool has to reopen it.
                    View(meter.File("MAIN_DB.TXT")).Close();
                });
                ClickTool("OpenDevice");
                Assert.Equal(new[] { "Comp9", "Pump1" }, App.Do(() => View(meter.File("MAIN_DB.TXT")).Database.Machines.Select(m => m.Description).OrderBy(s => s).ToArray()));

                // The meter leaves early: its view closes and the device tools reset.
                meter.Dispose();
                Assert.Null(View(meter.File("MAIN_DB.TXT")));
                App.Do(() =>
                {
                    Assert.Null(((ComboBoxTool)Tool("Device")).Value);
                    Assert.Equal("None", Tool("Connected").SharedProps.Caption);
                    Assert.False(Tool("OpenDevice").SharedProps.Enabled || Tool("Upload").SharedProps.Enabled);
                });
            }
            Assert.Empty(App.Errors);
        }
        finally { End(); }
    }

    [Fact]
    public void UploadRoute_FromTheRibbon_WritesSetupCsvAndTheAssignment()
    {
        App.Start();
        App.ClearMessages();
        Licence(true, "H10B4");
        try
        {
            DatabaseInformation plant = Plant("Meter Ribbon");
            using (Meter meter = new Meter("H10B4", Readings()))
            {
                // The meter has no assignment, so its arrival raises this prompt, which is
                // accepted with its defaults.
                Click<PromptToImportUnassignedData>(f => { });
                meter.Arrive();
                App.WaitFor(() => View(meter.File("MAIN_DB.TXT")) != null);

                // The route selector opens modally from the tool, so its handler is queued before
                // the click.
                Click<RouteSelector>(f =>
                {
                    SelectDatabase(Find<ListBox>(f, "listBoxDatabases"), plant);
                    Find<ListView>(f, "listViewRoutes").Items.Cast<ListViewItem>().Single(i => i.Text == "Line1").Selected = true;
                });
                ClickTool("UploadRoute");

                // setup.csv on the meter carries the serial and the route's Pump1, but not Comp9,
                // which is only in the meter's readings.
                string csv = File.ReadAllText(meter.File("setup.csv"));
                Assert.Contains("*MeterSerialNumber:H10B4", csv);
                Assert.Contains("$Pump1,DE,", csv);
                Assert.DoesNotContain("Comp9", csv);
                Assert.Contains("Upload Complete!", App.Messages);
                Assignment assignment = RouteManager.GetAssignment("H10B4");
                // The assignment records the database by name, without its extension, together
                // with the route.
                Assert.Equal(new[] { "Meter Ribbon", "Line1" }, new[] { assignment.DatabaseName, assignment.RouteName });
                Assert.False(assignment.IsCleared);
                Assert.Contains("<SerialNumber>H10B4</SerialNumber>", File.ReadAllText(Path.Combine(RouteManager.AssignmentRootFolder, "Assignments.xml")));
            }
            Assert.Empty(App.Errors);
        }
        finally { RouteManager.ClearAssignment("H10B4"); End(); }
    }

    [Fact]
    public void UploadRoute_FromTheDatabaseManager_WritesTheMetersDatabaseFiles()
    {
        App.Start();
        App.ClearMessages();
        Licence(true, "H10B5");
        try
        {
            DatabaseInformation plant = Plant("Meter Manager");
            using (Meter meter = new Meter("H10B5", Readings()))
            {
                // A meter that keeps a database map takes the route as its own database files.
                File.WriteAllText(meter.File("DB_MAP.TXT"), "");
                File.WriteAllText(meter.File("DB_DELETEMAP.TXT"), "");
                Click<PromptToImportUnassignedData>(f => { });
                meter.Arrive();
                App.WaitFor(() => View(meter.File("MAIN_DB.TXT")) != null);

                // Handlers are queued in the order the dialogs appear: first the device choice,
                // then the manager, which uploads and is closed with buttonClose.
                Click<SelectSelmetraDevice>(f =>
                {
                    ListBox devices = Find<ListBox>(f, "listBoxDevices");
                    devices.SelectedItem = devices.Items.Cast<VMDevice.SelmetraDriveInfo>().Single(d => d.DeviceSerialNumber == "H10B5");
                });
                Click<DatabaseManagerView>(f =>
                {
                    SelectDatabase(Find<ListBox>(f, "listBoxDatabases"), plant);
                    Find<ListBox>(f, "listBoxRoutes").SelectedItem = "Line1";
                    Find<Button>(f, "buttonUploadRoute").PerformClick();
                }, "buttonClose");
                App.Do(() => Program.ShowDatabaseManager());

                // The meter's database is replaced by the route: Pump1/DE with no readings, and
                // Comp9 gone.
                Assert.Equal(new[] { "Pump1/DE:0" }, Content(meter.File("MAIN_DB.TXT")));
                Assert.NotEqual(0, new FileInfo(meter.File("DB_MAP.TXT")).Length);
                Assert.NotEqual(0, new FileInfo(meter.File("DB_DELETEMAP.TXT")).Length);
                // This path writes database files, not setup.csv.
                Assert.False(File.Exists(meter.File("setup.csv")));
                Assignment assignment = RouteManager.GetAssignment("H10B5");
                Assert.Equal(new[] { "Meter Manager", "Line1" }, new[] { assignment.DatabaseName, assignment.RouteName });
            }
            Assert.Empty(App.Errors);
        }
        finally { RouteManager.ClearAssignment("H10B5"); End(); }
    }

    [Fact]
    public void UploadSetup_WritesTheChosenSetupAsSetupCsv()
    {
        App.Start();
        App.ClearMessages();
        // A meter licence without the database licence is enough to upload a setup.
        Licence(false, "H10B6");
        try
        {
            VMDatabase setup = VMDatabase.Create();
            setup.Machines.Add(Machine("Press7", "Gear"));
            string setupPath = Path.Combine(App.Root, "Data", "Meter Setup.esu");
            setup.SaveDataFile(setupPath, false);
            using (Meter meter = new Meter("H10B6", Readings()))
            {
                meter.Arrive();
                App.WaitFor(() => View(meter.File("MAIN_DB.TXT")) != null);

                // Supplies the setup path to the file dialog that the tool opens.
                App.AnswerFile(setupPath);
                ClickTool("UploadSetup");

                string csv = File.ReadAllText(meter.File("setup.csv"));
                Assert.Contains("$Press7,Gear,", csv);
                Assert.DoesNotContain("Pump1", csv);
                Assert.Contains("Upload Complete!", App.Messages);

                // The step-by-step dialog sends the setup, then moves on when the meter goes away.
                UploadSetupsView steps = App.Do(() => new UploadSetupsView(VMDevice.curSelmetraDrives.Single(), setup));
                // Shown without a modal loop so the test can click through it and keep running.
                App.Do(() => { steps.Show(); Find<Button>(steps, "buttonCommand").PerformClick(); });
                meter.Dispose();
                // The step label is read and the dialog disposed in the same UI call.
                Assert.Equal("3", App.Do(() => { string step = Find<Label>(steps, "labelStepNumber").Text; steps.Dispose(); return step; }));
            }
            Assert.Empty(App.Errors);
        }
        finally { End(); }
    }

    [Fact]
    public void AssignedMeter_ImportsRecentReadings_AddsOffRouteAssetsToTheRoute_AndClearsTheAssignment()
    {
        App.Start();
        App.ClearMessages();
        Licence(true, "H10B7");
        try
        {
            DatabaseInformation plant = Plant("Meter Assigned");
            // The assignment is saved before arrival, so the meter arrives as assigned to Line1.
            RouteManager.SetAssignment("H10B7", "Meter Assigned", "Line1");
            RouteManager.SaveAssignments();
            using (Meter meter = new Meter("H10B7", Readings()))
            {
                Click<ImportMeasurementDataView>(f =>
                {
                    Find<CheckBox>(f, "checkBoxImportRecentMeasurementsOnly").Checked = true;
                    Find<CheckBox>(f, "checkBoxAddOffRouteAssetsToRoute").Checked = true;
                    Find<CheckBox>(f, "checkBoxClearRouteAssignement").Checked = true;
                });
                meter.Arrive();
                // Readings go to the assigned plant database, so the test waits for that view, not
                // the meter's.
                App.WaitFor(() => View(plant.FilePath) != null);
                Assert.Equal(FileType.DatabaseFile, View(plant.FilePath).SourceFileType);
            }
            End();
            // Recent-only adds one reading per location: Pump1 goes from 1 to 2, and Comp9, which
            // is off the route, arrives with 1.
            Assert.Equal(new[] { "Comp9/Inlet:1", "Pump1/DE:2" }, Content(plant.FilePath));
            // Comp9/Inlet joins the route, and the route keeps no readings.
            Assert.Equal(new[] { "Comp9/Inlet:0", "Pump1/DE:0" }, Content(Path.Combine(plant.RouteFolder, "Line1.ESU")));
            Assert.False(RouteManager.IsAssigned("H10B7"));
            Assert.Empty(App.Errors);
        }
        finally { End(); }
    }

    [Theory]
    [InlineData("radioButtonImportToLastAssignedDatabase")]
    [InlineData("radioButtonImportToSelectedDatabase")]
    [InlineData("radioButtonImportToNewDatabase")]
    [InlineData("radioButton1")]
    public void UnassignedMeter_ReadingsGoWhereTheUserChooses(string choice)
    {
        App.Start();
        App.ClearMessages();
        Licence(true, "H10B8");
        try
        {
            // choice.Length gives each case its own database names: 39, 35, 30 and 12.
            DatabaseInformation plant = Plant("Meter Unassigned " + choice.Length);
            DatabaseInformation fresh = new DatabaseInformation("Meter New " + choice.Length, Path.Combine(DatabaseViewManager.DatabaseRootFolder, "Meter New " + choice.Length));
            // Setting and then clearing the assignment leaves the meter unassigned while the plant
            // stays on record as its last database, which the last-assigned choice uses.
            RouteManager.SetAssignment("H10B8", plant.FileName.Replace(".EDB", ""), "Line1");
            RouteManager.ClearAssignment("H10B8");
            using (Meter meter = new Meter("H10B8", Readings()))
            {
                Click<PromptToImportUnassignedData>(f => Find<RadioButton>(f, choice).Checked = true);
                // Choosing a selected or a new database opens one more dialog, queued here in
                // advance.
                if (choice == "radioButtonImportToSelectedDatabase")
                    Click<OpenDatabaseDialog>(f => SelectDatabase(Find<ListBox>(f, "listBoxDatabases"), plant));
                if (choice == "radioButtonImportToNewDatabase")
                    Click<PromptNewDatabaseName>(f => Find<TextBox>(f, "textBoxDatabaseName").Text = fresh.FileName.Replace(".EDB", ""));
                meter.Arrive();
                // The view to wait for is the meter's own file, the new database, or the plant,
                // depending on the choice.
                string shown = choice == "radioButton1" ? meter.File("MAIN_DB.TXT") : choice == "radioButtonImportToNewDatabase" ? fresh.FilePath : plant.FilePath;
                App.WaitFor(() => View(shown) != null);
            }
            End();
            string[] imported = { "Comp9/Inlet:2", "Pump1/DE:3" };
            // Importing everything adds both readings per location: Pump1 goes from 1 to 3 and
            // Comp9 gets 2. Viewing only, or importing into a new database, leaves the plant at 1.
            Assert.Equal(choice == "radioButton1" || choice == "radioButtonImportToNewDatabase" ? new[] { "Pump1/DE:1" } : imported, Content(plant.FilePath));
            Assert.Equal(choice == "radioButtonImportToNewDatabase", File.Exists(fresh.FilePath));
            if (choice == "radioButtonImportToNewDatabase")
                Assert.Equal(new[] { "Comp9/Inlet:2", "Pump1/DE:2" }, Content(fresh.FilePath));
            Assert.Empty(App.Errors);
        }
        finally { End(); }
    }

    [Fact]
    public void RouteSelector_ShowsTheAssignmentOfAnOpenDatabase()
    {
        App.Start();
        App.ClearMessages();
        // No meter is licensed or mounted in this test.
        Licence(true, null);
        try
        {
            DatabaseInformation plant = Plant("Meter Locked");
            RouteManager.SetAssignment("H10B9", "Meter Locked", "Line1");
            App.Do(() => Program.OpenDataFile(plant.FilePath, FileType.DatabaseFile));
            string[] row = null;
            // Captures the first route row, then cancels, so nothing is uploaded.
            Click<RouteSelector>(f =>
            {
                SelectDatabase(Find<ListBox>(f, "listBoxDatabases"), plant);
                row = Find<ListView>(f, "listViewRoutes").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            }, "buttonCancel");
            App.Do(() => Program.UploadSelectedRouteToDevice(null));
            // The database open in the program is listed as locked.
            Assert.Equal("Meter Locked (LOCKED)", plant.Name);
            // The row shows the route, the assignment date (today) and the serial.
            Assert.Equal(new[] { "Line1", DateTime.Now.ToShortDateString(), "H10B9" }, row);
        }
        finally { RouteManager.ClearAssignment("H10B9"); End(); }
    }

    [Fact]
    public void AssignedMeter_TargetLockedByAnotherUser_IsRefusedAndNothingImported()
    {
        App.Start();
        App.ClearMessages();
        Licence(true, "H10BA");
        try
        {
            DatabaseInformation plant = Plant("Meter Held");
            // A lock file naming another user and machine holds the plant database.
            File.WriteAllText(VMDatabase.GetLockFilePath(plant.FilePath), "USER = someone\r\nMACHINE = elsewhere");
            RouteManager.SetAssignment("H10BA", "Meter Held", "Line1");
            using (Meter meter = new Meter("H10BA", Readings()))
            {
                meter.Arrive();
                // Any message ends the wait, because no view is expected to open.
                App.WaitFor(() => App.Messages.Count > 0);
            }
            Assert.Contains("locked by:", App.Messages.Single());
            // Refused before the import dialog: it is never shown and no view opens.
            Assert.DoesNotContain("ImportMeasurementDataView", App.Modals);
            Assert.Empty(App.Do(() => Program.MdiMain.MdiChildren));
            // Once the lock is removed, the plant still holds only its one old reading.
            File.Delete(VMDatabase.GetLockFilePath(plant.FilePath));
            Assert.Equal(new[] { "Pump1/DE:1" }, Content(plant.FilePath));
        }
        finally { RouteManager.ClearAssignment("H10BA"); End(); }
    }
}
