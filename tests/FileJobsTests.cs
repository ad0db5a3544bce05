// New, open, save, close and edit the tree of data, setup and database files.
// Each test writes its files, drives the program's own ribbon handlers, menus and dialogs, and
// closes its views again.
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

/// <summary>
/// The program is one instance shared by all the tests. Each test therefore calls Begin first and
/// End in finally, so it leaves no view open and the licence flags off for the next test.
/// </summary>
public class FileJobsTests
{
    /// <summary>
    /// Written into every plant file. Licence lists it among the enabled devices so these files
    /// open, and takes it out to draw the unlicensed refusal.
    /// </summary>
    const string Serial = "SN-FILES";

    /// <summary>
    /// Two machines. The pump has two locations, with three readings on Motor DE, one a day at the
    /// same hour, and none on Pump NDE. The fan has one location and no readings. The tree checks
    /// count on exactly these.
    /// </summary>
    static VMDatabase Plant()
    {
        VMDatabase db = VMDatabase.Create();
        db.DeviceSerialNumber = Serial;
        VMMachine pump = new VMMachine("Pump 1", VMMachineCategory.Boiler_Feed_Pump, VMRpmRange.GreaterThan600rpm);
        VMLocation motor = new VMLocation("Motor DE", new DateTime(2024, 1, 1));
        for (int day = 1; day <= 3; day++)
            motor.AddMeasurement(new VMMeasurement(0.5f, 0.3f, 0.0005f, 0.0001f, 2f, 0.2f, 0.1f, 25f, 1f, new DateTime(2024, 2, day, 9, 0, 0)));
        pump.AddLocation(motor);
        pump.AddLocation(new VMLocation("Pump NDE", new DateTime(2024, 1, 1)));
        VMMachine fan = new VMMachine("Fan 2", VMMachineCategory.AxialFlowFan, VMRpmRange.LessThan600rpm);
        fan.AddLocation(new VMLocation("Inboard", new DateTime(2024, 1, 1)));
        db.Machines.Add(pump);
        db.Machines.Add(fan);
        return db;
    }

    // Writes the plant as the program would: a data file with readings, a setup file without, a CSV
    // setup. A database is written as a data file and renamed: a VMDatabase that once had the .EDB
    // path deletes its lock file whenever it is finalized.
    static string Write(string name)
    {
        // A name may hold a subfolder, as the .EDB callers' names do, so its directory is created
        // first.
        string path = Path.Combine(App.Root, "Data", name);
        // Upper-cased, so "Files Open.esu" compares as ".ESU".
        string ext = Path.GetExtension(name).ToUpper();
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        if (ext == ".CSV") Plant().SaveSetupFile(path);
        else Plant().SaveDataFile(ext == ".EDB" ? path + ".TXT" : path, ext != ".ESU");
        // File.Move throws if the target exists, so each test writes its database under a name of
        // its own.
        if (ext == ".EDB") File.Move(path + ".TXT", path);
        return path;
    }

    static void Licence(bool on)
    {
        LicenseSettings.EditSetupsEnabled = on;
        LicenseSettings.ViewMeasurementsEnabled = on;
        // The Contains check keeps the serial from being listed twice when a test calls this
        // again.
        if (on && !LicenseSettings.EnabledDevices.Contains(Serial)) LicenseSettings.EnabledDevices.Add(Serial);
        if (!on) LicenseSettings.EnabledDevices.Remove(Serial);
        App.Do(() => Program.SetLicenseLevel());
    }

    static void Begin()
    {
        App.Start();
        App.ClearMessages();
        Licence(true);
    }

    // Closes every view (a save prompt is answered No) and takes the licence flags back.
    static void End()
    {
        // This also empties App's handler queue. An answer a test queued but never used therefore
        // can't meet End's prompts, which get App's default refusal instead.
        App.ClearMessages();
        App.Do(() => { foreach (Form child in Program.MdiMain.MdiChildren) child.Close(); });
        Licence(false);
    }

    static T Field<T>(object owner, string name)
    {
        // Reads a private instance field by its exact name. A wrong name makes GetField return
        // null, and the call then throws NullReferenceException.
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    static object Call(object owner, string method, params object[] args)
    {
        // Invokes a private instance method. An exception thrown inside it arrives wrapped in
        // TargetInvocationException.
        return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
    }

    // A click on a tool of the main window's ribbon or of a view's ribbon.
    static void ParentTool(string key)
    {
        // The main window's ribbon manager is the private utmParent field, and its handler is
        // ultraToolbarsManager1_ToolClick. The handler is called with a null sender on the UI
        // thread.
        App.Do(() => Call(Program.MdiMain, "ultraToolbarsManager1_ToolClick", null, new ToolClickEventArgs(Field<UltraToolbarsManager>(Program.MdiMain, "utmParent").Tools[key])));
    }

    static void Tool(VMFileView view, string key)
    {
        // Same as ParentTool, with the view's utmChild manager and its utmChild_ToolClick handler.
        App.Do(() => Call(view, "utmChild_ToolClick", null, new ToolClickEventArgs(Field<UltraToolbarsManager>(view, "utmChild").Tools[key])));
    }

    static TreeView Tree(VMFileView view)
    {
        return Field<TreeView>(view, "treeViewDatabase");
    }

    static string[] Children(VMFileView view, params string[] path)
    {
        // Returns the texts of the found node's direct children. With no path, it returns the
        // root's children: the machines, or the group nodes once grouped.
        return App.Do(() => Node(view, path).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
    }

    // The node shown with the given texts, each found anywhere below the one before.
    static TreeNode Node(VMFileView view, params string[] path)
    {
        // Starts at the first root node. Each text is matched against every node below the current
        // one, and the first match in depth-first order wins. That lets "Pump 1" be found under a
        // group node as well as under the root.
        TreeNode node = Tree(view).Nodes[0];
        foreach (string text in path) node = Below(node).First(n => n.Text == text);
        return node;
    }

    static System.Collections.Generic.IEnumerable<TreeNode> Below(TreeNode node)
    {
        // Depth-first, each child before its own descendants, so a nearer match is found before a
        // deeper one inside the same branch.
        foreach (TreeNode child in node.Nodes)
        {
            yield return child;
            foreach (TreeNode below in Below(child)) yield return below;
        }
    }

    static void Select(VMFileView view, params string[] path)
    {
        // The view's tools and menu handlers act on the selected node, so each test selects the
        // node before it clicks.
        App.Do(() => Tree(view).SelectedNode = Node(view, path));
    }

    static VMFileView Active()
    {
        // The New tools open a view and make it the active MDI child, which is how the tests pick
        // it up.
        return App.Do(() => (VMFileView)Program.MdiMain.ActiveMdiChild);
    }

    static VMFileView Open(string path, FileType type)
    {
        // Returns null when the program refuses the file, as the unlicensed case shows.
        return App.Do(() => Program.OpenDataFile(path, type));
    }

    static T Find<T>(Control owner, string name) where T : Control
    {
        return (T)owner.Controls.Find(name, true)[0];
    }

    // Answers the next dialog of type T: fills it, then presses its OK button (a refused OK cancels).
    static void AnswerOK<T>(Action<T> fill) where T : Form
    {
        // Fill runs inside App's handler call, while App holds its lock. Only the click is posted.
        // The finally cancels the dialog whether the click was refused or Find threw.
        App.Answer(f =>
        {
            if (!(f is T)) return false;
            fill((T)f);
            f.BeginInvoke(new Action(() =>
            {
                try { Find<Button>(f, "buttonOK").PerformClick(); }
                finally { if (f.Visible && f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel; }
            }));
            return true;
        });
    }

    // Answers the next message box whose text holds the given words (a meter arriving meanwhile may show its own).
    static void Reply(string text, DialogResult result)
    {
        App.Answer(f =>
        {
            // Other forms have no such field, so GetField returns null and they are passed over.
            // App records each box's text in Messages before handlers run, so a box answered here
            // still appears there.
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (field == null || !((string)field.GetValue(f)).Contains(text)) return false;
            f.DialogResult = result;
            return true;
        });
    }

    [Fact]
    public void NewSetupAndNewDataFileOpenAnEmptyView()
    {
        Begin();
        try
        {
            ParentTool("NewSetup");
            VMFileView setup = Active();
            ParentTool("NewFile");
            VMFileView data = Active();

            Assert.Equal(FileType.SetupFile, setup.SourceFileType);
            Assert.Equal(FileType.DataFile, data.SourceFileType);
            // The root node names the kind of file, "Setup" or "Data File".
            Assert.Equal("Setup", App.Do(() => Tree(setup).Nodes[0].Text));
            Assert.Equal("Data File", App.Do(() => Tree(data).Nodes[0].Text));
            Assert.Empty(Children(setup));
            Assert.Empty(Children(data));
            // An unsaved file is titled starting with "New(".
            Assert.StartsWith("New(", App.Do(() => setup.Text));
            // Both new databases are registered in Program.Databases, like opened files.
            Assert.True(Program.Databases.Contains(setup.Database) && Program.Databases.Contains(data.Database));
            Assert.Empty(App.Errors);
        }
        finally { End(); }
    }

    [Fact]
    public void OpenDataCsvAndSetupFilesShowTheirTree_AnUnlicensedMeterIsRefused()
    {
        Begin();
        try
        {
            // Queued before the click that opens the file dialog. Write returns the path the
            // dialog is given.
            App.AnswerFile(Write("Files Open.txt"));
            ParentTool("OpenFile");
            VMFileView data = Active();
            App.AnswerFile(Write("Files Open.csv"));
            ParentTool("OpenFile");
            VMFileView csv = Active();
            App.AnswerFile(Write("Files Open.esu"));
            ParentTool("OpenSetup");
            VMFileView setup = Active();

            // The root lists Fan 2 before Pump 1, though Plant added the pump first.
            Assert.Equal(new[] { "Fan 2", "Pump 1" }, Children(data));
            Assert.Equal(new[] { "Motor DE", "Pump NDE" }, Children(data, "Pump 1"));
            // Under a location there is one node per reading: three, one for each day Plant wrote.
            Assert.Equal(new[] { "02/01/2024", "02/02/2024", "02/03/2024" }, Children(data, "Pump 1", "Motor DE"));
            // A reading added to a shown location gets its node, selected; removed, that node goes.
            VMLocation motor = data.Database.Machines["Pump 1"].Locations["Motor DE"];
            // A fourth reading on the same day as the last one, at a later hour.
            VMMeasurement later = new VMMeasurement(0.5f, 0.3f, 0.0005f, 0.0001f, 2f, 0.2f, 0.1f, 25f, 1f, new DateTime(2024, 2, 3, 15, 0, 0));
            App.Do(() => motor.AddMeasurement(later));
            // A node's Tag is the measurement object itself, so Same checks identity.
            Assert.Same(later, App.Do(() => Tree(data).SelectedNode.Tag));
            App.Do(() => motor.Measurements.Remove(later));
            // The remaining nodes' tags match the collection one for one and in order, so the
            // removed reading's node is gone.
            Assert.Equal(motor.Measurements, App.Do(() => Node(data, "Pump 1", "Motor DE").Nodes.Cast<TreeNode>().Select(n => n.Tag)));
            Assert.Equal(FileType.DataFile, csv.SourceFileType);
            // Plant saved as CSV through SaveSetupFile. The CSV opens as a data file but holds no
            // readings.
            Assert.Equal(new[] { "Motor DE", "Pump NDE" }, Children(csv, "Pump 1"));
            Assert.Empty(Children(csv, "Pump 1", "Motor DE"));
            Assert.Equal(FileType.SetupFile, setup.SourceFileType);
            Assert.Equal("Setup", App.Do(() => Tree(setup).Nodes[0].Text));
            Assert.Equal(new[] { "Inboard" }, Children(setup, "Fan 2"));
            Assert.Empty(Children(setup, "Pump 1", "Motor DE"));
            // While the serial is licensed, no message mentions it.
            Assert.DoesNotContain(App.Messages, m => m.Contains(Serial));

            // With no licence flags and no licensed meter, as when the meter's own file opens.
            Licence(false);
            string other = Write("Files Unlicensed.txt");
            // The refused file returns no view. Its path is never registered in Program.Databases,
            // as checked below.
            Assert.Null(Open(other, FileType.DataFile));
            Assert.Contains(App.Messages, m => m.Contains("serial number " + Serial) && m.Contains("not licensed"));
            Assert.False(Program.Databases.Contains(other));
            Assert.Empty(App.Errors);
        }
        finally { End(); }
    }

    [Fact]
    public void SaveAndSaveAsOfEachKind_AMachineWithoutLocationGetsItsDefault()
    {
        Begin();
        try
        {
            string txt = Write("Files Save.txt");
            VMFileView data = Open(txt, FileType.DataFile);
            // The added machine has no locations, which is what the save below reports.
            App.Do(() => data.Database.Machines.Add(new VMMachine("Bare 3", VMMachineCategory.AxialFlowFan, VMRpmRange.LessThan600rpm)));
            Tool(data, "SaveButton");
            Assert.Contains(App.Messages, m => m.Contains("no measurement locations"));
            // After the save, the machine has one location, named after the machine itself. The
            // file read back below shows the same.
            Assert.Equal(new[] { "Bare 3" }, Children(data, "Bare 3"));
            VMDatabase back = VMDatabase.Create(txt);
            Assert.Equal(new[] { "Bare 3" }, back.Machines["Bare 3"].Locations.Select(l => l.Description));
            // Saving keeps all three readings Plant wrote.
            Assert.Equal(3, back.Machines["Pump 1"].Locations["Motor DE"].Measurements.Count);

            string asTxt = Path.Combine(App.Root, "Data", "Files Save As.txt");
            App.AnswerFile(asTxt);
            Tool(data, "SaveAsButton");
            // Save As moves the view onto the new path, which also becomes the window's title.
            Assert.Equal(asTxt, data.Database.FilePath);
            Assert.Equal(asTxt, App.Do(() => data.Text));
            // Three machines, with Bare 3 saved alongside Plant's two.
            Assert.Equal(3, VMDatabase.Create(asTxt).Machines.Count);

            string asCsv = Path.Combine(App.Root, "Data", "Files Save As.csv");
            App.AnswerFile(asCsv);
            Tool(data, "SaveAsButton");
            // The CSV keeps the machines in the file's order, with Bare 3 last.
            Assert.Equal(new[] { "Pump 1", "Fan 2", "Bare 3" }, VMDatabase.Create(asCsv).Machines.Select(m => m.Description));

            VMFileView setup = Open(Write("Files Save.esu"), FileType.SetupFile);
            App.Do(() => setup.Database.Machines["Fan 2"].AddLocation(new VMLocation("Outboard", DateTime.Now)));
            string asEsu = Path.Combine(App.Root, "Data", "Files Save As.esu");
            App.AnswerFile(asEsu);
            Tool(setup, "SaveAsButton");
            VMDatabase esu = VMDatabase.Create(asEsu);
            Assert.Equal(new[] { "Inboard", "Outboard" }, esu.Machines["Fan 2"].Locations.Select(l => l.Description));
            // The .ESU written by Save As holds no readings, though the location is kept.
            Assert.Empty(esu.Machines["Pump 1"].Locations["Motor DE"].Measurements);

            // The database sits in a folder of its own, as databases under the root folder do.
            string edb = Write(Path.Combine("Files Save", "Files Save.EDB"));
            VMFileView database = Open(edb, FileType.DatabaseFile);
            // A database view hides Save As, so a database is saved only in place.
            Assert.False(App.Do(() => Field<UltraToolbarsManager>(database, "utmChild").Tools["SaveAsButton"].SharedProps.Visible));
            App.Do(() => database.Database.Machines.Remove(database.Database.Machines["Fan 2"]));
            Tool(database, "SaveButton");
            Assert.Equal(new[] { "Pump 1" }, VMDatabase.Create(edb).Machines.Select(m => m.Description));
            // Saving clears IsDirty, so closing this view later would not ask again.
            Assert.False(database.Database.IsDirty);
            Assert.Empty(App.Errors);
        }
        finally { End(); }
    }

    [Fact]
    public void ClosingAChangedFileAsksToSave_ClosingADatabaseRemovesItsLock()
    {
        Begin();
        try
        {
            string txt = Write("Files Close.txt");
            VMFileView data = Open(txt, FileType.DataFile);
            App.Do(() => data.Database.Machines.Remove(data.Database.Machines["Fan 2"]));
            // Cancel at the save prompt leaves the view open, as the next assertion shows.
            Reply("save changes", DialogResult.Cancel);
            App.Do(() => data.Close());
            Assert.Contains("Do you wish to save changes to: Files Close.txt?", App.Messages);
            Assert.Contains(data, App.Do(() => Program.MdiMain.MdiChildren));
            // Eject, cancelled at its save prompt, leaves the next close asking again.
            Reply("save changes", DialogResult.Cancel);
            App.Do(() => data.Eject());
            Reply("save changes", DialogResult.Cancel);
            App.Do(() => data.Close());
            // Three prompts in all: the first close, the eject and the second close.
            Assert.Equal(3, App.Messages.Count(m => m == "Do you wish to save changes to: Files Close.txt?"));
            Assert.Contains(data, App.Do(() => Program.MdiMain.MdiChildren));
            // Yes saves and then closes. The saved file no longer holds Fan 2.
            Reply("save changes", DialogResult.Yes);
            App.Do(() => data.Close());
            Assert.DoesNotContain(data, App.Do(() => Program.MdiMain.MdiChildren));
            Assert.False(Program.Databases.Contains(txt));
            Assert.Equal(new[] { "Pump 1" }, VMDatabase.Create(txt).Machines.Select(m => m.Description));

            string edb = Write(Path.Combine("Files Close", "Files Close.EDB"));
            VMFileView database = Open(edb, FileType.DatabaseFile);
            // Opening a database locks it. Closing an unchanged database asks nothing and drops
            // the lock.
            Assert.True(VMDatabase.IsLocked(edb));
            App.ClearMessages();
            App.Do(() => database.Close());
            Assert.DoesNotContain(App.Messages, m => m.Contains("save changes"));
            Assert.False(VMDatabase.IsLocked(edb));
            Assert.False(Program.Databases.Contains(edb));
            Assert.Empty(App.Errors);
        }
        finally { End(); }
    }

    [Fact]
    public void EditTheTree_InsertPropertiesAndDelete_AlsoWhenGrouped()
    {
        Begin();
        try
        {
            VMFileView view = Open(Write("Files Edit.esu"), FileType.SetupFile);
            // With no path, the root is selected, so AddMachine adds a top-level machine.
            Select(view);
            AnswerOK<MachineDialog>(f =>
            {
                Find<TextBox>(f, "textBoxDescription").Text = "Press 4";
                // The radio button chooses the RPM range checked just below.
                Find<RadioButton>(f, "radioButtonGreaterThanSixHundred").Checked = true;
            });
            Tool(view, "AddMachine");
            VMMachine press = view.Database.Machines["Press 4"];
            Assert.Equal(VMRpmRange.GreaterThan600rpm, press.RPM);
            // The new machine's node ends up selected, so the AddLocation that follows adds under
            // Press 4.
            Assert.Equal("Press 4", App.Do(() => Tree(view).SelectedNode.Text));

            AnswerOK<LocationDialog>(f => Find<TextBox>(f, "textBoxDescription").Text = "Gear");
            Tool(view, "AddLocation");
            Assert.Equal(new[] { "Gear" }, Children(view, "Press 4"));

            // Properties of a machine, a location and the root.
            Select(view, "Fan 2");
            AnswerOK<MachineDialog>(f => Find<TextBox>(f, "textBoxDescription").Text = "Fan 2B");
            // Properties of the selected machine opens MachineDialog. The rename is visible both
            // in the collection and in the tree.
            App.Do(() => Call(view, "tsmiProperties_Click", null, EventArgs.Empty));
            Assert.True(view.Database.Machines.Contains("Fan 2B"));
            Assert.Contains("Fan 2B", Children(view));
            Select(view, "Fan 2B", "Inboard");
            AnswerOK<LocationDialog>(f => Find<TextBox>(f, "textBoxDescription").Text = "Drive End");
            App.Do(() => Call(view, "tsmiProperties_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "Drive End" }, Children(view, "Fan 2B"));
            Assert.True(view.Database.Machines["Fan 2B"].Locations.Contains("Drive End"));
            Select(view, "Fan 2B", "Drive End");
            Reply("Are you sure", DialogResult.OK);
            App.Do(() => Call(view, "tsmiDelete_Click", null, EventArgs.Empty));
            Assert.Empty(Children(view, "Fan 2B"));
            Select(view);
            // The root's properties open DeviceSettingsDialog, where the temperature unit is set
            // through SelectedValue.
            AnswerOK<DeviceSettingsDialog>(f => Find<ComboBox>(f, "comboBoxTemperatureUnits").SelectedValue = VMTemperatureUnit.Fahrenheit);
            App.Do(() => Call(view, "tsmiProperties_Click", null, EventArgs.Empty));
            Assert.Equal(VMTemperatureUnit.Fahrenheit, view.Database.TemperatureUnits);

            // Delete asks first: Cancel keeps the location, OK deletes it.
            Select(view, "Press 4", "Gear");
            // With no reply queued, App answers the confirmation with its default refusal, so the
            // location stays.
            App.Do(() => Call(view, "tsmiDelete_Click", null, EventArgs.Empty));
            Assert.Contains("Are you sure you wish to delete Location: Press 4.Gear?", App.Messages);
            Assert.Equal(new[] { "Gear" }, Children(view, "Press 4"));
            Reply("Are you sure", DialogResult.OK);
            App.Do(() => Call(view, "tsmiDelete_Click", null, EventArgs.Empty));
            Assert.Empty(Children(view, "Press 4"));
            Assert.Empty(press.Locations);

            // Grouped by category, the machines sit under group nodes.
            App.Do(() => ((ComboBoxTool)Field<UltraToolbarsManager>(view, "utmChild").Tools["GroupBy"]).Value = "Machine Category");
            Select(view, "Pump 1");
            AnswerOK<LocationDialog>(f => Find<TextBox>(f, "textBoxDescription").Text = "Coupling");
            Tool(view, "AddLocation");
            // A new location goes after the existing ones, even while grouped.
            Assert.Equal(new[] { "Motor DE", "Pump NDE", "Coupling" }, Children(view, "Pump 1"));
            Assert.Equal("Coupling", App.Do(() => Tree(view).SelectedNode.Text));
            Reply("Are you sure", DialogResult.OK);
            App.Do(() => Call(view, "tsmiDelete_Click", null, EventArgs.Empty));
            Select(view, "Pump 1");
            Reply("Are you sure", DialogResult.OK);
            App.Do(() => Call(view, "tsmiDelete_Click", null, EventArgs.Empty));
            Assert.False(view.Database.Machines.Contains("Pump 1"));
            // Below covers every node, so the pump is gone from every group.
            Assert.DoesNotContain("Pump 1", App.Do(() => Below(Tree(view).Nodes[0]).Select(n => n.Text).ToArray()));
            Assert.Empty(App.Errors);
        }
        finally { End(); }
    }

    [Fact]
    public void CutCopyPasteAndDragAMachineBetweenTwoViews()
    {
        Begin();
        try
        {
            VMFileView from = Open(Write("Files From.txt"), FileType.DataFile);
            // An empty setup view, as the target for the pastes and the drop.
            ParentTool("NewSetup");
            VMFileView to = Active();

            // Copy leaves the machine in its file; the pasted copy brings its locations along.
            Select(from, "Pump 1");
            // Copy and Paste act on the selected nodes, so each view is selected before its tool
            // is clicked.
            Tool(from, "Copy");
            Select(to);
            Tool(to, "Paste");
            Assert.Equal(new[] { "Pump 1" }, Children(to));
            Assert.Equal(new[] { "Motor DE", "Pump NDE" }, Children(to, "Pump 1"));
            Assert.Contains("Pump 1", Children(from));

            // The pasted copy's locations can be renamed and their old names taken again.
            Select(to, "Pump 1", "Motor DE");
            AnswerOK<LocationDialog>(f => Find<TextBox>(f, "textBoxDescription").Text = "Motor NDE");
            App.Do(() => Call(to, "tsmiProperties_Click", null, EventArgs.Empty));
            AnswerOK<LocationDialog>(f => Find<TextBox>(f, "textBoxDescription").Text = "Motor DE");
            Tool(to, "AddLocation");
            // The renamed location keeps its place. The re-added "Motor DE" goes to the end.
            Assert.Equal(new[] { "Motor NDE", "Pump NDE", "Motor DE" }, Children(to, "Pump 1"));

            // Cut takes it out; pasting onto a name the file has asks for another.
            Select(from, "Pump 1");
            Tool(from, "Cut");
            Assert.Equal(new[] { "Fan 2" }, Children(from));
            // The target already has "Pump 1", so Paste asks for a name through MachineDialog.
            AnswerOK<MachineDialog>(f => Find<TextBox>(f, "textBoxDescription").Text = "Pump 1B");
            Tool(to, "Paste");
            Assert.Equal(new[] { "Pump 1", "Pump 1B" }, Children(to));

            // A machine dragged onto a view moves there; a name the view has is asked for again.
            VMMachine fan = from.Database.Machines["Fan 2"];
            App.Do(() => to.Database.Machines.Add(new VMMachine("Fan 2", VMMachineCategory.AxialFlowFan, VMRpmRange.LessThan600rpm)));
            // The first OK keeps the clashing name. Its refusal message gets App's default answer,
            // and the renamed second OK is accepted.
            App.Answer(f =>
            {
                if (!(f is MachineDialog)) return false;
                f.BeginInvoke(new Action(() =>
                {
                    Find<Button>(f, "buttonOK").PerformClick();
                    Find<TextBox>(f, "textBoxDescription").Text = "Fan 2B";
                    Find<Button>(f, "buttonOK").PerformClick();
                }));
                return true;
            });
            // Calls the private drop handler with a DataObject holding the machine object itself
            // and Move as the effect.
            App.Do(() => Call(to, "treeViewDatabase_DragDrop", Tree(to), new DragEventArgs(new DataObject(fan), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move)));
            Assert.Contains("A Machine named Fan 2 already exists in the file.\nPlease try a different name.", App.Messages);
            // The very object from the source view is moved, not a copy, and it now sits under its
            // new name.
            Assert.Same(fan, to.Database.Machines["Fan 2B"]);
            Assert.Empty(Children(from));
            Assert.Equal(new[] { "Fan 2", "Fan 2B", "Pump 1", "Pump 1B" }, Children(to).OrderBy(n => n));
            Assert.Empty(App.Errors);
        }
        finally { End(); }
    }

    static bool Run(string file, string args)
    {
        // Started without the shell so the exit code is the tool's own. Standard error is
        // redirected away from the test output.
        Process process = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true });
        process.WaitForExit();
        return process.ExitCode == 0;
    }

    [Fact]
    public void SavingOntoTheMeterDriveIsRefused()
    {
        Begin();
        // The meter's stand-in: a folder bind-mounted at a mount point named by its label.
        string content = Path.Combine(App.Root, "filejobs-meter"), mount = Path.Combine(App.Root, "filejobs", "F805_DEVDB");
        Directory.CreateDirectory(content);
        Directory.CreateDirectory(mount);
        VMDatabase readings = Plant();
        readings.DeviceSerialNumber = "SN-METER";
        // The meter's own file, carrying a serial number that differs from the plant files.
        readings.SaveDataFile(Path.Combine(content, "MAIN_DB.TXT"), true);
        bool mounted = Run("mount", string.Format("--bind \"{0}\" \"{1}\"", content, mount));
        try
        {
            // Inside the try, so the finally still runs when the mount failed.
            Assert.True(mounted, "The meter's stand-in could not be mounted: mount --bind needs root.");
            App.Do(() => VMDevice.ProcessDeviceChange(0x8000));
            // Polls until VMDevice lists a drive whose root is the mount point.
            App.WaitFor(() => App.Do(() => VMDevice.curSelmetraDrives.Any(d => d.DeviceDriveInfo.Name == mount)));
            VMFileView data = Open(Write("Files Meter.txt"), FileType.DataFile);
            App.ClearMessages();

            // The answered dialog is given a path on the meter drive.
            App.AnswerFile(Path.Combine(mount, "Copy.txt"));
            Tool(data, "SaveAsButton");
            Assert.Contains("Saving database files directly to the Selmetra 805 device is not permitted.", App.Messages);
            Assert.False(File.Exists(Path.Combine(content, "Copy.txt")));
            // Two file dialogs appear: the one answered with the meter path and one more, which
            // App cancels because no answer is left queued.
            Assert.Equal(2, App.Modals.Count(m => m.Contains("DialogForm")));
            // SaveDatabaseFile itself throws for a path on the meter, even when called directly.
            Assert.Throws<InvalidOperationException>(() => Program.SaveDatabaseFile(Path.Combine(mount, "Copy.esu"), data.Database));
            Assert.Empty(App.Errors);
        }
        finally
        {
            // Unmounts only what was mounted. The second device-change call then runs with the
            // mount point gone, before End closes the views.
            if (mounted) Run("umount", string.Format("\"{0}\"", mount));
            App.Do(() => VMDevice.ProcessDeviceChange(0x8004));
            End();
        }
    }
}
