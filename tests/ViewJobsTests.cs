// Filter, group and sort; graphs and table of a selection; window layout;
// options; the demo route data generator. Each test opens its data files through Program and
// closes its views again.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using VibrationMeter;
using VMM;
using Xunit;

public class ViewJobsTests
{
    /// <summary>
    /// Open adds this serial to LicenseSettings.EnabledDevices so the plant's files can be viewed,
    /// and CloseViews removes it again.
    /// </summary>
    const string Serial = "SN-VIEWS";

    // A reading whose peak velocity is the given in/s (English), from the meter's raw RMS value.
    static VMMeasurement Reading(int day, double velocity, float crestFactorPlus, float temperature = 25f)
    {
        // perRaw is the English peak velocity of one raw unit at sensitivity 1, taken from
        // VMMeasurement itself, so velocity / perRaw is the raw RMS value to store.
        double perRaw = new VMMeasurement(0, 0, 1, 0, 0, 0, 0, 0, 1, DateTime.Now)
            .GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.English, VMAmplitudeScale.Peak);
        // day is an offset from 1 March at 09:00, so day 3 is 4 March.
        return new VMMeasurement(0.1f, 0.1f, (float)(velocity / perRaw), 0.001f, crestFactorPlus, 0.1f, 0.1f, temperature, 1f, new DateTime(2024, 3, 1 + day, 9, 0, 0));
    }

    static VMDatabase Plant()
    {
        VMDatabase db = VMDatabase.Create();
        db.DeviceSerialNumber = Serial;
        // Criteria 0.20 / 0.30 / 0.45 in/s: Pump A is Satisfactory through its Outboard reading.
        VMMachine pump = new VMMachine("Pump A", VMMachineCategory.Horiz_Centrif_Single_Suction, VMRpmRange.LessThan600rpm);
        VMLocation inboard = new VMLocation("Inboard", new DateTime(2024, 1, 1));
        // Inboard's newest reading is day 3 at 0.15 in/s, below 0.20, so Inboard rates Good even
        // though day 2 reached 0.50.
        inboard.AddMeasurement(Reading(0, 0.10, 3));
        inboard.AddMeasurement(Reading(1, 0.35, 11));
        inboard.AddMeasurement(Reading(2, 0.50, 16));
        inboard.AddMeasurement(Reading(3, 0.15, 4));
        VMLocation outboard = new VMLocation("Outboard", new DateTime(2024, 1, 1));
        outboard.AddMeasurement(Reading(1, 0.25, 6));
        pump.AddLocation(inboard);
        pump.AddLocation(outboard);
        VMMachine fan = new VMMachine("Fan B", VMMachineCategory.AxialFlowFan, VMRpmRange.LessThan600rpm);
        VMLocation motor = new VMLocation("Motor", new DateTime(2024, 1, 1));
        // A meter without its temperature sensor reads 0 °C.
        motor.AddMeasurement(Reading(0, 0.05, 2, 0f));
        fan.AddLocation(motor);
        // Criteria 0.09 / 0.15 / 0.225 in/s: Unsatisfactory.
        VMMachine gearbox = new VMMachine("Gearbox C", VMMachineCategory.Gearbox_Output, VMRpmRange.LessThan600rpm);
        VMLocation output = new VMLocation("Output", new DateTime(2024, 1, 1));
        output.AddMeasurement(Reading(0, 0.18, 3));
        gearbox.AddLocation(output);
        // Machines are added pump first; the tree lists them by name unless sorted otherwise.
        db.Machines.Add(pump);
        db.Machines.Add(fan);
        db.Machines.Add(gearbox);
        return db;
    }

    static VMFileView Open(string name)
    {
        App.Start();
        // Turns on measurement viewing and the plant's serial, then reapplies the licence level on
        // the UI thread so the main window picks them up.
        LicenseSettings.ViewMeasurementsEnabled = true;
        if (!LicenseSettings.EnabledDevices.Contains(Serial)) LicenseSettings.EnabledDevices.Add(Serial);
        App.Do(() => Program.SetLicenseLevel());
        // Each call writes the plant afresh under App.Root/Data with the given name and opens it
        // through Program as a data file.
        string path = Path.Combine(App.Root, "Data", name);
        Plant().SaveDataFile(path, true);
        return App.Do(() => Program.OpenDataFile(path, FileType.DataFile));
    }

    static void CloseViews()
    {
        // Closes every MDI child and then undoes the licence changes that Open made.
        App.Do(() => { foreach (Form child in Program.MdiMain.MdiChildren) child.Close(); });
        LicenseSettings.ViewMeasurementsEnabled = false;
        LicenseSettings.EnabledDevices.Remove(Serial);
        App.Do(() => Program.SetLicenseLevel());
    }

    static T Field<T>(object owner, string name)
    {
        // Reads a non-public instance field by name; a wrong name makes GetField return null, and
        // the call then throws.
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    static TreeView Tree(VMFileView view)
    {
        return Field<TreeView>(view, "treeViewDatabase");
    }

    static string[] Children(TreeNode node)
    {
        return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
    }

    static void Select(VMFileView view, params string[] path)
    {
        App.Do(() =>
        {
            TreeNode node = Tree(view).Nodes[0];
            // Nodes[key] looks nodes up by their Name key; setting SelectedNode raises the tree's
            // selection events, which the view answers by redrawing.
            foreach (string key in path) node = node.Nodes[key];
            Tree(view).SelectedNode = node;
        });
    }

    static ComboBoxTool Combo(VMFileView view, string key)
    {
        return (ComboBoxTool)Field<UltraToolbarsManager>(view, "utmChild").Tools[key];
    }

    static void ClickTool(VMFileView view, string key)
    {
        // Calls the view's private tool-click handler with a null sender and event arguments for
        // the named tool, just as a toolbar click would.
        App.Do(() => typeof(VMFileView).GetMethod("utmChild_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(view, new object[] { null, new ToolClickEventArgs(Field<UltraToolbarsManager>(view, "utmChild").Tools[key]) }));
    }

    static Color[] Colours(RowsCollection rows, string column, bool back)
    {
        // Takes the back colour or the fore colour of the column's cell in each row, in row order.
        return rows.Cast<UltraGridRow>().Select(r => back ? r.Cells[column].Appearance.BackColor : r.Cells[column].Appearance.ForeColor).ToArray();
    }

    [Fact]
    public void FilterGroupAndSortRebuildTheTree()
    {
        App.Start();
        App.ClearMessages();
        VMFileView view = Open("ViewsFilter.txt");
        try
        {
            TreeNode root = App.Do(() => Tree(view).Nodes[0]);
            // By default the machines are ordered by name.
            Assert.Equal(new[] { "Fan B", "Gearbox C", "Pump A" }, App.Do(() => Children(root)));

            App.Do(() => Combo(view, "SortBy").Value = SortBySetting.Settings.First(s => s.ID == VMSortMachines.BySeverity));
            root = App.Do(() => Tree(view).Nodes[0]);
            // Sorting by severity puts the worst first: Gearbox C is Unsatisfactory, Pump A
            // Satisfactory and Fan B Good.
            Assert.Equal(new[] { "Gearbox C", "Pump A", "Fan B" }, App.Do(() => Children(root)));

            App.Do(() => Combo(view, "GroupBy").Value = "Machine Severity");
            root = App.Do(() => Tree(view).Nodes[0]);
            // Grouping by severity makes one node for each level, empty levels included, from No
            // Measurement up to Unacceptable.
            Assert.Equal(new[] { "No Measurement", "Good", "Satisfactory", "Unsatisfactory", "Unacceptable" }, App.Do(() => Children(root)));
            Assert.Equal(new[] { "Gearbox C" }, App.Do(() => Children(root.Nodes["Unsatisfactory"])));

            // The answer for the filter dialog unchecks the Gearbox_Output category; ClickTool
            // below then opens the dialog.
            App.Answer<FilterView>(f =>
            {
                CheckedListBox categories = (CheckedListBox)f.Controls.Find("chkLstBoxMachineCategories", true)[0];
                for (int i = 0; i < categories.Items.Count; i++)
                    if (((MachineCategorySetting)categories.Items[i]).ID == VMMachineCategory.Gearbox_Output) categories.SetItemChecked(i, false);
            });
            ClickTool(view, "ShowFilterDialog");
            root = App.Do(() => Tree(view).Nodes[0]);
            // The Unsatisfactory group stays in the tree but is empty once Gearbox C is filtered
            // out.
            Assert.Empty(App.Do(() => Children(root.Nodes["Unsatisfactory"])));
            Assert.Equal(new[] { "Pump A" }, App.Do(() => Children(root.Nodes["Satisfactory"])));
            Assert.DoesNotContain(VMMachineCategory.Gearbox_Output, view.FilterMachineCategories);
            Assert.Contains("FilterView", App.Modals);
            Assert.Empty(App.Errors);
        }
        finally
        {
            CloseViews();
        }
    }

    [Fact]
    public void LocationThenMachineDrawGraphsWithBandsAndAColouredSortedTable()
    {
        App.Start();
        App.ClearMessages();
        // Options are shared static state, so the original values are kept here and restored in
        // finally.
        DataDisplayRange range = Options.MeasurementDisplayRange;
        TableSortOrder order = Options.TableSortOrder;
        GraphSeverityCriteriaDisplayMode bands = Options.VibrationGraphSeverityDisplay;
        TableSeverityCriteriaDisplayMode cells = Options.VibrationTableSeverityDisplay;
        TableSeverityCriteriaDisplayMode cfCells = Options.CrestFactorPlusTableSeverityDisplay;
        YAxisScaleMode temperatureScale = Options.TemperatureGraphYScaleMode;
        VMTemperatureUnit temperatureUnit = Options.TemperatureUnit;
        Options.MeasurementDisplayRange = DataDisplayRange.AllMeasurements;
        Options.TableSortOrder = TableSortOrder.Descending;
        Options.VibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.ColorBands;
        Options.VibrationTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;
        Options.CrestFactorPlusTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorText;
        Options.TemperatureGraphYScaleMode = YAxisScaleMode.Auto;
        Options.TemperatureUnit = VMTemperatureUnit.Celsius;
        VMFileView view = Open("ViewsGraphs.txt");
        try
        {
            Select(view, "Pump A", "Inboard");
            App.Do(() =>
            {
                Assert.Equal("Machine: Pump A", Field<Label>(view, "labelMachineDescription").Text);
                foreach (string graph in new[] { "scatterGraphOverallVibration", "scatterGraphCrestFactorPlus", "scatterGraphTemperature" })
                    Assert.Single(Field<ScatterGraph>(view, graph).Plots);
                foreach (string band in new[] { "xyRangeVibGood", "xyRangeVibSatisfactory", "xyRangeVibUnsatisfactory", "xyRangeVibUnacceptable" })
                    Assert.True(Field<XYRangeAnnotation>(view, band).Visible, band);
                XYRangeAnnotation orange = Field<XYRangeAnnotation>(view, "xyRangeVibUnsatisfactory");
                // The Unsatisfactory band spans Pump A's criteria, 0.30 to 0.45 in/s, and is
                // filled with an alpha of 90.
                Assert.Equal(0.30, orange.YRange.Minimum, 3);
                Assert.Equal(0.45, orange.YRange.Maximum, 3);
                Assert.Equal(90, orange.RangeFillColor.A);

                UltraGrid grid = Field<UltraGrid>(view, "ugridTabularData");
                // Descending order lists the days 4, 3, 2, 1.
                Assert.Equal(new[] { 4, 3, 2, 1 }, grid.Rows.Cast<UltraGridRow>().Select(r => ((DateTime)r.Cells["Measurement Date"].Value).Day).ToArray());
                // Rows in that order hold 0.15, 0.50, 0.35 and 0.10 in/s, coloured Green, Red,
                // Orange and Green; the crest factor plus values 4, 16, 11 and 3 get the same
                // colours, but as text.
                Assert.Equal(new[] { Color.Green, Color.Red, Color.Orange, Color.Green }, Colours(grid.Rows, "Vibration (in/s pk)", true));
                Assert.Equal(new[] { Color.Green, Color.Red, Color.Orange, Color.Green }, Colours(grid.Rows, "Crest Factor + (CF+)", false));
            });

            // Changed options take effect at the next selection, which redraws the view.
            Options.TableSortOrder = TableSortOrder.Ascending;
            Options.VibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.Lines;
            Select(view, "Pump A");
            App.Do(() =>
            {
                // Selecting a machine draws one plot for each location.
                Assert.Equal(2, Field<ScatterGraph>(view, "scatterGraphOverallVibration").Plots.Count);
                Assert.False(Field<XYRangeAnnotation>(view, "xyRangeVibGood").Visible);
                XYRangeAnnotation red = Field<XYRangeAnnotation>(view, "xyRangeVibUnacceptable");
                Assert.True(red.Visible);
                // In Lines mode the Good band is hidden, and the other bands keep a line colour
                // over a transparent fill.
                Assert.Equal(0, red.RangeFillColor.A);
                Assert.Equal(Color.Red, red.RangeLineColor);

                UltraGrid grid = Field<UltraGrid>(view, "ugridTabularData");
                Assert.Equal(new[] { "Inboard", "Outboard" }, grid.Rows.Cast<UltraGridRow>().Select(r => (string)r.Cells["Description"].Value).ToArray());
                // Each location row carries its readings in the Measurement child band.
                RowsCollection inboard = grid.Rows[0].ChildBands["Measurement"].Rows;
                Assert.Equal(new[] { 1, 2, 3, 4 }, inboard.Cast<UltraGridRow>().Select(r => ((DateTime)r.Cells["Measurement Date"].Value).Day).ToArray());
                Assert.Equal(new[] { Color.Green, Color.Orange, Color.Red, Color.Green }, Colours(inboard, "Vibration (in/s pk)", true));
                // Outboard's 0.25 in/s and its crest factor plus of 6 both show Yellow.
                Assert.Equal(new[] { Color.Yellow }, Colours(grid.Rows[1].ChildBands["Measurement"].Rows, "Vibration (in/s pk)", true));
                Assert.Equal(new[] { Color.Yellow }, Colours(grid.Rows[1].ChildBands["Measurement"].Rows, "Crest Factor + (CF+)", false));
            });

            // Temperatures of 0 °C on an auto-scaled axis still plot.
            Select(view, "Fan B", "Motor");
            App.Do(() => Assert.Single(Field<ScatterGraph>(view, "scatterGraphTemperature").Plots));
            Assert.Empty(App.Errors);
        }
        finally
        {
            Options.MeasurementDisplayRange = range;
            Options.TableSortOrder = order;
            Options.VibrationGraphSeverityDisplay = bands;
            Options.VibrationTableSeverityDisplay = cells;
            Options.CrestFactorPlusTableSeverityDisplay = cfCells;
            Options.TemperatureGraphYScaleMode = temperatureScale;
            Options.TemperatureUnit = temperatureUnit;
            CloseViews();
        }
    }

    [Fact]
    public void WindowLayoutCascadesAndTiles()
    {
        App.Start();
        App.ClearMessages();
        VMFileView first = Open("ViewsLayout1.txt");
        VMFileView second = Open("ViewsLayout2.txt");
        try
        {
            // Tiling from the second view arranges both MDI children.
            ClickTool(second, "Tile Vertical");
            Rectangle a = App.Do(() => first.Bounds), b = App.Do(() => second.Bounds);
            Assert.Equal(a.Top, b.Top);
            Assert.Equal(a.Height, b.Height);
            // Side by side, the left edges differ by at least one width, so the views do not
            // overlap.
            Assert.True(Math.Abs(a.Left - b.Left) >= a.Width);

            ClickTool(second, "Tile Horizontal");
            a = App.Do(() => first.Bounds); b = App.Do(() => second.Bounds);
            Assert.Equal(a.Left, b.Left);
            Assert.Equal(a.Width, b.Width);
            Assert.True(Math.Abs(a.Top - b.Top) >= a.Height);

            ClickTool(second, "Cascade");
            a = App.Do(() => first.Bounds); b = App.Do(() => second.Bounds);
            Assert.NotEqual(a.Location, b.Location);
            // Cascade offsets the second view by the same amount across and down.
            Assert.Equal(b.Left - a.Left, b.Top - a.Top);
            Assert.Empty(App.Errors);
        }
        finally
        {
            CloseViews();
        }
    }

    [Fact]
    public void OptionsRefuseAnEmptyYRangeThenSaveAndRedrawOpenViews()
    {
        App.Start();
        App.ClearMessages();
        GraphSeverityCriteriaDisplayMode bands = Options.VibrationGraphSeverityDisplay;
        // These options and the default report definition are restored and saved in finally.
        double max = Options.VibrationGraphYMax, min = Options.VibrationGraphYMin;
        string definition = Options.DefaultReportDefinition;
        Options.VibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.ColorBands;
        Options.DefaultReportDefinition = Program.ReportDefinitions[1].Description;
        VMFileView unselected = Open("ViewsOptions1.txt");
        VMFileView selected = Open("ViewsOptions2.txt");
        try
        {
            // One view is left without a selection, so the redraw after OK also runs on a view
            // with nothing selected.
            Assert.Null(App.Do(() => Tree(unselected).SelectedNode));
            Select(selected, "Pump A", "Inboard");
            Assert.True(App.Do(() => Field<XYRangeAnnotation>(selected, "xyRangeVibGood").Visible));
            bool stayedOpen = false;
            App.Answer(f =>
            {
                if (!(f is OptionsDialog)) return false;
                // The dialog steps are posted with BeginInvoke, so they run on the dialog's thread
                // once it is showing.
                f.BeginInvoke(new Action(() =>
                {
                    Button ok = (Button)f.Controls.Find("buttonOK", true)[0];
                    ((RadioButton)f.Controls.Find("radButtonVibGraphSeverityDisplayLines", true)[0]).Checked = true;
                    ((NumericEdit)f.Controls.Find("numEditVibYAxisMax", true)[0]).Value = 5;
                    ((NumericEdit)f.Controls.Find("numEditVibYAxisMin", true)[0]).Value = 5;
                    // With minimum and maximum both 5, OK is refused: the dialog stays open and
                    // shows the message asserted below.
                    ok.PerformClick();
                    stayedOpen = f.Visible;
                    ((NumericEdit)f.Controls.Find("numEditVibYAxisMin", true)[0]).Value = 1;
                    // A minimum of 1 below the maximum of 5 is accepted, and this second OK closes
                    // the dialog.
                    ok.PerformClick();
                }));
                return true;
            });
            App.Do(() => Program.ShowOptionsDialog(Program.MdiMain));

            Assert.True(stayedOpen);
            Assert.Contains("Vibration Y Axis\nMinimum scale value must be less than maximumu scale value.", App.Messages);
            Assert.Equal(GraphSeverityCriteriaDisplayMode.Lines, Options.VibrationGraphSeverityDisplay);
            Assert.Equal(1.0, Options.VibrationGraphYMin);
            Assert.Equal(5.0, Options.VibrationGraphYMax);
            Assert.Equal(Program.ReportDefinitions[1].Description, Options.DefaultReportDefinition);
            // The display mode is also written to the application settings.
            Assert.Equal(GraphSeverityCriteriaDisplayMode.Lines, VMM.Properties.Settings.Default.VibrationGraphSeverityDisplay);
            // The open, selected view is redrawn in Lines mode, so the Good band is now hidden
            // while the others remain.
            Assert.False(App.Do(() => Field<XYRangeAnnotation>(selected, "xyRangeVibGood").Visible));
            Assert.True(App.Do(() => Field<XYRangeAnnotation>(selected, "xyRangeVibSatisfactory").Visible));
            Assert.Empty(App.Errors);
        }
        finally
        {
            Options.VibrationGraphSeverityDisplay = bands;
            Options.VibrationGraphYMax = max;
            Options.VibrationGraphYMin = min;
            Options.DefaultReportDefinition = definition;
            // Save writes the restored values back to the settings.
            Options.Save();
            CloseViews();
        }
    }

    [Fact]
    public void AViewOpensWithTheFirstDefinitionWhenOptionsHoldNoDefault()
    {
        App.Start();
        App.ClearMessages();
        string definition = Options.DefaultReportDefinition;
        // What the Options dialog's OK stores when its definition list is empty.
        Options.DefaultReportDefinition = null;
        try
        {
            VMFileView view = Open("ViewsNoDefault.txt");
            Assert.NotNull(view);
            // Assert.Same shows the view holds the first definition object itself.
            Assert.Same(Program.ReportDefinitions[0], view.CurrentReportDefinition);
            Assert.Empty(App.Errors);
        }
        finally
        {
            Options.DefaultReportDefinition = definition;
            CloseViews();
        }
    }

    [Fact]
    public void DemoRouteGeneratorWritesNumberedDataFilesFromASetupFile()
    {
        string folder = Path.Combine(Path.GetTempPath(), "vmmdemo-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        try
        {
            Plant().SaveDataFile(Path.Combine(folder, "Route.ESU"), true);
            // Three files one day apart are generated; the three numeric arguments are scaling
            // factors, and the assertions below check the first two: 1.1 is applied to velocity
            // and 1.2 to crest factor plus.
            Program.DemoRouteDataFileGenerator(folder, "Route", 3, TimeSpan.FromDays(1), 1.1f, 1.2f, 1.0f);

            Assert.Equal(new[] { "Route.ESU", "Route0.TXT", "Route1.TXT", "Route2.TXT" },
                         Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            VMLocation inboard = VMDatabase.Create(Path.Combine(folder, "Route2.TXT")).Machines["Pump A"].Locations["Inboard"];
            // Route2.TXT holds 7 Inboard readings, two more than the 5 in Route0.TXT.
            Assert.Equal(7, inboard.Measurements.Count);
            VMMeasurement last = inboard.GetMostRecentMeasurement();
            VMMeasurement source = Reading(3, 0.15, 4);
            Assert.Equal(source.TimeStamp.AddDays(3), last.TimeStamp);
            // The newest reading is Inboard's day-3 reading moved three one-day steps on, with its
            // velocity scaled by 1.1³ = 1.331 and its crest factor plus by 1.2³ = 1.728 (4 × 1.728
            // = 6.912).
            Assert.Equal(1.331, last.VelocityRMS / source.VelocityRMS, 3);
            Assert.Equal(4 * 1.2 * 1.2 * 1.2, last.CrestFactorPlus, 3);
            Assert.Equal(5, VMDatabase.Create(Path.Combine(folder, "Route0.TXT")).Machines["Pump A"].Locations["Inboard"].Measurements.Count);
        }
        finally
        {
            // The folder and its files are removed even when an assertion fails.
            Directory.Delete(folder, true);
        }
    }
}
