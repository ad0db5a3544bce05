// Report definitions. The file view's combo; New, Edit, Copy and Delete through the
// view's tools, Program's methods and the editor's OK path; saved to ReportDefinitions.xml and
// loaded back; the three defaults when there is none. Each test removes the definitions it adds
// and closes its view.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using NationalInstruments.UI.WindowsForms;
using VibrationMeter;
using VMM;
using Xunit;

public class ReportDefinitionTests
{
    /// <summary>
    /// Path where the program writes its report definitions; the tests reload this file to check
    /// what was saved, not only what is held in memory.
    /// </summary>
    static string SavedFile
    {
        get { return Path.Combine(App.Root, "Reports", "Templates", "ReportDefinitions.xml"); }
    }

    /// <summary>
    /// Turns on quick reports and reapplies the license level before creating the data file, so the
    /// view's report tools are built enabled; the matching Close turns them off again.
    /// </summary>
    static VMFileView Open()
    {
        App.Start();
        App.ClearMessages();
        LicenseSettings.QuickReportsEnabled = true;
        App.Do(() => Program.SetLicenseLevel());
        return App.Do(() => Program.CreateNewDataFile(FileType.DataFile));
    }

    /// <summary>
    /// Removes only the named definitions that are still present, so a name that a test renamed or
    /// deleted is skipped rather than removed twice.
    /// </summary>
    static void Close(VMFileView view, params string[] added)
    {
        App.Do(() =>
        {
            foreach (string name in added)
                if (Program.ReportDefinitions.Contains(name)) Program.ReportDefinitions.Remove(name);
            view.Close();
        });
        LicenseSettings.QuickReportsEnabled = false;
        App.Do(() => Program.SetLicenseLevel());
    }

    /// <summary>
    /// Adds on the UI thread through App.Do, so the view's handlers for the collection's change run
    /// on the thread that owns the view.
    /// </summary>
    static ReportDefinition Add(string name)
    {
        return App.Do(() =>
        {
            ReportDefinition definition = new ReportDefinition { Description = name };
            Program.ReportDefinitions.Add(definition);
            return definition;
        });
    }

    /// <summary>
    /// Reads the view's private toolbar manager by reflection; the field name must match the view's
    /// field, or GetValue gets no field and the cast fails.
    /// </summary>
    static UltraToolbarsManager Tools(VMFileView view)
    {
        return (UltraToolbarsManager)typeof(VMFileView).GetField("utmChild", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
    }

    static ComboBoxTool Combo(VMFileView view)
    {
        return (ComboBoxTool)Tools(view).Tools["ComboReport"];
    }

    /// <summary>
    /// Returns the combo's display texts in list order, so comparing them with the collection's
    /// descriptions also checks their order.
    /// </summary>
    static string[] ComboTexts(VMFileView view)
    {
        return App.Do(() => Combo(view).ValueList.ValueListItems.Cast<ValueListItem>().Select(i => i.DisplayText).ToArray());
    }

    /// <summary>Clicks a tool of the view's ribbon, as a user's click does.</summary>
    static void Click(VMFileView view, string key)
    {
        // Invokes the manager's non-public RaiseToolClick with the tool, so the view's own
        // ToolClick handling runs just as it does for a real click.
        UltraToolbarsManager tools = Tools(view);
        App.Do(() => typeof(UltraToolbarsManager).GetMethod("RaiseToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                                   .Invoke(tools, new object[] { tools.Tools[key] }));
    }

    static T Get<T>(Control form, string name) where T : Control
    {
        // Searches child controls recursively; Single throws if no control or more than one
        // control has the name, so a renamed control fails the test at once.
        return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>Answers the next editor: fills it, then presses its OK button.</summary>
    static void Editor(Action<ReportDefinitionEditor> fill)
    {
        App.Answer(f =>
        {
            ReportDefinitionEditor editor = f as ReportDefinitionEditor;
            // Any form that is not an editor gets false, so this answer is only applied to a
            // ReportDefinitionEditor.
            if (editor == null) return false;
            fill(editor);
            // The OK click is posted with BeginInvoke, so it runs after this callback has
            // returned, not inside it.
            editor.BeginInvoke(new Action(() => Get<Button>(editor, "buttonOK").PerformClick()));
            return true;
        });
    }

    /// <summary>Answers the next message box whose text holds text with OK, keeps its caption, then runs then on the editor still open.</summary>
    static void MessageThen(string text, Action<string> caption, Action<ReportDefinitionEditor> then)
    {
        App.Answer(f =>
        {
            // Message boxes are recognised by their type name and by the text held in a private
            // field, because the caption alone cannot tell them apart.
            if (f.GetType().Name != "MessageBoxForm" || !MessageText(f).Contains(text)) return false;
            caption(f.Text);
            // Setting DialogResult on a form shown modally ends its modal loop, just as the user's
            // OK does.
            f.DialogResult = DialogResult.OK;
            // SingleOrDefault throws if more than one editor is open; no editor means then is
            // skipped.
            ReportDefinitionEditor editor = Application.OpenForms.OfType<ReportDefinitionEditor>().SingleOrDefault();
            if (then != null && editor != null) AfterMessageBox(editor, then);
            return true;
        });
    }

    /// <summary>Runs then on the editor once the message box's own loop has ended and its caller has returned.</summary>
    static void AfterMessageBox(ReportDefinitionEditor editor, Action<ReportDefinitionEditor> then)
    {
        // Polls every 50 ms, because a tick can fire while the message box's loop is still running
        // on the same thread.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // A tick raised inside the message box's loop has a MessageBox frame on its stack, so
            // it waits for a later tick.
            if (new System.Diagnostics.StackTrace().GetFrames().Any(f => f.GetMethod().DeclaringType == typeof(MessageBox))) return;
            // Disposing the timer stops it, so then runs at most once, and only if the editor is
            // still showing.
            timer.Dispose();
            if (editor.Visible) then(editor);
        };
        timer.Start();
    }

    static string MessageText(Form box)
    {
        // msgbox_text is read by reflection from the box's private field; if that field is absent,
        // GetValue is called on null and throws.
        return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
    }

    [Fact]
    public void NewDefinitionFromTheViewIsAddedSelectedInTheComboAndSaved()
    {
        VMFileView view = Open();
        // The view's combo starts with every definition, in the collection's order.
        Assert.Equal(Program.ReportDefinitions.Select(d => d.Description), ComboTexts(view));
        Assert.True(App.Do(() => Tools(view).Tools["NewReport"].SharedProps.Enabled && Combo(view).SharedProps.Enabled));
        Editor(e =>
        {
            Get<TextBox>(e, "textBoxDescription").Text = "RD New";
            Get<ComboBox>(e, "comboBoxReportFileFormatDefault").SelectedItem = ReportFileFormatSetting.Settings[ReportFileFormat.XPS];
            Get<CheckBox>(e, "checkBoxIncludeTOC").Checked = false;
            Get<RadioButton>(e, "radButtonMeasurementsInRange").Checked = true;
            Get<NumericEdit>(e, "numEditLastNDays").Value = 7;
            Get<TextBox>(e, "textBoxClientCompany").Text = "Client Co";
            Get<ComboBox>(e, "comboBoxSortBy").SelectedItem = SortBySetting.Settings[VMSortMachines.ByMachineCategory];
            Get<ComboBox>(e, "comboBoxTemperatureUnits").SelectedItem = TemperatureUnitSetting.Settings[VMTemperatureUnit.Celsius];
        });
        // The editor is shown modally from the click, so by the time Click returns the answer set
        // above has filled it and pressed OK; the assertions below depend on that order.
        Click(view, "NewReport");

        // The collection is indexed by description, so the text typed into the editor becomes the
        // key.
        ReportDefinition added = Program.ReportDefinitions["RD New"];
        Assert.Same(added, view.CurrentReportDefinition);
        Assert.Same(added, App.Do(() => Combo(view).Value));
        Assert.Contains("RD New", ComboTexts(view));
        // Loading the saved file checks that each setting from the editor's tabs was written out,
        // not only applied to the object in memory.
        ReportDefinition saved = ReportDefinitionCollection.Load(SavedFile)["RD New"];
        Assert.Equal(ReportFileFormat.XPS, saved.ReportFileFormat);
        Assert.False(saved.IncludeTableOfContents);
        Assert.Equal(DataDisplayRange.MeasurementsInRange, saved.MeasurementDisplayRange);
        Assert.Equal(7, saved.LastNDays);
        Assert.Equal("Client Co", saved.ClientInformation.CompanyName);
        Assert.Equal(VMSortMachines.ByMachineCategory, saved.SortBy);
        Assert.Equal(VMTemperatureUnit.Celsius, saved.TemperatureUnit);
        Assert.Empty(App.Errors);
        Close(view, "RD New");
    }

    [Fact]
    public void EditRenamesTheSelectedDefinitionInPlaceAndSavesEveryTab()
    {
        VMFileView view = Open();
        ReportDefinition definition = Add("RD Edit");
        // Adding to the collection makes the new definition the view's current one, which is what
        // EditReport then opens.
        Assert.Same(definition, view.CurrentReportDefinition);
        Editor(e =>
        {
            Get<TextBox>(e, "textBoxDescription").Text = "RD Edited";
            Get<TextBox>(e, "textBoxProviderCompany").Text = "Provider Co";
            CheckedListBox severities = Get<CheckedListBox>(e, "chkLstBoxSeverity");
            // Every severity item is checked; the saved filter is then expected to hold five
            // levels.
            for (int i = 0; i < severities.Items.Count; i++) severities.SetItemChecked(i, true);
            // Index 1 in the list is expected to map to MachineCategorySetting.Settings[1], the
            // single category checked after the load.
            Get<CheckedListBox>(e, "chkLstBoxMachineCategories").SetItemChecked(1, true);
            Get<RadioButton>(e, "radButtonVibGraphSeverityDisplayLines").Checked = true;
            Get<NumericEdit>(e, "numEditCFYAxisMax").Value = 33;
        });
        Click(view, "EditReport");

        // Same object under its new key: the rename changes the existing definition in place
        // rather than replacing it.
        Assert.Same(definition, Program.ReportDefinitions["RD Edited"]);
        Assert.False(Program.ReportDefinitions.Contains("RD Edit"));
        Assert.Contains("RD Edited", ComboTexts(view));
        ReportDefinition saved = ReportDefinitionCollection.Load(SavedFile)["RD Edited"];
        Assert.Equal("Provider Co", saved.ServiceProvider.CompanyName);
        Assert.Equal(5, saved.FilterSeverityLevels.Count);
        Assert.Equal(MachineCategorySetting.Settings[1].ID, saved.FilterMachineCategories.Single());
        Assert.Equal(GraphSeverityCriteriaDisplayMode.Lines, saved.VibrationGraphSeverityDisplay);
        Assert.Equal(33, saved.CrestFactorPlusGraphYMax);
        Close(view, "RD Edited");
    }

    [Fact]
    public void CopyKeepsTheEditorOpenOnATakenNameThenAddsAnIndependentCopy()
    {
        VMFileView view = Open();
        ReportDefinition original = Add("RD Original");
        // Setting a subtitle, a client name and a provider logo on the original lets the copy's
        // values be told apart from defaults, and shows whether nested objects are shared.
        App.Do(() => { original.SubTitle = "Original sub"; original.ClientInformation.CompanyName = "Original Co"; original.ServiceProvider.Logo = "Provider.jpg"; });
        string caption = null;
        // The editor's OK is pressed with the name unchanged, which is still the original's, so
        // the program reports "already exists"; MessageThen then renames the copy and presses OK
        // again from the editor, which stays open.
        Editor(e => { });
        MessageThen("already exists", c => caption = c, e =>
        {
            Get<TextBox>(e, "textBoxDescription").Text = "RD Copy";
            Get<TextBox>(e, "textBoxClientCompany").Text = "Copy Co";
            Get<Button>(e, "buttonOK").PerformClick();
        });
        Click(view, "CopyReport");

        // Exactly one message shows that the second OK, under the new name, was accepted.
        Assert.Single(App.Messages, m => m.Contains("'RD Original' already exists"));
        Assert.Equal("VMM", caption);
        ReportDefinition copy = Program.ReportDefinitions["RD Copy"];
        Assert.NotSame(original, copy);
        Assert.Equal("Original sub", copy.SubTitle);
        Assert.Equal("Copy Co", copy.ClientInformation.CompanyName);
        // Changing the copy's client name left the original's alone, so ClientInformation is a
        // separate object in the copy.
        Assert.Equal("Original Co", original.ClientInformation.CompanyName);
        Assert.Equal("Provider.jpg", copy.ServiceProvider.Logo);
        Assert.Same(copy, view.CurrentReportDefinition);
        Assert.Equal("Original sub", ReportDefinitionCollection.Load(SavedFile)["RD Copy"].SubTitle);
        Close(view, "RD Original", "RD Copy");
    }

    [Fact]
    public void DeleteAsksThenRemovesTheDefinitionFromTheViewAndTheFile()
    {
        VMFileView view = Open();
        Add("RD Delete");
        // The expected text must match the program's confirmation exactly as it is written,
        // spelling included.
        MessageThen("delete report definiton: RD Delete", c => { }, null);
        Click(view, "DeleteReport");

        Assert.False(Program.ReportDefinitions.Contains("RD Delete"));
        Assert.DoesNotContain("RD Delete", ComboTexts(view));
        // After a delete, the view falls back to the first remaining definition.
        Assert.Same(Program.ReportDefinitions[0], view.CurrentReportDefinition);
        Assert.DoesNotContain(ReportDefinitionCollection.Load(SavedFile), d => d.Description == "RD Delete");
        Close(view);
    }

    [Fact]
    public void DeletingTheLastDefinitionEmptiesTheComboAndTurnsItsToolsOff()
    {
        VMFileView view = Open();
        ReportDefinition[] all = Program.ReportDefinitions.ToArray();
        // Leaves only the first definition, so the delete below empties the collection.
        App.Do(() => { foreach (ReportDefinition d in all.Skip(1)) Program.ReportDefinitions.Remove(d); });
        MessageThen("delete report definiton: " + all[0].Description, c => { }, null);
        Click(view, "DeleteReport");

        Assert.Empty(Program.ReportDefinitions);
        Assert.Null(view.CurrentReportDefinition);
        Assert.Empty(ComboTexts(view));
        foreach (string key in new[] { "EditReport", "CopyReport", "DeleteReport", "Generate" })
            Assert.False(App.Do(() => Tools(view).Tools[key].SharedProps.Enabled), key);
        // Close only removes names, so every definition removed here is added back in its original
        // order.
        App.Do(() => { foreach (ReportDefinition d in all) Program.ReportDefinitions.Add(d); });
        Close(view);
    }

    [Fact]
    public void NameWithAnIllegalCharacterIsRefusedUnderTheProgramsCaptionAndCancelKeepsTheDefinition()
    {
        VMFileView view = Open();
        ReportDefinition definition = Add("RD Name");
        string caption = null;
        Editor(e =>
        {
            // The slash is a character refused in a report name; the changed title shows whether
            // Cancel discards the other edits too.
            Get<TextBox>(e, "textBoxDescription").Text = "RD/Name";
            Get<TextBox>(e, "textBoxReportTitle").Text = "Changed";
        });
        MessageThen("not allowed", c => caption = c, e => Get<Button>(e, "buttonCancel").PerformClick());
        Click(view, "EditReport");

        Assert.Single(App.Messages, m => m.Contains("not allowed in the report name: /"));
        Assert.Equal("VMM", caption);
        Assert.Equal("RD Name", definition.Description);
        // The title still holds the value it had when Add created the definition, so Cancel kept
        // none of the editor's changes.
        Assert.Equal("Report Title", definition.Title);
        Close(view, "RD Name");
    }

    [Fact]
    public void SavedDefinitionsLoadBackAsTheNextStartReadsThem()
    {
        App.Start();
        // Saves the collection as it stands after start, so the load compares like with like.
        App.Do(() => Program.SaveReportDefinitions());
        ReportDefinitionCollection loaded = ReportDefinitionCollection.Load(SavedFile);
        Assert.Equal(Program.ReportDefinitions.Select(d => d.Description), loaded.Select(d => d.Description));
        foreach (PropertyInfo property in typeof(ReportDefinition).GetProperties())
            for (int i = 0; i < loaded.Count; i++)
            {
                object expected = property.GetValue(Program.ReportDefinitions[i]), actual = property.GetValue(loaded[i]);
                // CompanyInformation values are compared property by property rather than as whole
                // objects, since the loaded ones are separate instances.
                if (expected is CompanyInformation)
                    foreach (PropertyInfo field in typeof(CompanyInformation).GetProperties())
                        Assert.Equal(field.GetValue(expected), field.GetValue(actual));
                else
                    Assert.Equal(expected, actual);
            }
    }

    [Fact]
    public void ThreeDefaultDefinitionsWhenNoneIsSaved()
    {
        App.Start();
        // Two cases should give the same defaults: a path with no file at all, and a file saved
        // from an empty collection.
        string empty = Path.Combine(App.Root, "EmptyDefinitions.xml");
        ReportDefinitionCollection.Save(new ReportDefinitionCollection(), empty);
        foreach (string file in new[] { Path.Combine(App.Root, "NoDefinitions.xml"), empty })
        {
            ReportDefinitionCollection defaults = App.Do(() => ReportDefinitionCollection.Load(file));
            Assert.Equal(new[] { "All Assets - By Severity (PDF)", "Bad Actors (PDF)", "Bad Actors (DOCX)" }, defaults.Select(d => d.Description));
            Assert.Equal(new[] { "PDF", "PDF", "DOCX" }, defaults.Select(d => d.ReportFileFormat.ToString()));
            Assert.Equal(5, defaults[0].FilterSeverityLevels.Count);
            // The third default filters to just two severity levels, while the first keeps all
            // five and the second keeps every machine category.
            Assert.Equal(new[] { "Unsatisfactory", "Unacceptable" }, defaults[2].FilterSeverityLevels.Select(l => l.ToString()));
            Assert.Equal(MachineCategorySetting.Settings.Count, defaults[1].FilterMachineCategories.Count);
        }
    }
}
