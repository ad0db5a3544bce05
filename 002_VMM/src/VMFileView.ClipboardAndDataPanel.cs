/*
 * Handles the database tree's context menu, clipboard transfer of machines, deletion, and the data
 * panel that shows graphs and a table for the selected tree node. A right-click first selects the
 * node, then shows or hides menu items based on the node's Tag type and on whether the clipboard
 * holds a VMMachine. The menu actions then read that same SelectedNode to edit vmDataBase.Machines
 * or a machine's Locations. RefreshDataGraphs climbs from the selected node to its machine and
 * location, plots them, binds and formats the table, then sorts and colors its rows. The y-axis
 * range fields are reset per machine and widened through GetOverlayAutoScale.
 */
namespace VMM {
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data;
    
    
    public partial class VMFileView {

		/// <summary>
		/// Asks for confirmation, then removes either a machine from the database or a location
		/// from its machine; any other Tag type does nothing. It reads SelectedNode without a null
		/// check, so a node must already be selected, which the right-click handler ensures.
		/// </summary>
		private void Delete() {
            VibrationMeter.VMMachine machine;
            VibrationMeter.VMLocation location;
            if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMMachine)) {
                machine = ((VibrationMeter.VMMachine)(treeViewDatabase.SelectedNode.Tag));
                string str = string.Format("Are you sure you wish to delete Machine: {0}?", machine.Description);
                DialogResult result = MessageBox.Show(str, "Selmetra 805 Explorer", MessageBoxButtons.OKCancel);
                if ((result == DialogResult.OK)) {
                    vmDataBase.Machines.Remove(machine);
                }
            }
            else {
                if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMLocation)) {
                    location = ((VibrationMeter.VMLocation)(treeViewDatabase.SelectedNode.Tag));
                    // The owning machine is taken from the parent node, so location nodes must sit
                    // directly under their machine node or this cast throws InvalidCastException.
                    machine = ((VibrationMeter.VMMachine)(treeViewDatabase.SelectedNode.Parent.Tag));
                    string str = string.Format("Are you sure you wish to delete Location: {0}.{1}?", machine.Description, location.Description);
                    DialogResult result = MessageBox.Show(str, "Selmetra 805 Explorer", MessageBoxButtons.OKCancel);
                    if ((result == DialogResult.OK)) {
                        machine.Locations.Remove(location);
                    }
                }
            }
        }

		/// <summary>
		/// Only machine nodes can be copied; for locations, measurements and the database node the
		/// clipboard is left unchanged. Passing true to SetDataObject keeps the data on the
		/// clipboard after the application exits.
		/// </summary>
		private void CopyToClipboard() {
            if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMMachine)) {
                VibrationMeter.VMMachine machine = ((VibrationMeter.VMMachine)(treeViewDatabase.SelectedNode.Tag));
                // Under Mono the clipboard keeps a plain object only when it comes in a DataObject.
                // Copied, the clipboard holds the machine serialized, so each paste is a new copy.
                Clipboard.SetDataObject(new DataObject(machine), true);
            }
        }

		/// <summary>
		/// Removes the machine from the database before putting it on the clipboard, so a later
		/// paste is the only way to bring it back.
		/// </summary>
		private void CutToClipboard() {
            if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMMachine)) {
                VibrationMeter.VMMachine machine = ((VibrationMeter.VMMachine)(treeViewDatabase.SelectedNode.Tag));
                vmDataBase.Machines.Remove(machine);
                Clipboard.SetDataObject(new DataObject(machine), true);
            }
        }

		/// <summary>
		/// Always adds to the database's top-level Machines collection, whichever node is selected,
		/// and does nothing unless the clipboard holds a VMMachine.
		/// </summary>
		private void PasteFromClipboard() {
            IDataObject dataObject = Clipboard.GetDataObject();
            if (dataObject != null && dataObject.GetDataPresent(typeof(VibrationMeter.VMMachine))) {
                object clipboardObject = dataObject.GetData(typeof(VibrationMeter.VMMachine));
                VibrationMeter.VMMachine clipboardMachine = ((VibrationMeter.VMMachine)(clipboardObject));
                // The lookup is by Description, so a pasted machine whose description matches an
                // existing one opens MachineDialog with the machine and the collection. Only
                // Cancel aborts; any other dialog result goes on to the Add below, and a
                // non-duplicate skips the dialog entirely.
                if (vmDataBase.Machines.Contains(clipboardMachine.Description)) {
                    MachineDialog mDialog = new MachineDialog(clipboardMachine, vmDataBase.Machines);
                    DialogResult result = mDialog.ShowDialog(this);
                    if ((result == DialogResult.Cancel)) {
                        return;
                    }
                }
                vmDataBase.Machines.Add(clipboardMachine);
            }
        }

		private void treeViewDatabase_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            // process the right mouse button clicks
            if ((e.Button == MouseButtons.Right)) {
                // The node is selected before the menu is configured, because Delete, Cut, Copy
                // and the refresh code act on SelectedNode rather than on the clicked node.
                treeViewDatabase.SelectedNode = e.Node;
                
                // Database node: properties and Insert Machine, with Paste only when a machine is
                // on the clipboard; cut, copy, delete and Insert Location stay hidden because
                // there is no single machine to act on.
                if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMDatabase)) {
                    popUpProperties.Visible = true;
                    popUpSeperatorOne.Visible = true;
                    popUpCut.Visible = false;
                    popUpCopy.Visible = false;

                    IDataObject dataObject = Clipboard.GetDataObject();
                    if (dataObject != null && dataObject.GetDataPresent(typeof(VibrationMeter.VMMachine))) {
                        popUpPaste.Visible = true;
                        popUpDelete.Visible = false;
                        // The second separator is shown only together with Paste here, since
                        // Delete is hidden on this node and nothing else would follow it.
                        popUpSeperatorTwo.Visible = true;
                    }
                    else {
                        popUpPaste.Visible = false;
                        popUpDelete.Visible = false;
                        popUpSeperatorTwo.Visible = false;
                    }

                    popUpInsert.Visible = true;
                    popUpInsertMachine.Visible = true;
                    popUpInsertLocation.Visible = false;
                }
                else if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMMachine)) {
                    popUpProperties.Visible = true;
                    popUpSeperatorOne.Visible = true;
                    popUpCut.Visible = true;
                    popUpCopy.Visible = true;

                    IDataObject dataObject = Clipboard.GetDataObject();
                    if (dataObject != null && dataObject.GetDataPresent(typeof(VibrationMeter.VMMachine))) {
                        popUpPaste.Visible = true;
                    }
                    else {
                        popUpPaste.Visible = false;
                    }

                    popUpDelete.Visible = true;
                    popUpSeperatorTwo.Visible = true;

                    popUpInsert.Visible = true;
                    popUpInsertMachine.Visible = true;
                    popUpInsertLocation.Visible = true;
                }
                else if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMLocation)) {
                    popUpProperties.Visible = true;
                    popUpSeperatorOne.Visible = true;
                    popUpCut.Visible = false;
                    popUpCopy.Visible = false;

                    IDataObject dataObject = Clipboard.GetDataObject();
                    if (dataObject != null && dataObject.GetDataPresent(typeof(VibrationMeter.VMMachine))) {
                        popUpPaste.Visible = true;
                    }
                    else {
                        popUpPaste.Visible = false;
                    }

                    popUpDelete.Visible = true;
                    popUpSeperatorTwo.Visible = true;

                    popUpInsert.Visible = true;
                    popUpInsertMachine.Visible = true;
                    popUpInsertLocation.Visible = true;
                }
                else if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMMeasurement)) {
                    popUpProperties.Visible = true;
                    popUpSeperatorOne.Visible = true;
                    popUpCut.Visible = false;
                    popUpCopy.Visible = false;
                    popUpDelete.Visible = false;

                    IDataObject dataObject = Clipboard.GetDataObject();
                    if (dataObject != null && dataObject.GetDataPresent(typeof(VibrationMeter.VMMachine))) {
                        popUpPaste.Visible = true;
                        popUpSeperatorTwo.Visible = true;
                    }
                    else {
                        popUpPaste.Visible = false;
                        popUpSeperatorTwo.Visible = false;
                    }

                    popUpInsert.Visible = true;
                    popUpInsertMachine.Visible = true;
                    popUpInsertLocation.Visible = true;
                }
            }
                // process only the left mouse button clicks
            else if ((e.Button == MouseButtons.Left)) {
                // A left click only selects the node; middle and other buttons are ignored.
                treeViewDatabase.SelectedNode = e.Node;
            }
        }

		/// <summary>
		/// Rebuilds the data panel for the selected node. The machine and location are found by
		/// type and tree depth: the machine node itself, a location's parent, or a measurement's
		/// grandparent. The returned overlay count feeds UpdateSeverityCriteriaDisplay.
		/// </summary>
		public void RefreshDataGraphs(ReportDefinition rptDef) {
            VibrationMeter.VMMachine machine = null;
            VibrationMeter.VMLocation location = null;
            DataTable dataTable = null;
            int nOverlays = 0;

            // Plots are cleared before the early return as well, so hiding the panel never leaves
            // an older node's curves behind.
            scatterGraphOverallVibration.Plots.Clear();
            scatterGraphCrestFactorPlus.Plots.Clear();
            scatterGraphTemperature.Plots.Clear();

            // No node is selected after the tree is rebuilt, or before the first click.
            if (treeViewDatabase.SelectedNode == null || (treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMDatabase)) {
                HideDataPanelControls();
                return;
            } else {
                UnHideDataPanelControls();

                if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMMachine)) {
                    machine = ((VibrationMeter.VMMachine)(treeViewDatabase.SelectedNode.Tag));
                    // A machine node graphs all of its locations and binds a hierarchical data
                    // source, so the measurement columns live in child band 1 rather than band 0.
                    nOverlays = RefreshGraphDisplay(machine.Locations.ToArray(), machine.CategoryID, rptDef);

                    Infragistics.Win.UltraWinDataSource.UltraDataSource dataSource = TabularDataGenerator.CreateUltraDataSource();
                    TabularDataGenerator.PopulateUltraDataSource(dataSource, machine);
                    this.ugridTabularData.DataSource = dataSource;

                    Infragistics.Win.UltraWinGrid.UltraGridColumn column = this.ugridTabularData.DisplayLayout.Bands[1].Columns[0];
                    // Formats are applied by column position, so the column order built by
                    // TabularDataGenerator must match: column 0 is the date, then for example
                    // 0.12345 shows as 0.123, 12.34 as 12.3 and 35.6 as 36.
                    column.Format = "MMMM dd, yyyy";

                    column = this.ugridTabularData.DisplayLayout.Bands[1].Columns[1];
                    column.Format = "0.000";

                    column = this.ugridTabularData.DisplayLayout.Bands[1].Columns[2];
                    column.Format = "0.0";

                    column = this.ugridTabularData.DisplayLayout.Bands[1].Columns[3];
                    column.Format = "0";
                }
                else if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMLocation)) {
                    machine = ((VibrationMeter.VMMachine)(treeViewDatabase.SelectedNode.Parent.Tag));
                    location = ((VibrationMeter.VMLocation)(treeViewDatabase.SelectedNode.Tag));
                    // A single location is wrapped in a one-element array so RefreshGraphDisplay
                    // takes the same input as in the machine case; the table is flat, so its
                    // columns are in band 0.
                    nOverlays = RefreshGraphDisplay(new VibrationMeter.VMLocation[] { location }, machine.CategoryID, rptDef);

                    dataTable = TabularDataGenerator.CreateDataTable(location);
                    TabularDataGenerator.PopulateDataTable(dataTable, location);
                    this.ugridTabularData.DataSource = dataTable;

                    Infragistics.Win.UltraWinGrid.UltraGridColumn column = this.ugridTabularData.DisplayLayout.Bands[0].Columns[0];
                    column.Format = "MMMM dd, yyyy";

                    column = this.ugridTabularData.DisplayLayout.Bands[0].Columns[1];
                    column.Format = "0.000";

                    column = this.ugridTabularData.DisplayLayout.Bands[0].Columns[2];
                    column.Format = "0.0";

                    column = this.ugridTabularData.DisplayLayout.Bands[0].Columns[3];
                    column.Format = "0";
                }
                else if ((treeViewDatabase.SelectedNode.Tag is VibrationMeter.VMMeasurement)) {
                    // A measurement node shows the whole location that contains it, not only that
                    // one measurement, using the grandparent node as the machine.
                    machine = ((VibrationMeter.VMMachine)(treeViewDatabase.SelectedNode.Parent.Parent.Tag));
                    location = ((VibrationMeter.VMLocation)(treeViewDatabase.SelectedNode.Parent.Tag));
                    nOverlays = RefreshGraphDisplay(new VibrationMeter.VMLocation[] { location }, machine.CategoryID, rptDef);

                    dataTable = TabularDataGenerator.CreateDataTable(location);
                    TabularDataGenerator.PopulateDataTable(dataTable, location);
                    this.ugridTabularData.DataSource = dataTable;

                    Infragistics.Win.UltraWinGrid.UltraGridColumn column = this.ugridTabularData.DisplayLayout.Bands[0].Columns[0];
                    column.Format = "MMMM dd, yyyy";

                    column = this.ugridTabularData.DisplayLayout.Bands[0].Columns[1];
                    column.Format = "0.000";

                    column = this.ugridTabularData.DisplayLayout.Bands[0].Columns[2];
                    column.Format = "0.0";

                    column = this.ugridTabularData.DisplayLayout.Bands[0].Columns[3];
                    column.Format = "0";
                }
            }

            // Machine is null only when the node's Tag matched none of the handled types, in which
            // case the labels fall back to bare captions.
            if ((object.ReferenceEquals(machine, null) == false)) {
                this.labelMachineDescription.Text = string.Format("Machine: {0}", machine.Description);
                this.labelMachineCategory.Text = string.Format("Category: {0}", machine.CategoryName());
                
                UpdateSeverityCriteriaDisplay(machine, (nOverlays == 0));

                // The test uses the machine's first location, whichever location is displayed, and
                // each cursor attaches to its graph's first plot, so RefreshGraphDisplay must have
                // added at least one plot to every graph when this holds.
                if (machine.Locations.Count > 0 && machine.Locations[0].Measurements.Count > 0 && Options.ShowCursors) {
                    NationalInstruments.UI.XYCursor cursorVib = new NationalInstruments.UI.XYCursor(scatterGraphOverallVibration.Plots[0]);
                    this.scatterGraphOverallVibration.Cursors.Add(cursorVib);

                    NationalInstruments.UI.XYCursor cursorCF = new NationalInstruments.UI.XYCursor(scatterGraphCrestFactorPlus.Plots[0]);
                    this.scatterGraphCrestFactorPlus.Cursors.Add(cursorCF);

                    NationalInstruments.UI.XYCursor cursorTemp = new NationalInstruments.UI.XYCursor(scatterGraphTemperature.Plots[0]);
                    this.scatterGraphTemperature.Cursors.Add(cursorTemp);
                }

                // A set location means a flat table: sort band 0 by date and color its rows
                // directly.
                if ((object.ReferenceEquals(location, null) == false)) {
                    // sort the table ...
                    if (Options.TableSortOrder == TableSortOrder.Ascending) {
                        this.ugridTabularData.DisplayLayout.Bands[0].Columns["Measurement Date"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                    }
                    else {
                        this.ugridTabularData.DisplayLayout.Bands[0].Columns["Measurement Date"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                    }
                    ColorizeTable(machine, this.ugridTabularData.Rows);
                } else {
                    // Machine view: each top-level row is expanded and each of its child bands is
                    // sorted by its own band key, because the measurement rows that need coloring
                    // live in those child bands.
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ugridTabularData.Rows) {
                        row.ExpandAll();

                        foreach (Infragistics.Win.UltraWinGrid.UltraGridChildBand childBand in row.ChildBands) {
                            // sort all the child tables ...
                            if (Options.TableSortOrder == TableSortOrder.Ascending) {
                                this.ugridTabularData.DisplayLayout.Bands[childBand.Key].Columns["Measurement Date"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                            }
                            else {
                                this.ugridTabularData.DisplayLayout.Bands[childBand.Key].Columns["Measurement Date"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                            }
                            ColorizeTable(machine, childBand.Rows);
                        }
                    }
                }
            }
            else {
                this.labelMachineDescription.Text = "Machine:";
                this.labelMachineCategory.Text = "Category:";
            }
        }

		/// <summary>
		/// Colors both severity cells of every row in the given collection; child rows are not
		/// visited, which is why the machine view calls this once per child band.
		/// </summary>
		private void ColorizeTable(VibrationMeter.VMMachine machine, Infragistics.Win.UltraWinGrid.RowsCollection rows) {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in rows) {
                ColorizeVibrationCell(machine, row);
                ColorizeCrestFactorCell(row);
            }
        }

		/// <summary>
		/// The cell value is unboxed as double, so the column must hold doubles; a null or DBNull
		/// value would throw here. The value is narrowed to float for a scale that also depends on
		/// the machine category. For example, an Unsatisfactory result in ColorCells mode gives an
		/// orange background with black text, and in ColorText mode orange text on white.
		/// </summary>
		private static void ColorizeVibrationCell(VibrationMeter.VMMachine machine, Infragistics.Win.UltraWinGrid.UltraGridRow row) {
            Infragistics.Win.UltraWinGrid.UltraGridCell cell = row.Cells["Vibration (in/s pk)"];
            double cellValue = ((double)(cell.Value));
            VibrationMeter.SeverityLevel sLevel;
            System.Drawing.Color color;
            switch (Options.VibrationTableSeverityDisplay) {
                case TableSeverityCriteriaDisplayMode.ColorCells:
                    sLevel = VibrationMeter.SelmetraOverallSeverityScale.Evaluate(((float)(cellValue)), machine.CategoryID);
                    color = GetSeverityColor(sLevel, Options.VibrationTableSeverityDisplay);
                    cell.Appearance.BackColor = color;
                    cell.Appearance.ForeColor = System.Drawing.Color.Black;
                    break;
                case TableSeverityCriteriaDisplayMode.ColorText:
                    sLevel = VibrationMeter.SelmetraOverallSeverityScale.Evaluate(((float)(cellValue)), machine.CategoryID);
                    color = GetSeverityColor(sLevel, Options.VibrationTableSeverityDisplay);
                    cell.Appearance.BackColor = System.Drawing.Color.White;
                    cell.Appearance.ForeColor = color;
                    break;
                // Any other display mode resets the cell to black on white, clearing colors left
                // by an earlier mode.
                default:
                    cell.Appearance.BackColor = System.Drawing.Color.White;
                    cell.Appearance.ForeColor = System.Drawing.Color.Black;
                    break;
            }
        }

		/// <summary>
		/// Same three display modes as the vibration cell, but the crest factor scale takes the
		/// double value directly and does not depend on the machine category.
		/// </summary>
		private static void ColorizeCrestFactorCell(Infragistics.Win.UltraWinGrid.UltraGridRow row) {
            Infragistics.Win.UltraWinGrid.UltraGridCell cell = row.Cells["Crest Factor + (CF+)"];
            double cellValue = ((double)(cell.Value));

            VibrationMeter.SeverityLevel sLevel;
            System.Drawing.Color color;
            switch (Options.CrestFactorPlusTableSeverityDisplay) {
                case TableSeverityCriteriaDisplayMode.ColorCells:
                    sLevel = VibrationMeter.CrestFactorPlusSeverityScale.Evaluate(cellValue);
                    color = GetSeverityColor(sLevel, Options.CrestFactorPlusTableSeverityDisplay);
                    cell.Appearance.BackColor = color;
                    cell.Appearance.ForeColor = System.Drawing.Color.Black;
                    break;
                case TableSeverityCriteriaDisplayMode.ColorText:
                    sLevel = VibrationMeter.CrestFactorPlusSeverityScale.Evaluate(cellValue);
                    color = GetSeverityColor(sLevel, Options.CrestFactorPlusTableSeverityDisplay);
                    cell.Appearance.BackColor = System.Drawing.Color.White;
                    cell.Appearance.ForeColor = color;
                    break;
                default:
                    cell.Appearance.BackColor = System.Drawing.Color.White;
                    cell.Appearance.ForeColor = System.Drawing.Color.Black;
                    break;
            }
        }

		/// <summary>
		/// Maps each severity level to green, yellow, orange or red. A level with no case gives
		/// white in ColorCells mode and black in other modes, which matches the cell's plain
		/// background or text, so such values look uncolored. Placing default first does not change
		/// matching, since C# switch picks a case label regardless of order.
		/// </summary>
		private static System.Drawing.Color GetSeverityColor(VibrationMeter.SeverityLevel sLevel, TableSeverityCriteriaDisplayMode displayMode) {
            System.Drawing.Color outColor = System.Drawing.Color.White;
            switch (sLevel) {
                default:
                    if ((displayMode == TableSeverityCriteriaDisplayMode.ColorCells)) {
                        outColor = System.Drawing.Color.White;
                    }
                    else {
                        outColor = System.Drawing.Color.Black;
                    }
                    break;
                case VibrationMeter.SeverityLevel.Good:
                    outColor = System.Drawing.Color.Green;
                    break;
                case VibrationMeter.SeverityLevel.Satisfactory:
                    outColor = System.Drawing.Color.Yellow;
                    break;
                case VibrationMeter.SeverityLevel.Unsatisfactory:
                    outColor = System.Drawing.Color.Orange;
                    break;
                case VibrationMeter.SeverityLevel.Unacceptable:
                    outColor = System.Drawing.Color.Red;
                    break;
            }
            return outColor;
        }

		/// <summary>
		/// Hides the same six controls that UnHideDataPanelControls shows; the two lists must stay
		/// in step or a control would stay hidden or visible across refreshes.
		/// </summary>
		private void HideDataPanelControls() {
            this.labelMachineDescription.Visible = false;
            this.labelMachineCategory.Visible = false;
            this.scatterGraphOverallVibration.Visible = false;
            this.scatterGraphCrestFactorPlus.Visible = false;
            this.scatterGraphTemperature.Visible = false;
            this.ugridTabularData.Visible = false;
        }

		private void UnHideDataPanelControls() {
            this.labelMachineDescription.Visible = true;
            this.labelMachineCategory.Visible = true;
            this.scatterGraphOverallVibration.Visible = true;
            this.scatterGraphCrestFactorPlus.Visible = true;
            this.scatterGraphTemperature.Visible = true;
            this.ugridTabularData.Visible = true;
        }

		/// <summary>
		/// Returns the largest overlay count among the machine's locations, not their sum:
		/// locations returning 2, 0 and 3 give 3, and a machine with no locations gives 0.
		/// </summary>
		private int AddAllDataPlotsForMachine(VibrationMeter.VMMachine machine) {
            int nOverlays = 0;

            // initialize y-axis scales for graphs ...
            yAxisVib = null;
            yAxisCF = null;
            yAxisTemp = null;

            foreach (VibrationMeter.VMLocation location in machine.Locations) {
                int nOver = AddAllDataPlotsForLocation(machine, location, null, true);
                if (nOver > nOverlays) {
                    nOverlays = nOver;
                }
            }

            return nOverlays;
        }

		/// <summary>
		/// Merges a new plot's y range into the running one. With no running range the current one
		/// is used as is; otherwise only the maximum can grow and the minimum stays from the
		/// running range. For example, running 0–5 with current 1–8 gives 0–8, while current 0–3
		/// leaves 0–5 unchanged.
		/// </summary>
		private NationalInstruments.UI.Range GetOverlayAutoScale(NationalInstruments.UI.Range yAxisOverlay, NationalInstruments.UI.Range yAxisCurrent) {
            if ((yAxisOverlay == null)) {
                return yAxisCurrent;
            }
            else {
                if ((yAxisCurrent.Maximum > yAxisOverlay.Maximum)) {
                    return new NationalInstruments.UI.Range(yAxisOverlay.Minimum, yAxisCurrent.Maximum);
                }
                else {
                    return yAxisOverlay;
                }
            }
        }
    }
}
