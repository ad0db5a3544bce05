/*
 * Drives the program's database and route jobs through its own entry points on the UI thread:
 * Program.ShowNewDatabase, ShowOpenDatabase and ShowDatabaseManager, and a database view's private
 * ribbon handler. Each modal dialog a job opens is answered by a handler queued with App before
 * the call that opens it; handlers match by form type, so two dialogs of one kind are answered in
 * the order their handlers were queued. Each test starts the shared program, clears App's kept
 * messages, turns the database licence flags on, and in finally closes every view and turns the
 * flags off again. Results are checked through DatabaseViewManager's listing of the root folder
 * and by reading the files back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using VibrationMeter;
using VMM;
using Xunit;

// Databases and routes, from the program's start.
public class DatabaseJobsTests
{
    /// <summary>
    /// Controls.Find with true also searches nested containers. Indexing [0] throws
    /// IndexOutOfRangeException when no control has that name.
    /// </summary>
    static T Find<T>(Form f, string name) where T : Control
    {
        return (T)f.Controls.Find(name, true)[0];
    }

    // Queues a handler for the next T: fill runs, then the named button is clicked, so the
    // dialog's own checks run; a dialog that is still open after that is cancelled.
    static void Click<T>(Action<T> fill, string button = "buttonOK") where T : Form
    {
        // Returning false for any other form leaves the handler queued for a later modal.
        App.Answer(f =>
        {
            if (!(f is T)) return false;
            // Fill and click are posted, so they run after App's tick has finished and left its
            // lock. A click that opens a nested dialog therefore runs that dialog's loop outside
            // the handler call.
            f.BeginInvoke(new Action(() =>
            {
                fill((T)f);
                if (button != null) Find<Button>(f, button).PerformClick();
                // A dialog whose own check refused the click stays open. Cancelling it lets the
                // Show call return instead of waiting. With button null, only fill runs, and the
                // dialog is cancelled unless fill closed it.
                if (f.Visible && f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
            }));
            return true;
        });
    }

    /// <summary>
    /// SetLicenseLevel makes the program apply the two flags just set. Every test calls this with
    /// false in its finally.
    /// </summary>
    static void Licence(bool on)
    {
        LicenseSettings.DatabaseEnabled = on;
        LicenseSettings.ViewMeasurementsEnabled = on;
        App.Do(() => Program.SetLicenseLevel());
    }

    static DatabaseInformation Listed(string name)
    {
        // Returns null when no database under the root folder has the file name "name.EDB". The
        // tests use that null to show a database was or was not made.
        return DatabaseViewManager.GetDatabaseInformationItems(DatabaseViewManager.DatabaseRootFolder)
            .FirstOrDefault(d => d.FileName == name + ".EDB");
    }

    static string[] Machines(string path)
    {
        // Reads the file anew, so the order returned is the stored order. The route checks compare
        // that order.
        return VMDatabase.Create(path).Machines.Select(m => m.Description).ToArray();
    }

    // A data file as the meter writes it: three machines, two categories, one reading each.
    static string DataFile(string name)
    {
        VMDatabase db = VMDatabase.Create();
        // This serial number lets the manager test show that an imported database's serial number
        // comes out empty.
        db.DeviceSerialNumber = "SN10";
        // Pump 1 is the only Boiler_Feed_Pump. A filter that unchecks that category therefore
        // leaves only Fan 2 and Motor 3.
        foreach (var m in new[] { Tuple.Create("Pump 1", VMMachineCategory.Boiler_Feed_Pump), Tuple.Create("Fan 2", VMMachineCategory.AxialFlowFan), Tuple.Create("Motor 3", VMMachineCategory.AxialFlowFan) })
        {
            VMMachine machine = new VMMachine(m.Item1, m.Item2, VMRpmRange.GreaterThan600rpm);
            VMLocation location = new VMLocation("DE", new DateTime(2024, 1, 1));
            location.AddMeasurement(new VMMeasurement(0.5f, 0.3f, 0.0005f, 0.0001f, 1f, 0.2f, 0.1f, 20f, 1f, new DateTime(2024, 5, 1, 12, 0, 0)));
            machine.AddLocation(location);
            db.Machines.Add(machine);
        }
        string path = Path.Combine(App.Root, "Data", name + ".TXT");
        // Passing true writes the readings along with the machines and locations.
        db.SaveDataFile(path, true);
        return path;
    }

    static void CloseViews()
    {
        // Runs on the UI thread. Each test calls it in finally, so the next test finds no view
        // open.
        App.Do(() => { foreach (Form child in Program.MdiMain.MdiChildren) child.Close(); });
    }

    [Fact]
    public void NewDatabase_IsCreatedAndOpenedOnlyWhenAsked()
    {
        App.Start();
        App.ClearMessages();
        Licence(true);
        try
        {
            Click<PromptNewDatabaseName>(f =>
            {
                Find<TextBox>(f, "textBoxDatabaseName").Text = "Jobs New Closed";
                Find<CheckBox>(f, "checkBoxOpenAfterCreation").Checked = false;
            });
            App.Do(() => Program.ShowNewDatabase());
            DatabaseInformation closed = Listed("Jobs New Closed");
            Assert.NotNull(closed);
            // GetDatabaseView returns null for a database that exists but was never opened in a
            // view.
            Assert.Null(App.Do(() => Program.GetDatabaseView(closed.FilePath)));

            // With the open-after-creation box left as the dialog sets it, the new database opens
            // in a view with no machines.
            Click<PromptNewDatabaseName>(f => Find<TextBox>(f, "textBoxDatabaseName").Text = "Jobs New Open");
            App.Do(() => Program.ShowNewDatabase());
            VMFileView view = App.Do(() => Program.GetDatabaseView(Listed("Jobs New Open").FilePath));
            Assert.NotNull(view);
            Assert.Empty(view.Database.Machines);

            // A name already taken is refused, and so is one a folder can't hold.
            Click<PromptNewDatabaseName>(f => Find<TextBox>(f, "textBoxDatabaseName").Text = "Jobs New Closed");
            App.Do(() => Program.ShowNewDatabase());
            // A name with a slash is refused with the generic prompt. The folder check after it
            // shows that no "a" folder was made under the root.
            Click<PromptNewDatabaseName>(f => Find<TextBox>(f, "textBoxDatabaseName").Text = "a/b");
            App.Do(() => Program.ShowNewDatabase());
            // Messages holds each message box's text exactly, including the "\n" line break.
            Assert.Contains("A database named Jobs New Closed already exists.\nPlease try a different name.", App.Messages);
            Assert.Contains(App.Messages, m => m.StartsWith("Please enter a database name"));
            Assert.False(Directory.Exists(Path.Combine(DatabaseViewManager.DatabaseRootFolder, "a")));
            Assert.Empty(App.Errors);
        }
        finally
        {
            CloseViews();
            Licence(false);
        }
    }

    [Fact]
    public void OpenDatabase_OpensTheChosenOne_AndRefusesOneLockedByAnotherUser()
    {
        App.Start();
        App.ClearMessages();
        Licence(true);
        try
        {
            // These are made through DatabaseViewManager, so neither opens in a view.
            DatabaseInformation free = App.Do(() => DatabaseViewManager.CreateNewDatabase("Jobs Open"));
            DatabaseInformation locked = App.Do(() => DatabaseViewManager.CreateNewDatabase("Jobs Locked"));
            // The databases written above drop their folder's lock when collected: collect them first.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // A lock file naming another user and machine, in the KEY = value form the dialog
            // reads back as "Locked by User: someone".
            File.WriteAllText(VMDatabase.GetLockFilePath(locked.FilePath), "USER = someone\r\nMACHINE = other-pc");

            Click<OpenDatabaseDialog>(f =>
            {
                ListBox list = Find<ListBox>(f, "listBoxDatabases");
                list.SelectedItem = list.Items.Cast<DatabaseInformation>().First(d => d.FileName == "Jobs Open.EDB");
            });
            App.Do(() => Program.ShowOpenDatabase());
            Assert.NotNull(App.Do(() => Program.GetDatabaseView(free.FilePath)));

            // Filled on the UI thread inside the handler before OK is clicked. ShowOpenDatabase
            // runs the dialog modally, so both are set by the time it returns.
            string shown = null, lockUser = null;
            Click<OpenDatabaseDialog>(f =>
            {
                ListBox list = Find<ListBox>(f, "listBoxDatabases");
                list.SelectedItem = list.Items.Cast<DatabaseInformation>().First(d => d.FileName == "Jobs Locked.EDB");
                // GetItemText gives the list's display text, where a locked database carries "
                // (LOCKED)" after its name.
                shown = list.GetItemText(list.SelectedItem);
                lockUser = Find<Label>(f, "labelLockUser").Text;
            });
            App.Do(() => Program.ShowOpenDatabase());
            Assert.Equal("Jobs Locked (LOCKED)", shown);
            Assert.Equal("Locked by User: someone", lockUser);
            // OK on the locked database shows a message naming both the user and the machine, and
            // no view opens.
            Assert.Contains(App.Messages, m => m.StartsWith("Unable to open database file:") && m.Contains("someone") && m.Contains("other-pc"));
            Assert.Null(App.Do(() => Program.GetDatabaseView(locked.FilePath)));
            Assert.Empty(App.Errors);
        }
        finally
        {
            CloseViews();
            Licence(false);
        }
    }

    [Fact]
    public void DatabaseManager_ListsCreatesImportsAndDeletes()
    {
        App.Start();
        App.ClearMessages();
        Licence(true);
        // Written before the try, so the import below has a source file to read.
        string source = DataFile("Jobs Source");
        string[] before = null, afterAdding = null, afterDeleting = null;
        try
        {
            // All of the manager's work runs inside one posted action. ShowDatabaseManager returns
            // only once buttonClose is clicked. Each nested answer is queued just before the
            // button that opens its dialog.
            App.Answer(f =>
            {
                if (!(f is DatabaseManagerView)) return false;
                f.BeginInvoke(new Action(() =>
                {
                    ListBox list = Find<ListBox>(f, "listBoxDatabases");
                    // Reads the list's display texts afresh on each call, so before, afterAdding
                    // and afterDeleting each catch the list's state at that moment.
                    Func<string[]> names = () => list.Items.Cast<object>().Select(list.GetItemText).ToArray();
                    before = names();
                    Click<PromptNewDatabaseName>(p =>
                    {
                        Find<TextBox>(p, "textBoxDatabaseName").Text = "Jobs Manager New";
                        Find<CheckBox>(p, "checkBoxOpenAfterCreation").Checked = false;
                    });
                    Find<Button>(f, "buttonNewDatabase").PerformClick();
                    // The import asks first for a file, answered by AnswerFile, and then for a
                    // name, answered by the DatabaseNameView handler.
                    App.AnswerFile(source);
                    Click<DatabaseNameView>(p => Find<TextBox>(p, "textBoxDatabaseName").Text = "Jobs Imported");
                    Find<Button>(f, "buttonImportAsDatabase").PerformClick();
                    afterAdding = names();
                    list.SelectedItem = list.Items.Cast<DatabaseInformation>().First(d => d.FileName == "Jobs Manager New.EDB");
                    // A report kept in the database's folder goes with it.
                    Directory.CreateDirectory(((DatabaseInformation)list.SelectedItem).ReportFolder);
                    File.WriteAllText(Path.Combine(((DatabaseInformation)list.SelectedItem).ReportFolder, "Report.txt"), "report");
                    // Answers the delete confirmation. Its text is checked below.
                    App.Reply(DialogResult.OK);
                    // The finally clicks buttonClose even if the delete throws. Without that click
                    // the manager stays open and ShowDatabaseManager never returns.
                    try { Find<Button>(f, "buttonDeleteDatabase").PerformClick(); }
                    finally
                    {
                        afterDeleting = names();
                        Find<Button>(f, "buttonClose").PerformClick();
                    }
                }));
                return true;
            });
            App.Do(() => Program.ShowDatabaseManager());

            Assert.DoesNotContain("Jobs Imported", before);
            Assert.Contains("Jobs Manager New", afterAdding);
            Assert.Contains("Jobs Imported", afterAdding);
            Assert.DoesNotContain("Jobs Manager New", afterDeleting);
            Assert.Contains("Jobs Imported", afterDeleting);
            // Deleting removes the database's whole folder, including the report written into it
            // above.
            Assert.False(Directory.Exists(Path.Combine(DatabaseViewManager.DatabaseRootFolder, "Jobs Manager New")));
            DatabaseInformation imported = Listed("Jobs Imported");
            // The imported database keeps the machines in the source file's order.
            Assert.Equal(new[] { "Pump 1", "Fan 2", "Motor 3" }, Machines(imported.FilePath));
            // The source file carried "SN10", but the imported database's serial number is empty.
            Assert.Equal(string.Empty, VMDatabase.Create(imported.FilePath).DeviceSerialNumber);
            Assert.Contains(App.Messages, m => m.StartsWith("Are you sure you wish to delete database: Jobs Manager New"));
            Assert.Empty(App.Errors);
        }
        finally
        {
            CloseViews();
            Licence(false);
        }
    }

    [Fact]
    public void DatabaseManager_DeletesNeitherAnOpenDatabaseNorOneLockedByAnotherUser()
    {
        App.Start();
        App.ClearMessages();
        Licence(true);
        try
        {
            // Passing true opens the new database in a view. Its delete is refused below with the
            // "is open" message.
            DatabaseInformation open = App.Do(() => Program.CreateNewDatabase("Jobs Keep Open", true));
            DatabaseInformation locked = App.Do(() => DatabaseViewManager.CreateNewDatabase("Jobs Keep Locked"));
            // Collected for the same reason as in the open test, before the other user's lock file
            // is written.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            File.WriteAllText(VMDatabase.GetLockFilePath(locked.FilePath), "USER = someone\r\nMACHINE = other-pc");
            App.Answer(f =>
            {
                if (!(f is DatabaseManagerView)) return false;
                f.BeginInvoke(new Action(() =>
                {
                    ListBox list = Find<ListBox>(f, "listBoxDatabases");
                    foreach (string name in new[] { "Jobs Keep Open.EDB", "Jobs Keep Locked.EDB" })
                    {
                        list.SelectedItem = list.Items.Cast<DatabaseInformation>().First(d => d.FileName == name);
                        // Queued before each delete attempt, so each attempt's first message box
                        // is answered with OK.
                        App.Reply(DialogResult.OK);
                        Find<Button>(f, "buttonDeleteDatabase").PerformClick();
                    }
                    Find<Button>(f, "buttonClose").PerformClick();
                }));
                return true;
            });
            App.Do(() => Program.ShowDatabaseManager());
            Assert.Contains("Database Jobs Keep Open is open. Please close it first.", App.Messages);
            Assert.Contains(App.Messages, m => m.StartsWith("Database Jobs Keep Locked is currently locked by:") && m.Contains("someone"));
            // Both files survive, so both refusals took effect.
            Assert.True(File.Exists(open.FilePath));
            Assert.True(File.Exists(locked.FilePath));
            Assert.Empty(App.Errors);
        }
        finally
        {
            CloseViews();
            Licence(false);
        }
    }

    static void ClickTool(VMFileView view, string key)
    {
        // Calls the private ribbon handler with a null sender, as a click on the tool with that
        // key would. Callers wrap it in App.Do, so it runs on the UI thread.
        typeof(VMFileView).GetMethod("utmChild_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(view, new object[] { null, new ToolClickEventArgs(Tool(view, key)) });
    }

    static ToolBase Tool(VMFileView view, string key)
    {
        // Reads the view's private utmChild manager, whose Tools collection is indexed by tool
        // key.
        UltraToolbarsManager tools = (UltraToolbarsManager)typeof(VMFileView).GetField("utmChild", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
        return tools.Tools[key];
    }

    static void Select(ListBox list, params string[] items)
    {
        list.ClearSelected();
        // Each item is looked up by its text. IndexOf returns -1 for an item not in the list, and
        // SetSelected throws on it.
        foreach (string item in items) list.SetSelected(list.Items.IndexOf(item), true);
    }

    [Fact]
    public void Routes_NewEditCopyDelete_FromTheDatabaseView()
    {
        App.Start();
        App.ClearMessages();
        Licence(true);
        try
        {
            // The machines come from a data file written by DataFile. The database is then opened
            // as a database view.
            DatabaseInformation info = App.Do(() => DatabaseViewManager.ImportAsDatabase("Jobs Routes", DataFile("Jobs Routes Source")));
            VMFileView view = App.Do(() => Program.OpenDataFile(info.FilePath, FileType.DatabaseFile));
            ComboBoxTool combo = (ComboBoxTool)Tool(view, "RouteSelect");
            // A freshly imported database has no routes, so the route combo starts empty.
            Assert.Empty(combo.ValueList.ValueListItems.Cast<object>());

            // New: the filter leaves the pump out; two fans go on the route, the last added first.
            string[] filtered = null;
            Click<RouteBuilderView>(f =>
            {
                // Queued inside the builder's handler, just before buttonFilterDatabase opens the
                // filter.
                Click<FilterView>(v =>
                {
                    CheckedListBox categories = Find<CheckedListBox>(v, "chkLstBoxMachineCategories");
                    for (int i = 0; i < categories.Items.Count; i++)
                        if (((MachineCategorySetting)categories.Items[i]).ID == VMMachineCategory.Boiler_Feed_Pump) categories.SetItemChecked(i, false);
                });
                Find<Button>(f, "buttonFilterDatabase").PerformClick();
                ListBox database = Find<ListBox>(f, "listBoxDatabase");
                filtered = database.Items.Cast<string>().ToArray();
                Select(database, "Motor 3");
                Find<Button>(f, "buttonAdd").PerformClick();
                Select(database, "Fan 2");
                Find<Button>(f, "buttonAdd").PerformClick();
            });
            // Handlers match by form type, so the name's answer waits in the queue until a
            // RouteNameView appears.
            Click<RouteNameView>(f => Find<TextBox>(f, "textBoxRouteName").Text = "Line 1");
            App.Do(() => ClickTool(view, "NewRoute"));
            Assert.Equal(new[] { "Fan 2", "Motor 3" }, filtered);
            // A route is stored as "name.ESU" in the Routes folder inside the database's own
            // folder.
            string line1 = Path.Combine(DatabaseViewManager.DatabaseRootFolder, "Jobs Routes", "Routes", "Line 1.ESU");
            Assert.Equal(new[] { "Motor 3", "Fan 2" }, Machines(line1));
            // The new route becomes the chosen one in the combo. Value is read on the UI thread.
            Assert.Equal("Line 1", App.Do(() => combo.Value));

            // Copy onto a free name.
            Click<RouteNameView>(f => Find<TextBox>(f, "textBoxRouteName").Text = "Line 2");
            // Copy also asks for a name through RouteNameView, and the copy becomes the chosen
            // route.
            App.Do(() => ClickTool(view, "CopyRoute"));
            string line2 = Path.Combine(DatabaseViewManager.DatabaseRootFolder, "Jobs Routes", "Routes", "Line 2.ESU");
            Assert.Equal(new[] { "Motor 3", "Fan 2" }, Machines(line2));
            Assert.Equal("Line 2", App.Do(() => combo.Value));

            // Edit the copy: the pump joins it at the top, the fan leaves.
            Click<RouteBuilderView>(f =>
            {
                Select(Find<ListBox>(f, "listBoxDatabase"), "Pump 1");
                Find<Button>(f, "buttonAdd").PerformClick();
                ListBox route = Find<ListBox>(f, "listBoxRoute");
                Select(route, "Fan 2");
                Find<Button>(f, "buttonRemove").PerformClick();
                Select(route, "Pump 1");
                Find<Button>(f, "buttonUp").PerformClick();
            });
            App.Do(() => ClickTool(view, "EditRoute"));
            Assert.Equal(new[] { "Pump 1", "Motor 3" }, Machines(line2));
            Assert.Equal(new[] { "Motor 3", "Fan 2" }, Machines(line1));

            // Delete the copy after the confirmation: no route is left chosen, so the tools that
            // need one are off.
            App.Reply(DialogResult.OK);
            App.Do(() => ClickTool(view, "DeleteRoute"));
            Assert.False(File.Exists(line2));
            Assert.Equal(new[] { "Line 1" }, App.Do(() => combo.ValueList.ValueListItems.Cast<object>().Select(i => i.ToString()).ToArray()));
            Assert.Null(App.Do(() => combo.Value));
            Assert.False(App.Do(() => Tool(view, "EditRoute").SharedProps.Enabled));
            Assert.Empty(App.Errors);
        }
        finally
        {
            CloseViews();
            Licence(false);
        }
    }
}
