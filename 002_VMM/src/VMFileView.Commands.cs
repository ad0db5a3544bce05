/*
 * Handles the commands and events of the window that shows one vibration data file: tree
 * selection, toolbar clicks, context-menu items, the route and report-definition combo boxes, and
 * layout changes. Selecting a location in treeViewDatabase redraws the three scatter graphs
 * (overall vibration, crest factor plus, temperature). Report generation reuses that path: it
 * selects each location node in turn and hands the freshly drawn graphs to a PDF or Word
 * generator. RefreshGraphDisplay first computes axis ranges shared by all given locations, then
 * plots each one, using the display range from a report definition or, failing that, from Options.
 * Tool enabled states depend on license settings, the source file type and what the combos hold,
 * so the update methods must run again whenever any of those change.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using VibrationMeter;
using Report = Infragistics.Documents.Reports.Report;

namespace VMM
{
    public partial class VMFileView : Form
    {
        // Updates the graph display so it matches which location is selected
        private void treeViewDatabase_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Passing null means no report definition, so the graphs use the user's Options
            // display range. The redraw happens before the null check, so it also runs when the
            // selection is cleared.
            this.RefreshDataGraphs(null);
            if (treeViewDatabase.SelectedNode != null)
            {
                // Paste is offered only when the clipboard holds a VMMachine object. Any other
                // clipboard content, including a copied location, leaves Paste disabled. Under
                // Mono an empty clipboard gives no data object at all.
                IDataObject iData = Clipboard.GetDataObject();
                if (iData != null && iData.GetDataPresent(typeof(VMMachine)))
                {
                    utmChild.Tools["Paste"].SharedProps.Enabled = true;
                }
                else
                {
                    utmChild.Tools["Paste"].SharedProps.Enabled = false;
                }

                // The root database node can't be cut, copied or given a location. Machines and
                // locations enable all three. A node with any other Tag type leaves these tools as
                // they were.
                if (treeViewDatabase.SelectedNode.Tag is VMDatabase)
                {
                    utmChild.Tools["Cut"].SharedProps.Enabled = false;
                    utmChild.Tools["Copy"].SharedProps.Enabled = false;
                    utmChild.Tools["AddLocation"].SharedProps.Enabled = false;
                }
                else if (treeViewDatabase.SelectedNode.Tag is VMMachine)
                {
                    utmChild.Tools["Cut"].SharedProps.Enabled = true;
                    utmChild.Tools["Copy"].SharedProps.Enabled = true;
                    utmChild.Tools["AddLocation"].SharedProps.Enabled = true;
                }
                else if(treeViewDatabase.SelectedNode.Tag is VMLocation)
                {
                    utmChild.Tools["Cut"].SharedProps.Enabled = true;
                    utmChild.Tools["Copy"].SharedProps.Enabled = true;
                    utmChild.Tools["AddLocation"].SharedProps.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Dispatches toolbar clicks by the tool's Key string. A key with no matching case is
        /// ignored, so a renamed tool in the designer silently stops working.
        /// </summary>
        private void utmChild_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "NewFile":
                    Program.CreateNewDataFile(FileType.DataFile);
                    break;
                case "OpenFile":
                    Program.PromptOpenDataFile("Text Files (*.txt)|*.txt|All Files (*.*)|*.*");
                    break;
                case "SaveButton":
                    // Saving may change the file name or dirty state, so the title is refreshed
                    // straight after either save.
                    Program.SaveDatabase(vmDataBase, _sourceFileType);
                    UpdateWindowTitle();
                    break;
                case "SaveAsButton":
                    Program.SaveAsDatabase(vmDataBase, _sourceFileType);
                    UpdateWindowTitle();
                    break;
                case "CloseButton":
                    this.Close();
                    break;
                case "Paste":
                    PasteFromClipboard();
                    break;
                case "Copy":
                    CopyToClipboard();
                    break;
                case "Cut":
                    CutToClipboard();
                    break;
                case "AddMachine":
                    InsertMachine();
                    break;
                case "AddLocation":
                    InsertLocation();
                    break;
                case "Cascade":
                    Program.LayoutMDI(MdiLayout.Cascade);
                    break;
                case "Tile Horizontal":
                    Program.LayoutMDI(MdiLayout.TileHorizontal);
                    break;
                case "Tile Vertical":
                    Program.LayoutMDI(MdiLayout.TileVertical);
                    break;
                case "ShowFilterDialog":
                    Program.ShowFilterDialog(this);
                    break;
                case "NewReport":
                    Program.NewReportDefinition(this);
                    break;
                case "EditReport":
                    // Only EditReport rebuilds the combo here, so a changed Description shows at
                    // once. Copy and Delete don't rebuild the list in this method.
                    Program.EditReportDefinition(this, _currentReportDefinition);
                    refreshReportDefinitionsList();
                    break;
                case "CopyReport":
                    Program.CopyReportDefinition(this, _currentReportDefinition);
                    break;
                case "DeleteReport":
                    Program.DeleteReportDefinition(this, _currentReportDefinition);
                    break;
                case "Generate":
                    Program.PromptCreateReport(this.Database, this.CurrentReportDefinition);
                    break;
                case "NewRoute":
                {
                    // Unsaved changes are offered a save first. Both OK and Cancel go on to create
                    // the route; only OK saves beforehand.
                    if(Database.IsDirty)
                    {
                        string messageStr;
                        messageStr = String.Format("OK to save changes to this database before attempting to create a new route.");

                        DialogResult rtnValue = MessageBox.Show(messageStr, "Vibration Meter Explorer", MessageBoxButtons.OKCancel);

                        switch (rtnValue)
                        {
                            case DialogResult.OK:
                                Program.SaveDatabase(vmDataBase, _sourceFileType);
                                break;
                            case DialogResult.Cancel:
                            default:
                                break;
                        }
                    }
                        ComboBoxTool routeSelect = (ComboBoxTool)this.utmChild.Tools["RouteSelect"];
                        // The returned name is selected in the combo only when it is non-empty.
                        // The list is rebuilt first so that the new name exists as an item before
                        // it is chosen.
                        string newRouteName = Program.CreateNewRoute(_databaseInformation);
                        refreshRoutesList();
                        if (!String.IsNullOrEmpty(newRouteName))
                            routeSelect.Value = newRouteName;
                        break;
                    }
                case "EditRoute":
                    {
                        ComboBoxTool routeSelect = (ComboBoxTool)this.utmChild.Tools["RouteSelect"];
                        // The route name comes from the RouteSelect combo value. It is null when
                        // nothing is selected, but updateRouteControlStates disables this tool in
                        // that case.
                        Program.EditRoute(_databaseInformation, (string)routeSelect.Value);
                        refreshRoutesList();
                        break;
                    }
                case "DeleteRoute":
                    {
                        ComboBoxTool routeSelect = (ComboBoxTool)this.utmChild.Tools["RouteSelect"];
                        Program.ShowDeleteRoute(_databaseInformation, (string)routeSelect.Value);
                        refreshRoutesList();
                        break;
                    }
                case "CopyRoute":
                    {
                        ComboBoxTool routeSelect = (ComboBoxTool)this.utmChild.Tools["RouteSelect"];
                        string sourceRoute = (string)routeSelect.Value;
                        // Copying works from the currently selected route and, like NewRoute,
                        // selects the new copy once the refreshed list contains it.
                        string newRouteName = Program.CopyRoute(_databaseInformation, sourceRoute);
                        refreshRoutesList();
                        if (!String.IsNullOrEmpty(newRouteName))
                            routeSelect.Value = newRouteName;
                        break;
                    }
                case "ChecklistReport":
                    {
                            ComboBoxTool routeSelect = (ComboBoxTool)this.utmChild.Tools["RouteSelect"];
                            string routeName = (string)routeSelect.Value;
                            // The checklist is built for the route currently shown in RouteSelect.
                            Program.PromptCreateRouteChecklistReport(_databaseInformation, routeName, true);
                        break;
                    }
             }
        }

        /// <summary>
        /// Copies the definition's category and severity filters and its sort order onto this view
        /// before building the report. They stay in effect on the view afterwards. The format is
        /// chosen by the upper-cased extension, so "out.pdf" and "out.PDF" both give a PDF. A name
        /// with no extension or an unknown one writes nothing.
        /// </summary>
        public void GenerateReport(ReportDefinition reportDef, string reportFileName)
        {
            FilterMachineCategories = reportDef.FilterMachineCategories;
            FilterSeverityLevels = reportDef.FilterSeverityLevels;
            SortBy = reportDef.SortBy;
            string ext = Path.GetExtension(reportFileName).ToUpper();

            switch (ext)
            {
                case ".PDF":
                    CreatePDFXPSReport(reportDef, reportFileName, Report.FileFormat.PDF);
                    break;
                case ".XPS":
                    CreatePDFXPSReport(reportDef, reportFileName, Report.FileFormat.XPS);
                    break;
                case ".TXT":
                    CreatePDFXPSReport(reportDef, reportFileName, Report.FileFormat.PlainText);
                    break;
                case ".DOCX":
                    CreateDOCXReport(reportDef, reportFileName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Route reports always keep the route order of the machines and leave the view's filters as they are. Otherwise
        /// the extension dispatch works as in the report-definition overload.
        /// </summary>
        public void GenerateReport(Assignment routeAssignement, string reportFileName)
        {
            SortBy = VMSortMachines.Route;
            string ext = Path.GetExtension(reportFileName).ToUpper();

            switch (ext)
            {
                case ".PDF":
                    CreatePDFXPSReport(routeAssignement, reportFileName, Report.FileFormat.PDF);
                    break;
                case ".XPS":
                    CreatePDFXPSReport(routeAssignement, reportFileName, Report.FileFormat.XPS);
                    break;
                case ".TXT":
                    CreatePDFXPSReport(routeAssignement, reportFileName, Report.FileFormat.PlainText);
                    break;
                case ".DOCX":
                    CreateDOCXReport(routeAssignement, reportFileName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Walks the tree's top node and its machine and location children. The Tags are cast
        /// straight to VMMachine and VMLocation, so other node types under the root would throw
        /// InvalidCastException.
        /// </summary>
        private void CreateDOCXReport(ReportDefinition reportDef, string reportFileName)
        {
            WordReportGenerator docxReport = new WordReportGenerator(reportDef);
            docxReport.BeginMeasurementsSection();

            foreach (TreeNode machineNode in treeViewDatabase.Nodes[0].Nodes)
            {
                foreach (TreeNode locationNode in machineNode.Nodes)
                {
                    // Order matters here. Setting SelectedNode raises AfterSelect, which draws
                    // with Options ranges. The next call then redraws with the report's ranges, so
                    // the graphs passed below match the report definition. When the loop finishes,
                    // the last location stays selected in the tree.
                    this.treeViewDatabase.SelectedNode = locationNode;
                    this.RefreshDataGraphs(reportDef);

                    VMMachine vMMachine = (VMMachine)machineNode.Tag;
                    VMLocation vMLocation = (VMLocation)locationNode.Tag;
                    docxReport.InsertMeasurementLocation(vMMachine,
                                                        vMLocation,
                                                        scatterGraphOverallVibration,
                                                        scatterGraphCrestFactorPlus,
                                                        scatterGraphTemperature);
                }
            }

            docxReport.EndMeasurementsSection();
            docxReport.PublishReport(reportFileName);
        }

        /// <summary>
        /// Route reports contain one entry per machine and no graphs, so the locations aren't
        /// selected and nothing is redrawn.
        /// </summary>
        private void CreateDOCXReport(Assignment routeAssignement, string reportFileName)
        {
            WordReportGenerator docxReport = new WordReportGenerator(routeAssignement);

            foreach (TreeNode machineNode in treeViewDatabase.Nodes[0].Nodes)
            {
                VMMachine vMMachine = (VMMachine)machineNode.Tag;
                docxReport.InsertMachineFromRoute(vMMachine);
            }

            docxReport.PublishReport(reportFileName);
        }

        /// <summary>
        /// Mirrors the Word path: each location is selected and redrawn with the report's ranges
        /// before its graphs are inserted. The file format passed in decides how the generator
        /// publishes the same content.
        /// </summary>
        private void CreatePDFXPSReport(ReportDefinition reportDef, string reportFileName, Report.FileFormat fileFormat)
        {
            PDFReportGenerator pdfReport = new PDFReportGenerator(reportDef);

            foreach (TreeNode machineNode in treeViewDatabase.Nodes[0].Nodes)
            {
                VMMachine vMMachine = (VMMachine)machineNode.Tag;
                foreach (TreeNode locationNode in machineNode.Nodes)
                {
                    this.treeViewDatabase.SelectedNode = locationNode;
                    this.RefreshDataGraphs(reportDef);

                    VMLocation vMLocation = (VMLocation)locationNode.Tag;
                    pdfReport.InsertMeasurementLocation(vMMachine,
                                                        vMLocation,
                                                        scatterGraphOverallVibration,
                                                        scatterGraphCrestFactorPlus,
                                                        scatterGraphTemperature);
                }
            }

            pdfReport.PublishReport(reportFileName, fileFormat);
        }

        /// <summary>
        /// Adds each top-level machine to the route report without drawing graphs, then publishes
        /// in the requested format.
        /// </summary>
        private void CreatePDFXPSReport(Assignment routeAssignement, string reportFileName, Report.FileFormat fileFormat)
        {
            PDFReportGenerator pdfReport = new PDFReportGenerator(routeAssignement);

            foreach (TreeNode machineNode in treeViewDatabase.Nodes[0].Nodes)
            {
                VMMachine vMMachine = (VMMachine)machineNode.Tag;
                pdfReport.InsertMachineFromRoute(vMMachine);
            }

            pdfReport.PublishReport(reportFileName, fileFormat);
        }

        private void tsmiInsertMachine_Click(object sender, EventArgs e)
        {
            InsertMachine();
        }
        
        private void tsmiInsertLocation_Click(object sender, EventArgs e)
        {
            InsertLocation();
        }

        private void tsmiCut_Click(object sender, EventArgs e)
        {
            CutToClipboard();
        }

        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            PasteFromClipboard();
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void tsmiProperties_Click(object sender, EventArgs e)
        {
            ShowProperties();
        }

        /// <summary>
        /// Logs the new graph panel size to the console, then lays the graphs out again for that
        /// size.
        /// </summary>
        private void tabGraph_Resize(object sender, EventArgs e)
        {
            Console.WriteLine("tabGraph Resized: Panel2 = {0} {1}",
                              splitContainer1.Panel2.Width,
                              splitContainer1.Panel2.Height);
            UpdateGraphPanelLayout();
        }

        /// <summary>
        /// Route tools work only for a database file with the database feature licensed. In that
        /// case NewRoute is always enabled, while Edit, Copy, Delete and Checklist need a route
        /// selected in RouteSelect.
        /// </summary>
        private void updateRouteControlStates()
        {
            if (LicenseSettings.DatabaseEnabled && _sourceFileType == FileType.DatabaseFile)
            {
                this.utmChild.Tools["RouteSelect"].SharedProps.Enabled = true;
                ComboBoxTool routeSelect = (ComboBoxTool)this.utmChild.Tools["RouteSelect"];
                if (routeSelect.Value != null)
                {
                    this.utmChild.Tools["NewRoute"].SharedProps.Enabled = true;
                    this.utmChild.Tools["EditRoute"].SharedProps.Enabled = true;
                    this.utmChild.Tools["CopyRoute"].SharedProps.Enabled = true;
                    this.utmChild.Tools["DeleteRoute"].SharedProps.Enabled = true;
                    this.utmChild.Tools["ChecklistReport"].SharedProps.Enabled = true;
                }
                else
                {
                    this.utmChild.Tools["NewRoute"].SharedProps.Enabled = true;
                    this.utmChild.Tools["EditRoute"].SharedProps.Enabled = false;
                    this.utmChild.Tools["CopyRoute"].SharedProps.Enabled = false;
                    this.utmChild.Tools["DeleteRoute"].SharedProps.Enabled = false;
                    this.utmChild.Tools["ChecklistReport"].SharedProps.Enabled = false;
                }
            }
            else
            {
                this.utmChild.Tools["RouteSelect"].SharedProps.Enabled = false;
                this.utmChild.Tools["NewRoute"].SharedProps.Enabled = false;
                this.utmChild.Tools["EditRoute"].SharedProps.Enabled = false;
                this.utmChild.Tools["CopyRoute"].SharedProps.Enabled = false;
                this.utmChild.Tools["DeleteRoute"].SharedProps.Enabled = false;
                this.utmChild.Tools["ChecklistReport"].SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// The list is always emptied. It is refilled only for a database file, so other file types
        /// leave the combo empty. The routes are reloaded from _databaseInformation each time, and
        /// the remembered _selectedRoute is then selected again.
        /// </summary>
        private void refreshRoutesList()
        {
            ComboBoxTool comboRoutes = (ComboBoxTool)this.utmChild.Tools["RouteSelect"];
            comboRoutes.ValueList.ValueListItems.Clear();

            if (_sourceFileType == FileType.DatabaseFile)
            {
                this._databaseInformation.RefreshRoutes();
                foreach (string route in this._databaseInformation.Routes)
                {
                    comboRoutes.ValueList.ValueListItems.Add(route, route);
                }

                // If _selectedRoute is no longer among the reloaded routes, the combo may show no
                // selection, and the route tools follow it.
                comboRoutes.Value = _selectedRoute;
                updateRouteControlStates();
            }
        }

        /// <summary>
        /// Report tools need the quick-reports license and a file that isn't a setup file. When
        /// those hold, this branch sets only the four tools that depend on a chosen definition, and
        /// leaves ComboReport and NewReport as they are.
        /// </summary>
        private void updateReportDefinitionControlStates()
        {
            if (LicenseSettings.QuickReportsEnabled && _sourceFileType != FileType.SetupFile)
            {
                ComboBoxTool comboReport = (ComboBoxTool)this.utmChild.Tools["ComboReport"];
                if (comboReport.Value != null)
                {
                    this.utmChild.Tools["EditReport"].SharedProps.Enabled = true;
                    this.utmChild.Tools["CopyReport"].SharedProps.Enabled = true;
                    this.utmChild.Tools["DeleteReport"].SharedProps.Enabled = true;
                    this.utmChild.Tools["Generate"].SharedProps.Enabled = true;
                }
                else
                {
                    this.utmChild.Tools["EditReport"].SharedProps.Enabled = false;
                    this.utmChild.Tools["CopyReport"].SharedProps.Enabled = false;
                    this.utmChild.Tools["DeleteReport"].SharedProps.Enabled = false;
                    this.utmChild.Tools["Generate"].SharedProps.Enabled = false;
                }
            }
            else
            {
                this.utmChild.Tools["ComboReport"].SharedProps.Enabled = false;
                this.utmChild.Tools["NewReport"].SharedProps.Enabled = false;
                this.utmChild.Tools["EditReport"].SharedProps.Enabled = false;
                this.utmChild.Tools["CopyReport"].SharedProps.Enabled = false;
                this.utmChild.Tools["DeleteReport"].SharedProps.Enabled = false;
                this.utmChild.Tools["Generate"].SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Each item's value is the ReportDefinition object itself and its shown text is the
        /// Description. Reselecting CurrentReportDefinition afterwards keeps the user's choice when
        /// the list is rebuilt.
        /// </summary>
        private void refreshReportDefinitionsList()
        {
            ComboBoxTool comboReport = (ComboBoxTool)this.utmChild.Tools["ComboReport"];
            comboReport.ValueList.ValueListItems.Clear();

            foreach (ReportDefinition rptDef in Program.ReportDefinitions)
            {
                comboReport.ValueList.ValueListItems.Add(rptDef, rptDef.Description);
            }
            comboReport.Value = CurrentReportDefinition;
        }
        /// <summary>
        /// Responds to changed event in the uwtbComboReportDef ComboBoxTool
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uwtbComboReportDef_ToolValueChanged(object sender, ToolEventArgs e)
        {
            // Stores the chosen definition, or null when the combo is cleared, and then re-derives
            // which report tools are usable.
            ComboBoxTool comboReport = (ComboBoxTool)this.utmChild.Tools["ComboReport"];
            CurrentReportDefinition = (ReportDefinition)comboReport.Value;
            updateReportDefinitionControlStates();
        }

        /// <summary>
        /// Picks which definition to select after the shared collection changes. An Add selects the
        /// first added item. A Remove selects the first remaining definition, or none if the
        /// collection is now empty. Any other action, such as Reset or Replace, leaves nothing
        /// selected. The field is set directly, and the combo is then rebuilt to show it.
        /// </summary>
        private void ReportDefinitions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            _currentReportDefinition = null;
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    _currentReportDefinition = (ReportDefinition)e.NewItems[0];
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    if (Program.ReportDefinitions.Count > 0)
                    {
                        _currentReportDefinition = Program.ReportDefinitions[0];
                    }
                    break;
                default:
                    break;
            }
            refreshReportDefinitionsList();
        }

        private void uwtbComboSortBy_ToolValueChanged(object sender, ToolEventArgs e)
        {
            ComboBoxTool comboSortBy = (ComboBoxTool)e.Tool;
            // The combo's value is a SortBySetting, and only its ID is kept as the view's sort
            // order.
            SortBy = ((SortBySetting)comboSortBy.Value).ID;
        }

        private void uwtbComboGroupBy_ToolValueChanged(object sender, ToolEventArgs e)
        {
            UpdateDatabaseView();
        }

        /// <summary>
        /// Keeps labelViewDisabled centred in the graph panel. Example: a 800×600 client area and a
        /// 200×40 label give (300, 280). A label larger than the panel gets negative coordinates.
        /// </summary>
        private void splitContainer1_Panel2_ClientSizeChanged(object sender, EventArgs e)
        {
            var panelSize = splitContainer1.Panel2.ClientSize;
            int horizPos = (panelSize.Width  - labelViewDisabled.Width ) / 2;
            int vertPos= (panelSize.Height - labelViewDisabled.Height) / 2;
            labelViewDisabled.Location = new System.Drawing.Point(horizPos,vertPos);
        }

        private void VMFileView_Activated(object sender, EventArgs e)
        {
            // Rebuilds the route list each time this window becomes active, so it reflects the
            // routes now held by _databaseInformation.
            refreshRoutesList();
        }

        /// <summary>
        /// Re-applies everything that depends on the license: the general file-type dependents
        /// first, then the report and route tool states, then the database view.
        /// </summary>
        internal void SetLicenseLevel()
        {
            UpdateLicenseAndFileTypeDependents();
            updateReportDefinitionControlStates();
            updateRouteControlStates();
            UpdateDatabaseView();
        }
        // Update the Graphs to show the measurements for the given location
        private int RefreshGraphDisplay(VMLocation[] locations, VMMachineCategory machineCategoryId, ReportDefinition rptDef)
        {
            // j holds the point count of the latest series. maxValueCount keeps the largest count
            // seen over every series of every location, and that is the method's return value.
            int j = 0;
            int maxValueCount = 0;
            DataDisplayRange displayRange;
            int lastNMeasurements = 0;
            int lastNDays = 0;

            // A report definition overrides the user's Options, so a report is drawn with its own
            // range and not with the one on screen.
            if (rptDef != null)
            {
                displayRange = rptDef.MeasurementDisplayRange;
                lastNMeasurements = rptDef.LastNMeasurementCount;
                lastNDays = rptDef.LastNDays;
            }
            else
            {
                displayRange = Options.MeasurementDisplayRange;
                lastNMeasurements = Options.LastNMeasurementCount;
                lastNDays = Options.LastNDays;
            }

            // lastNDays becomes whole days. Example: 30 gives a window from now minus 30 days up
            // to now in the MeasurementsInRange case.
            TimeSpan timeSpan = new TimeSpan(lastNDays, 0, 0, 0);
            // Axis ranges come from all locations together, before any plotting, so every location
            // shares one scale on each graph.
            GraphDisplayAxes vibrationAxes = CalculateVibrationDisplayAxes(displayRange, locations, machineCategoryId, lastNMeasurements, timeSpan);
            scatterGraphOverallVibration.YAxes[0].Range = vibrationAxes.YAxisRange;
            scatterGraphOverallVibration.XAxes[0].Range = vibrationAxes.XAxisRange;

            GraphDisplayAxes crestFactorAxes = CalculateCrestFactorDisplayAxes(displayRange, locations, machineCategoryId, lastNMeasurements, timeSpan);
            scatterGraphCrestFactorPlus.YAxes[0].Range = crestFactorAxes.YAxisRange;
            scatterGraphCrestFactorPlus.XAxes[0].Range = crestFactorAxes.XAxisRange;

            GraphDisplayAxes temperatureAxes = CalculateTemperatureDisplayAxes(displayRange, locations, machineCategoryId, lastNMeasurements, timeSpan);
            scatterGraphTemperature.YAxes[0].Range = temperatureAxes.YAxisRange;
            scatterGraphTemperature.XAxes[0].Range = temperatureAxes.XAxisRange;

            // The three cases plot the same way and differ only in which measurements each getter
            // returns: all of them, the last N, or those inside the day window. Any unknown range
            // value is treated as AllMeasurements.
            switch (displayRange)
            {
                case DataDisplayRange.AllMeasurements:
                default:
                    {
                        double[] x, y;
                        foreach (VMLocation locn in locations)
                        {
                            // The vibration getter fills x and y through out parameters. The later
                            // getters reuse the same arrays by ref, so each plot must be drawn
                            // before the next getter overwrites them.
                            j = locn.GetMeasurementData(out x, out y);
                            if (j > maxValueCount)
                                maxValueCount = j;

                            // Update the graph points
                            UpdatePlotData(scatterGraphOverallVibration, "0.000", x, y, "in/s(pk)");
                            // The count j returned by each getter is checked on its own, because
                            // vibration, crest factor and temperature can hold different numbers
                            // of points.
                            j = locn.GetCrestFactorPlusData(ref x, ref y);
                            if (j > maxValueCount)
                                maxValueCount = j;

                            UpdatePlotData(scatterGraphCrestFactorPlus, "0.0", x, y, "CF+");
                            string temperatureUnits = "°C";
                            j = locn.GetTemperatureData(ref x, ref y);  //returns temperature degrees C
                            if (j > maxValueCount)
                                maxValueCount = j;
                            if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit)  //option is degrees Fahrenheit
                            {
                                temperatureUnits = "°F";
                                // Only the first j values are converted, since the getter reports
                                // that many points. Example: 25 °C becomes 25 × 9 / 5 + 32 = 77
                                // °F. y holds doubles, so the division isn't truncated.
                                for (int i = 0; i < j; i++) //make the conversion from degrees C to degrees F
                                {
                                    y[i] = y[i] * 9 / 5 + 32;
                                }
                            }
                            UpdatePlotData(scatterGraphTemperature, "0", x, y, temperatureUnits);
                        }
                    }
                    break;
                case DataDisplayRange.LastNMeasurements:
                    {
                        double[] x, y;
                        foreach (VMLocation locn in locations)
                        {
                            // lastNMeasurements caps each location's series, and the same cap was
                            // used when the axes were computed.
                            j = locn.GetMeasurementData(out x, out y, lastNMeasurements);
                            if (j > maxValueCount)
                                maxValueCount = j;

                            // Update the graph points
                            UpdatePlotData(scatterGraphOverallVibration, "0.000", x, y, "in/s(pk)");
                            j = locn.GetCrestFactorPlusData(ref x, ref y, lastNMeasurements);
                            if (j > maxValueCount)
                                maxValueCount = j;

                            UpdatePlotData(scatterGraphCrestFactorPlus, "0.0", x, y, "CF+");
                            string temperatureUnits = "°C";
                            j = locn.GetTemperatureData(ref x, ref y, lastNMeasurements);  //returns temperature degrees C
                            if (j > maxValueCount)
                                maxValueCount = j;
                            if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit)  //option is degrees Fahrenheit
                            {
                                temperatureUnits = "°F";
                                for (int i = 0; i < j; i++) //make the conversion from degrees C to degrees F
                                {
                                    y[i] = y[i] * 9 / 5 + 32;
                                }
                            }
                            UpdatePlotData(scatterGraphTemperature, "0", x, y, temperatureUnits);
                        }
                    }
                    break;
                case DataDisplayRange.MeasurementsInRange:
                    {
                        double[] x, y;
                        foreach (VMLocation locn in locations)
                        {
                            // The window ends at the current time, so measurements stamped later
                            // than now are left out.
                            j = locn.GetMeasurementData(out x, out y, DateTime.Now.Subtract(timeSpan), DateTime.Now);
                            if (j > maxValueCount)
                                maxValueCount = j;

                            // Update the graph points
                            UpdatePlotData(scatterGraphOverallVibration, "0.000", x, y, "in/s(pk)");
                            j = locn.GetCrestFactorPlusData(ref x, ref y, DateTime.Now.Subtract(timeSpan), DateTime.Now);
                            if (j > maxValueCount)
                                maxValueCount = j;

                            UpdatePlotData(scatterGraphCrestFactorPlus, "0.0", x, y, "CF+");
                            string temperatureUnits = "°C";
                            j = locn.GetTemperatureData(ref x, ref y, DateTime.Now.Subtract(timeSpan), DateTime.Now);  //returns temperature degrees C
                            if (j > maxValueCount)
                                maxValueCount = j;
                            if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit)  //option is degrees Fahrenheit
                            {
                                temperatureUnits = "°F";
                                for (int i = 0; i < j; i++) //make the conversion from degrees C to degrees F
                                {
                                    y[i] = y[i] * 9 / 5 + 32;
                                }
                            }
                            UpdatePlotData(scatterGraphTemperature, "0", x, y, temperatureUnits);
                        }
                    }
                    break;
            }
            return maxValueCount;
        }

        /// <summary>
        /// Chooses the axis calculation that matches the display range, so the axes cover exactly
        /// the points that will be plotted. Any unknown range uses the all-measurements
        /// calculation, like the plotting switch.
        /// </summary>
        private GraphDisplayAxes CalculateVibrationDisplayAxes(DataDisplayRange measurementRange, VMLocation[] locations, VMMachineCategory machineCategoryId, int lastNMeasurements, TimeSpan lastNDays)
        {
            GraphDisplayAxes axes = null;
            switch (measurementRange)
            {
                case DataDisplayRange.AllMeasurements:
                default:
                    axes = CalculateVibrationDisplayAxes(locations, machineCategoryId);
                    break;
                case DataDisplayRange.LastNMeasurements:
                    axes = CalculateVibrationDisplayAxes(locations, machineCategoryId, lastNMeasurements);
                    break;
                case DataDisplayRange.MeasurementsInRange:
                    axes = CalculateVibrationDisplayAxes(locations, machineCategoryId, lastNDays);
                    break;
            }
            return axes;
        }

        /// <summary>
        /// Merges every location's x and y values into one list, so a single range covers them all.
        /// The Y range also depends on the machine category. The merged arrays are empty when no
        /// location has data.
        /// </summary>
        private GraphDisplayAxes CalculateVibrationDisplayAxes(VMLocation[] locations, VMMachineCategory machineCategoryId)
        {
            GraphDisplayAxes axes = new GraphDisplayAxes();
            List<double> xPlotData = new List<double>();
            List<double> yPlotData = new List<double>();
            double[] x, y;

            foreach (VMLocation locn in locations)
            {
                locn.GetMeasurementData(out x, out y);
                xPlotData.AddRange(x);
                yPlotData.AddRange(y);
            }
            axes.XAxisRange = CalculateXAxisRange(xPlotData.ToArray());
            axes.YAxisRange = GetVibrationYAxisRange(yPlotData.ToArray(), machineCategoryId);

            return axes;
        }

        /// <summary>
        /// Same merge as the overload above, but each location adds only the points chosen by its
        /// N-limited getter. N is the same cap the plotting code uses.
        /// </summary>
        private GraphDisplayAxes CalculateVibrationDisplayAxes(VMLocation[] locations, VMMachineCategory machineCategoryId, int N)
        {
            GraphDisplayAxes axes = new GraphDisplayAxes();
            List<double> xPlotData = new List<double>();
            List<double> yPlotData = new List<double>();
            double[] x, y;

            foreach (VMLocation locn in locations)
            {
                locn.GetMeasurementData(out x, out y, N);
                xPlotData.AddRange(x);
                yPlotData.AddRange(y);
            }
            axes.XAxisRange = CalculateXAxisRange(xPlotData.ToArray());
            axes.YAxisRange = GetVibrationYAxisRange(yPlotData.ToArray(), machineCategoryId);

            return axes;
        }
    }
}
