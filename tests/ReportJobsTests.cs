using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Infragistics.Win.UltraWinToolbars;
using VibrationMeter;
using VMM;
using Xunit;

// Measurement reports and route check lists written as the program writes
// them, read back from the file (text out of the PDF and XPS pages, the .txt, the .docx body).
public class ReportJobsTests
{
    static readonly string[] Formats = { "pdf", "xps", "txt", "docx" };
    static readonly string[][] Machines = { new[] { "Pump 1", "Motor DE", "Pump NDE" }, new[] { "Fan 2", "Inboard", "Outboard" } };
    // A database instance keeps the path it was saved to, and once collected deletes that folder's
    // lock, so the writer is kept and each test opens a database of its own name.
    static VMDatabase written;

    // In/s peak as shown in the reports' tables, for location k and reading i.
    static double Peak(int k, int i) { return 0.105 + 0.1 * i + 0.01 * k; }

    // A database of two machines with two locations and three readings each, and two routes,
    // Route A (Pump 1) unassigned and Route B (Fan 2) assigned to meter RPT77.
    static DatabaseInformation WriteDatabase(string name)
    {
        DatabaseInformation info = new DatabaseInformation(name, DatabaseViewManager.DatabaseRootFolder + "\\" + name);
        Directory.CreateDirectory(info.RouteFolder);
        written = VMDatabase.Create();
        for (int m = 0; m < Machines.Length; m++)
        {
            VMDatabase route = VMDatabase.Create();
            foreach (VMDatabase db in new[] { written, route })
            {
                VMMachine machine = new VMMachine(Machines[m][0], VMMachineCategory.Boiler_Feed_Pump, VMRpmRange.GreaterThan600rpm);
                for (int l = 1; l <= 2; l++)
                {
                    VMLocation location = new VMLocation(Machines[m][l], new DateTime(2024, 1, 1));
                    for (int i = 0; db == written && i < 3; i++)
                        location.AddMeasurement(new VMMeasurement(0.5f, 0.3f, (float)(Peak(2 * m + l - 1, i) / (1.414213 * 9.8067 * 39.37008)),
                                                                  0.0001f, 2f, 0.2f, 0.1f, 30f, 1f, new DateTime(2024, 3, 1 + i, 9, 0, 0)));
                    machine.AddLocation(location);
                }
                db.Machines.Add(machine);
            }
            route.SaveDataFile(Path.Combine(info.RouteFolder, m == 0 ? "Route A.ESU" : "Route B.ESU"), false);
        }
        written.SaveDataFile(info.FilePath, true);
        RouteManager.SetAssignment("RPT77", name, "Route B");
        return info;
    }

    static VMFileView Open(string name, out DatabaseInformation info)
    {
        App.Start();
        App.ClearMessages();
        LicenseSettings.QuickReportsEnabled = LicenseSettings.ViewMeasurementsEnabled = LicenseSettings.DatabaseEnabled = true;
        App.Do(() => Program.SetLicenseLevel());
        DatabaseInformation database = info = WriteDatabase(name);
        return App.Do(() => Program.OpenDataFile(database.FilePath, FileType.DatabaseFile));
    }

    static void Close(VMFileView view)
    {
        App.Do(() => view.Close());
        RouteManager.ClearAssignment("RPT77");
        LicenseSettings.QuickReportsEnabled = LicenseSettings.ViewMeasurementsEnabled = LicenseSettings.DatabaseEnabled = false;
        App.Do(() => Program.SetLicenseLevel());
    }

    // The words of a written report: pdftotext for PDF, the pages' glyph runs for XPS, the body's
    // text runs for .docx, the file itself for .txt.
    static string TextOf(string file)
    {
        string ext = Path.GetExtension(file);
        if (ext == ".pdf")
        {
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }
        if (ext == ".txt") return File.ReadAllText(file);
        using (ZipArchive zip = new ZipArchive(File.OpenRead(file)))
            return string.Join(" ", zip.Entries.Where(e => ext == ".xps" ? e.FullName.EndsWith(".fpage") : e.FullName == "word/document.xml")
                .SelectMany(e => XDocument.Load(e.Open()).Descendants())
                .Select(x => ext == ".xps" ? (string)x.Attribute("UnicodeString") : x.Name.LocalName == "t" ? x.Value : null)
                .Where(s => s != null));
    }

    [Fact]
    public void MeasurementReport_EachFormat_ShowsEveryMachineLocationAndReading_AndKeepsTheViewsDatabaseOpen()
    {
        DatabaseInformation info;
        VMFileView view = Open("Plant", out info);
        try
        {
            ReportDefinition definition = Program.ReportDefinitions["All Assets - By Severity (PDF)"].Copy();
            definition.ShowInViewer = false;
            foreach (string ext in Formats)
            {
                string file = Path.Combine(App.Root, "Reports", "Plant." + ext);
                App.AnswerFile(file);
                App.Do(() => Program.PromptCreateReport(view.Database, definition));

                string text = TextOf(file);
                for (int m = 0; m < Machines.Length; m++)
                {
                    Assert.Contains(Machines[m][0], text);
                    for (int l = 1; l <= 2; l++)
                    {
                        Assert.Contains(Machines[m][l], text);
                        for (int i = 0; i < 3; i++)
                            Assert.Contains(Peak(2 * m + l - 1, i).ToString("0.000"), text);
                    }
                }
                Assert.Contains("Severity Criteria", text);
                // The hidden view the report is drawn through leaves the user's view its database.
                Assert.True(Program.Databases.Contains(info.FilePath) && VMDatabase.IsLocked(info.FilePath), ext);
            }
            Assert.Empty(App.Errors);
        }
        finally
        {
            Close(view);
        }
    }

    [Fact]
    public void CheckList_EachFormat_FromTheRouteTool_ListsTheRoutesMachinesAndItsMeter_AndGoesToTheViewer()
    {
        DatabaseInformation info;
        VMFileView view = Open("Works", out info);
        // A stand-in for the desktop's viewer program records the files handed to it.
        string bin = Path.Combine(App.Root, "bin"), handed = Path.Combine(App.Root, "viewer.log"), path = Environment.GetEnvironmentVariable("PATH");
        Directory.CreateDirectory(bin);
        File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + handed + "'\n");
        Process.Start("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"").WaitForExit();
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try
        {
            UltraToolbarsManager tools = (UltraToolbarsManager)typeof(VMFileView).GetField("utmChild", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            MethodInfo click = typeof(VMFileView).GetMethod("utmChild_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (string ext in Formats)
                for (int m = 0; m < Machines.Length; m++)
                {
                    string route = m == 0 ? "Route A" : "Route B", file = Path.Combine(App.Root, "Reports", route + "." + ext);
                    App.AnswerFile(file);
                    App.Do(() =>
                    {
                        ((ComboBoxTool)tools.Tools["RouteSelect"]).Value = route;
                        click.Invoke(view, new object[] { null, new ToolClickEventArgs(tools.Tools["ChecklistReport"]) });
                    });

                    string text = TextOf(file);
                    Assert.Contains("Works", text);
                    Assert.DoesNotContain("LOCKED", text);
                    Assert.Contains(route, text);
                    Assert.Contains(m == 0 ? "Not assigned" : "SN:RPT77", text);
                    foreach (string name in Machines[m]) Assert.Contains(name, text);
                    Assert.DoesNotContain(Machines[1 - m][0], text);
                    App.WaitFor(() => File.Exists(handed) && File.ReadAllText(handed).Contains(file), 10);
                }
            Assert.Empty(App.Errors);
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Close(view);
        }
    }
}
