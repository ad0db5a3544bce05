/*
 * Shows a modal tabbed preferences form that copies the shared static Options settings into its
 * controls, lets the user edit them, and writes them back and saves them only when OK passes
 * validation. The constructor builds the controls, binds the combo boxes to their item lists, and
 * then loads the current values, in that order. On OK, the three Y-axis ranges are checked, every
 * control is read back into Options, the database root is pushed to DatabaseViewManager, and
 * Options.Save is called before the form closes. Cancel closes the form through its DialogResult
 * and leaves Options untouched. The folder rows keep the chosen path in a label that the Browse
 * buttons rewrite.
 */
namespace VMM
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;

    #endregion

    /// <summary>
    /// Class Definition
    /// </summary>
    public class OptionsDialog : Form
    {
        #region Controls

        private IContainer components;
        private TabControl tabControlOptions;
        private TabPage tabPageGeneral;
        private TabPage tabPageVibration;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private TabPage tabPageCrestFactorPlus;
        private TabPage tabPageTemperature;
        private GroupBox groupBoxYAxis;
        private Label label3;
        private NumericEdit numEditVibYAxisMin;
        private Label label2;
        private NumericEdit numEditVibYAxisMax;
        private ComboBox comboBoxVibYAxisScaleMode;
        private Label label1;
        private GroupBox groupBox5;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private RadioButton radButtonVibGraphSeverityDisplayBands;
        private RadioButton radButtonVibGraphSeverityDisplayLines;
        private RadioButton radButtonVibGraphSeverityDisplayNone;
        private GroupBox groupBox4;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private RadioButton radButtonVibTableSeverityDisplayColorCells;
        private RadioButton radButtonVibTableSeverityDisplayColorText;
        private RadioButton radButtonVibTableSeverityDisplayNone;
        private GroupBox groupBox18;
        /// <summary>
        /// Accepts 1 to 65536 (set in InitializeComponent);
        /// numEditLastNMeasurements_BeforeChangeValue rejects values outside that range.
        /// </summary>
        private NumericEdit numEditLastNMeasurements;
        private RadioButton radButtonLastNMeasurements;
        private RadioButton radButtonAllMeasurements;
        private GroupBox groupBox15;
        private GroupBox groupBox17;
        private Label label10;
        private NumericEdit numEditTemperatureYAxisMin;
        private Label label11;
        private NumericEdit numEditTemperatureYAxisMax;
        private ComboBox comboBoxTemperatureYAxisScaleMode;
        private Label label12;
        private Label label13;
        /// <summary>
        /// Its caption reads "Last N Days", and it maps to DataDisplayRange.MeasurementsInRange,
        /// paired with numEditLastNDays.
        /// </summary>
        private RadioButton radButtonMeasurementsInRange;
        private GroupBox groupBox14;
        private ComboBox comboBoxTableSortOrder;
        private Label label9;
        private GroupBox groupBox3;
        private GroupBox groupBox7;
        private GroupBox groupBox9;
        private Label label4;
        private NumericEdit numEditCFYAxisMin;
        private Label label5;
        private NumericEdit numEditCFYAxisMax;
        private ComboBox comboBoxCFYAxisScaleMode;
        private Label label6;
        private GroupBox groupBox6;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private PictureBox pictureBox9;
        private RadioButton radButtonCFGraphSeverityDisplayBands;
        private RadioButton radButtonCFGraphSeverityDisplayLines;
        private RadioButton radButtonCFGraphSeverityDisplayNone;
        private GroupBox groupBox8;
        private PictureBox pictureBox10;
        private PictureBox pictureBox11;
        private PictureBox pictureBox12;
        private RadioButton radButtonCFTableSeverityDisplayColorCells;
        private RadioButton radButtonCFTableSeverityDisplayColorText;
        private RadioButton radButtonCFTableSeverityDisplayNone;
        private Button buttonCancel;
        private Button buttonOK;
        private Label label7;
        /// <summary>
        /// Accepts 1 to 36500 days, and numEditLastNDays_BeforeChangeValue enforces the same range.
        /// </summary>
        private NumericEdit numEditLastNDays;
        private GroupBox groupBox10;
        /// <summary>
        /// Sits in groupBox10, which the designer hides, yet it is still loaded from and saved to
        /// Options.ShowCursors.
        /// </summary>
        private CheckBox checkBoxShowCursors;
        private GroupBox groupBox11;
        /// <summary>
        /// The label's Text is the working value of the data folder: Browse replaces it, and OK
        /// saves it as-is.
        /// </summary>
        private Label labelDataFolder;
        private Button buttonBrowseDataFolder;
        private GroupBox groupBox13;
        private Label label8;
        private ComboBox comboBoxTemperatureUnits;
        private TabPage tabPageReport;
        private ComboBox comboBoxReportDefinitions;
        private Label label15;
        private CheckBox checkBoxAutoOpenReportFile;
        private GroupBox groupBox12;
        private Button buttonBrowseReportFolder;
        private Label labelReportFolder;
        private ComboBox comboBoxReportFileFormatDefault;
        private Label label39;
        private TabPage tabPageDatabase;
        private GroupBox groupBox16;
        private Button buttonBrowseDefaultDatabase;
        private Label labelDatabaseFolder;
        private GroupBox groupBox19;
        /// <summary>
        /// Despite its name, it sets Options.DefaultCheckListFileFormat, using the same
        /// ReportFileFormatSetting list as the report format combo.
        /// </summary>
        private ComboBox comboBoxRouteFileFormatDefault;
        private Label label14;

        #endregion

        public OptionsDialog()
            : base()
        {
            // The order matters: controls must exist before binding, and each combo must hold its
            // items before InitializeDialogValues sets SelectedItem, because a value that is not
            // in the list selects nothing.
            this.InitializeComponent();
            this.InitializeDialogControlDataSources();
            this.InitializeDialogValues();
        }

        #region Database Settings

        /// <summary>
        /// Binds every list-driven combo to its items and fills the database tab and report
        /// settings from Options; the other tabs' current values come from InitializeDialogValues.
        /// </summary>
        private void InitializeDialogControlDataSources()
        {

            this.labelDatabaseFolder.Text = Options.DefaultDatabaseFolder;

            this.comboBoxRouteFileFormatDefault.DataSource = ReportFileFormatSetting.Settings;
            this.comboBoxRouteFileFormatDefault.DisplayMember = "Description";
            // The stored check-list format is the key into ReportFileFormatSetting.Settings, and
            // buttonOK_Click writes back the selected item's ID.
            this.comboBoxRouteFileFormatDefault.SelectedItem = ReportFileFormatSetting.Settings[Options.DefaultCheckListFileFormat];

            this.comboBoxReportFileFormatDefault.DisplayMember = "Description";
            this.comboBoxReportFileFormatDefault.DataSource = ReportFileFormatSetting.Settings;
            this.comboBoxReportFileFormatDefault.SelectedItem = ReportFileFormatSetting.Settings[Options.DefaultReportFileFormat];

            // The report-tab checkbox is set here rather than in InitializeDialogValues, so its
            // value is loaded once during construction.
            this.checkBoxAutoOpenReportFile.Checked = Options.DefaultShowInViewer;

            this.comboBoxReportDefinitions.DisplayMember = "Description";
            this.comboBoxReportDefinitions.DataSource = Program.ReportDefinitions;
            // The combo holds ReportDefinition objects, so the stored description is looked up;
            // one not in the list leaves the first definition selected.
            if (Program.ReportDefinitions.Contains(Options.DefaultReportDefinition ?? string.Empty))
                this.comboBoxReportDefinitions.SelectedItem = Program.ReportDefinitions[Options.DefaultReportDefinition];


            // The sort-order combo's group is hidden, but its list is bound so that the stored
            // TableSortOrder still round-trips through the dialog.
            List<TableSortOrder> sortOrders = new List<TableSortOrder>();
            sortOrders.Add(TableSortOrder.Ascending);
            sortOrders.Add(TableSortOrder.Descending);
            this.comboBoxTableSortOrder.Items.Clear();
            this.comboBoxTableSortOrder.DataSource = sortOrders;

            List<YAxisScaleMode> YAxisScaleModes;

            // Each scale-mode combo gets its own new list. Combos bound to one shared list object
            // on the same form share a CurrencyManager, and picking Manual in one would then
            // switch the others too.
            YAxisScaleModes = new List<YAxisScaleMode>();
            YAxisScaleModes.Add(YAxisScaleMode.Auto);
            YAxisScaleModes.Add(YAxisScaleMode.Manual);
            // Clearing Items first leaves the data source as the only source of entries.
            this.comboBoxVibYAxisScaleMode.Items.Clear();
            this.comboBoxVibYAxisScaleMode.DataSource = YAxisScaleModes;

            YAxisScaleModes = new List<YAxisScaleMode>();
            YAxisScaleModes.Add(YAxisScaleMode.Auto);
            YAxisScaleModes.Add(YAxisScaleMode.Manual);
            this.comboBoxCFYAxisScaleMode.Items.Clear();
            this.comboBoxCFYAxisScaleMode.DataSource = YAxisScaleModes;

            YAxisScaleModes = new List<YAxisScaleMode>();
            YAxisScaleModes.Add(YAxisScaleMode.Auto);
            YAxisScaleModes.Add(YAxisScaleMode.Manual);
            this.comboBoxTemperatureYAxisScaleMode.Items.Clear();
            this.comboBoxTemperatureYAxisScaleMode.DataSource = YAxisScaleModes;

            this.comboBoxTemperatureUnits.Items.Clear();
            this.comboBoxTemperatureUnits.DataSource = VibrationMeter.TemperatureUnitSetting.Settings;
            this.comboBoxTemperatureUnits.DisplayMember = "Description";

        }

        /// <summary>
        /// Pushes each stored Options value into its control, turning enum settings into the
        /// matching radio button and numeric settings into NumericEdit doubles.
        /// </summary>
        private void InitializeDialogValues()
        {
            this.labelDataFolder.Text = Options.DefaultDataFolder;
            this.labelReportFolder.Text = Options.DefaultReportFolder;

            // Any value that is not one of the three known modes falls back to All Measurements,
            // so one radio button in the group is always checked.
            switch (Options.MeasurementDisplayRange)
            {
                case DataDisplayRange.AllMeasurements:
                    this.radButtonAllMeasurements.Checked = true;
                    break;
                case DataDisplayRange.LastNMeasurements:
                    this.radButtonLastNMeasurements.Checked = true;
                    break;
                case DataDisplayRange.MeasurementsInRange:
                    this.radButtonMeasurementsInRange.Checked = true;
                    break;
                default:
                    this.radButtonAllMeasurements.Checked = true;
                    break;
            }
            // NumericEdit works in doubles, so the integer counts are widened here and narrowed
            // back with Convert.ToInt32 when saving.
            this.numEditLastNMeasurements.Value = Convert.ToDouble(Options.LastNMeasurementCount);
            this.numEditLastNDays.Value = Convert.ToDouble(Options.LastNDays);

            this.comboBoxTableSortOrder.SelectedItem = Options.TableSortOrder;

            this.checkBoxShowCursors.Checked = Options.ShowCursors;

            // As in the other severity switches, an unrecognized value selects None, which
            // guarantees a checked button for the if/else chain in buttonOK_Click.
            switch (Options.VibrationGraphSeverityDisplay)
            {
                case GraphSeverityCriteriaDisplayMode.None:
                    this.radButtonVibGraphSeverityDisplayNone.Checked = true;
                    break;
                case GraphSeverityCriteriaDisplayMode.Lines:
                    this.radButtonVibGraphSeverityDisplayLines.Checked = true;
                    break;
                case GraphSeverityCriteriaDisplayMode.ColorBands:
                    this.radButtonVibGraphSeverityDisplayBands.Checked = true;
                    break;
                default:
                    this.radButtonVibGraphSeverityDisplayNone.Checked = true;
                    break;
            }
            this.comboBoxVibYAxisScaleMode.SelectedItem = Options.VibrationGraphYScaleMode;
            this.numEditVibYAxisMax.Value = Options.VibrationGraphYMax;
            this.numEditVibYAxisMin.Value = Options.VibrationGraphYMin;
            switch (Options.VibrationTableSeverityDisplay)
            {
                case TableSeverityCriteriaDisplayMode.None:
                    this.radButtonVibTableSeverityDisplayNone.Checked = true;
                    break;
                case TableSeverityCriteriaDisplayMode.ColorText:
                    this.radButtonVibTableSeverityDisplayColorText.Checked = true;
                    break;
                case TableSeverityCriteriaDisplayMode.ColorCells:
                    this.radButtonVibTableSeverityDisplayColorCells.Checked = true;
                    break;
                default:
                    this.radButtonVibTableSeverityDisplayNone.Checked = true;
                    break;
            }
            switch (Options.CrestFactorPlusGraphSeverityDisplay)
            {
                case GraphSeverityCriteriaDisplayMode.None:
                    this.radButtonCFGraphSeverityDisplayNone.Checked = true;
                    break;
                case GraphSeverityCriteriaDisplayMode.Lines:
                    this.radButtonCFGraphSeverityDisplayLines.Checked = true;
                    break;
                case GraphSeverityCriteriaDisplayMode.ColorBands:
                    this.radButtonCFGraphSeverityDisplayBands.Checked = true;
                    break;
                default:
                    this.radButtonCFGraphSeverityDisplayNone.Checked = true;
                    break;
            }
            this.comboBoxCFYAxisScaleMode.SelectedItem = Options.CrestFactorPlusGraphYScaleMode;
            this.numEditCFYAxisMax.Value = Options.CrestFactorPlusGraphYMax;
            this.numEditCFYAxisMin.Value = Options.CrestFactorPlusGraphYMin;
            switch (Options.CrestFactorPlusTableSeverityDisplay)
            {
                case TableSeverityCriteriaDisplayMode.None:
                    this.radButtonCFTableSeverityDisplayNone.Checked = true;
                    break;
                case TableSeverityCriteriaDisplayMode.ColorText:
                    this.radButtonCFTableSeverityDisplayColorText.Checked = true;
                    break;
                case TableSeverityCriteriaDisplayMode.ColorCells:
                    this.radButtonCFTableSeverityDisplayColorCells.Checked = true;
                    break;
                default:
                    this.radButtonCFTableSeverityDisplayNone.Checked = true;
                    break;
            }

            this.comboBoxTemperatureYAxisScaleMode.SelectedItem = Options.TemperatureGraphYScaleMode;
            this.numEditTemperatureYAxisMax.Value = Options.TemperatureGraphYMax;
            this.numEditTemperatureYAxisMin.Value = Options.TemperatureGraphYMin;
            // The stored unit ID is the key into TemperatureUnitSetting.Settings, and saving
            // writes back the selected item's ID, so the key stays the same across a load and
            // save.
            this.comboBoxTemperatureUnits.SelectedItem = VibrationMeter.TemperatureUnitSetting.Settings[Options.TemperatureUnit];

        }

        #endregion

        #region Dialog Events

        /// <summary>
        /// Leaves the form open when validation fails. Otherwise it copies every control into
        /// Options, updates the database root, persists with Options.Save, and closes.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (!this.IsSettingsValid())
            {
                return;
            }

            // Vibration Data settings
            Options.DefaultDataFolder = this.labelDataFolder.Text;
            // Exactly one radio button is checked after loading, so exactly one branch assigns; if
            // none were checked, the previous Options value would stay.
            if (this.radButtonAllMeasurements.Checked) Options.MeasurementDisplayRange = DataDisplayRange.AllMeasurements;
            else if (this.radButtonLastNMeasurements.Checked) Options.MeasurementDisplayRange = DataDisplayRange.LastNMeasurements;
            else if (this.radButtonMeasurementsInRange.Checked) Options.MeasurementDisplayRange = DataDisplayRange.MeasurementsInRange;
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
            // neighbour: 2.5 becomes 2 and 3.5 becomes 4. The zero-decimal format normally keeps
            // the value whole.
            Options.LastNMeasurementCount = Convert.ToInt32(this.numEditLastNMeasurements.Value);
            Options.LastNDays = Convert.ToInt32(this.numEditLastNDays.Value);
            // With no ValueMember set, SelectedValue is the bound item itself, here a boxed
            // TableSortOrder, so the cast yields the enum directly.
            Options.TableSortOrder = (TableSortOrder)this.comboBoxTableSortOrder.SelectedValue;
            Options.ShowCursors = this.checkBoxShowCursors.Checked;

            if (this.radButtonVibGraphSeverityDisplayNone.Checked) Options.VibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.None;
            else if (this.radButtonVibGraphSeverityDisplayLines.Checked) Options.VibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.Lines;
            else if (this.radButtonVibGraphSeverityDisplayBands.Checked) Options.VibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.ColorBands;
            // The combo is bound to a List of YAxisScaleMode, so SelectedItem is the boxed enum
            // and unboxes directly.
            Options.VibrationGraphYScaleMode = (YAxisScaleMode)this.comboBoxVibYAxisScaleMode.SelectedItem;
            Options.VibrationGraphYMax = this.numEditVibYAxisMax.Value;
            Options.VibrationGraphYMin = this.numEditVibYAxisMin.Value;
            if (this.radButtonVibTableSeverityDisplayNone.Checked) Options.VibrationTableSeverityDisplay = TableSeverityCriteriaDisplayMode.None;
            else if (this.radButtonVibTableSeverityDisplayColorText.Checked) Options.VibrationTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorText;
            else if (this.radButtonVibTableSeverityDisplayColorCells.Checked) Options.VibrationTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;
            if (this.radButtonCFGraphSeverityDisplayNone.Checked) Options.CrestFactorPlusGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.None;
            else if (this.radButtonCFGraphSeverityDisplayLines.Checked) Options.CrestFactorPlusGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.Lines;
            else if (this.radButtonCFGraphSeverityDisplayBands.Checked) Options.CrestFactorPlusGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.ColorBands;
            Options.CrestFactorPlusGraphYScaleMode = (YAxisScaleMode)this.comboBoxCFYAxisScaleMode.SelectedItem;
            Options.CrestFactorPlusGraphYMax = this.numEditCFYAxisMax.Value;
            Options.CrestFactorPlusGraphYMin = this.numEditCFYAxisMin.Value;
            if (this.radButtonCFTableSeverityDisplayNone.Checked) Options.CrestFactorPlusTableSeverityDisplay = TableSeverityCriteriaDisplayMode.None;
            else if (this.radButtonCFTableSeverityDisplayColorText.Checked) Options.CrestFactorPlusTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorText;
            else if (this.radButtonCFTableSeverityDisplayColorCells.Checked) Options.CrestFactorPlusTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;

            Options.TemperatureGraphYScaleMode = (YAxisScaleMode)this.comboBoxTemperatureYAxisScaleMode.SelectedItem;
            Options.TemperatureGraphYMax = this.numEditTemperatureYAxisMax.Value;
            Options.TemperatureGraphYMin = this.numEditTemperatureYAxisMin.Value;
            Options.TemperatureUnit = ((VibrationMeter.TemperatureUnitSetting)this.comboBoxTemperatureUnits.SelectedItem).ID;

            // Data_Report settings
            Options.DefaultReportFolder = this.labelReportFolder.Text;
            // An empty selection falls back to PDF, so the report format is never left unset.
            if (this.comboBoxReportFileFormatDefault.SelectedItem != null)
            {
                Options.DefaultReportFileFormat = ((ReportFileFormatSetting)this.comboBoxReportFileFormatDefault.SelectedItem).ID;
            }
            else
            {
                Options.DefaultReportFileFormat = ReportFileFormat.PDF;
            }

            if (this.comboBoxReportDefinitions.SelectedItem != null)
            {
                // Only the definition's Description string is stored, not the ReportDefinition
                // object; null means no default definition.
                Options.DefaultReportDefinition = ((ReportDefinition)this.comboBoxReportDefinitions.SelectedItem).Description;
            }
            else
            {
                Options.DefaultReportDefinition = null;
            }
            Options.DefaultShowInViewer = this.checkBoxAutoOpenReportFile.Checked;


            // Database settings
            Options.DefaultDatabaseFolder = this.labelDatabaseFolder.Text;
            // The new root is handed to DatabaseViewManager at once, before Options.Save runs, not
            // just stored for the next start.
            DatabaseViewManager.DatabaseRootFolder = Options.DefaultDatabaseFolder;
            Options.DefaultCheckListFileFormat = ((ReportFileFormatSetting)this.comboBoxRouteFileFormatDefault.SelectedItem).ID;

            // Write settings to the settings file
            Options.Save();

            // Close is called without setting DialogResult. A caller using ShowDialog sees Cancel
            // even after OK, so the saved Options are what carry the change.
            this.Close();
        }

        /// <summary>
        /// Checks that each Y-axis minimum is below its maximum and shows one message box when a
        /// check fails: min 5 with max 5 fails, as does min 6 with max 5. Each failing check
        /// overwrites errMessage, so when several fail, only the last one (Crest Factor) is
        /// reported.
        /// </summary>
        private bool IsSettingsValid()
        {
            string errMessage = string.Empty;

            // Compare Maximum and Minimum values of Vibration Y Axis range
            if (this.numEditVibYAxisMin.Value >= this.numEditVibYAxisMax.Value)
            {
                errMessage = "Vibration Y Axis\nMinimum scale value must be less than maximumu scale value.";
            }

            // Compare Maximum and Minimum values of Temperature Y Axis range
            if (this.numEditTemperatureYAxisMin.Value >= this.numEditTemperatureYAxisMax.Value)
            {
                errMessage = "Temperature Y Axis\nMinimum scale value must be less than maximumu scale value.";
            }

            // Compare Maximum and Minimum values of Crest Factor+ Y Axis range
            if (this.numEditCFYAxisMin.Value >= this.numEditCFYAxisMax.Value)
            {
                errMessage = "Crest Factor Y Axis\nMinimum scale value must be less than maximumu scale value.";
            }
            

            // The empty string from initialization means no check failed.
            bool isSettingsValid = string.IsNullOrEmpty(errMessage);
            if (!isSettingsValid)
            {
                MessageBox.Show(errMessage, "Vibration Data Viewer", MessageBoxButtons.OK);
            }

            return isSettingsValid;
        }

        /// <summary>
        /// Replaces the data folder label with the picked folder, or keeps it when the picker is
        /// cancelled (see GetFolderName).
        /// </summary>
        private void buttonBrowseDataFolder_Click(object sender, System.EventArgs e)
        {
            this.labelDataFolder.Text = this.GetFolderName(this.labelDataFolder.Text);
        }

        private void buttonBrowseReportFolder_Click(object sender, EventArgs e)
        {
            this.labelReportFolder.Text = this.GetFolderName(this.labelReportFolder.Text);
        }

        /// <summary>
        /// Opens a folder picker that starts at currentFolder and returns the chosen path on OK; on
        /// any other result it returns currentFolder unchanged, so callers can assign the result
        /// back to their label.
        /// </summary>
        private string GetFolderName(string currentFolder)
        {
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            folderDlg.SelectedPath = currentFolder;
            DialogResult dlgResult = folderDlg.ShowDialog(this);
            if (dlgResult == DialogResult.OK)
            {
                return folderDlg.SelectedPath;
            }
            return currentFolder;
        }

        /// <summary>
        /// Closing on Cancel comes from the button's DialogResult.Cancel and the form's
        /// CancelButton, both set in InitializeComponent; nothing here writes to Options.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
        }

        #endregion

        private void richTextBoxLicensedTo_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Same pattern as the other Browse buttons; the label is read into
        /// Options.DefaultDatabaseFolder only when OK is pressed.
        /// </summary>
        private void buttonBrowseDefaultDatabase_Click(object sender, EventArgs e)
        {
            this.labelDatabaseFolder.Text = this.GetFolderName(this.labelDatabaseFolder.Text);
        }

        /// <summary>
        /// Cancels any proposed value outside the control's Range (1 to 65536). Typing 0 or 70000
        /// is refused, and the previous value stays.
        /// </summary>
        private void numEditLastNMeasurements_BeforeChangeValue(object sender, BeforeChangeNumericValueEventArgs e)
        {
            if ((e.NewValue < this.numEditLastNMeasurements.Range.Minimum) 
                | (e.NewValue > this.numEditLastNMeasurements.Range.Maximum))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same guard for the day count, whose Range is 1 to 36500: entering 0 or 40000 is
        /// cancelled.
        /// </summary>
        private void numEditLastNDays_BeforeChangeValue(object sender, BeforeChangeNumericValueEventArgs e)
        {
            if ((e.NewValue < this.numEditLastNDays.Range.Minimum)
                | (e.NewValue > this.numEditLastNDays.Range.Maximum))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Disposes the designer component container when present, then lets Form release the
        /// controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the six tabs and their controls. Layout is suspended while children are added,
        /// and the NumericEdits and PictureBoxes are bracketed by BeginInit and EndInit. The Y-axis
        /// NumericEdits accept 0 to positive infinity. The Search Options and Table Data groups are
        /// created hidden. OK is the AcceptButton, and Cancel is the CancelButton with
        /// DialogResult.Cancel. The control box is removed, so OK and Cancel are the only ways to
        /// close the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsDialog));
            this.tabControlOptions = new TabControl();
            this.tabPageGeneral = new TabPage();
            this.groupBox11 = new GroupBox();
            this.buttonBrowseDataFolder = new Button();
            this.labelDataFolder = new Label();
            this.groupBox10 = new GroupBox();
            this.checkBoxShowCursors = new CheckBox();
            this.groupBox14 = new GroupBox();
            this.comboBoxTableSortOrder = new ComboBox();
            this.label9 = new Label();
            this.groupBox18 = new GroupBox();
            this.label7 = new Label();
            this.numEditLastNDays = new NumericEdit();
            this.label13 = new Label();
            this.radButtonMeasurementsInRange = new RadioButton();
            this.numEditLastNMeasurements = new NumericEdit();
            this.radButtonLastNMeasurements = new RadioButton();
            this.radButtonAllMeasurements = new RadioButton();
            this.tabPageVibration = new TabPage();
            this.groupBox2 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.pictureBox6 = new PictureBox();
            this.radButtonVibTableSeverityDisplayColorCells = new RadioButton();
            this.radButtonVibTableSeverityDisplayColorText = new RadioButton();
            this.radButtonVibTableSeverityDisplayNone = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.radButtonVibGraphSeverityDisplayBands = new RadioButton();
            this.radButtonVibGraphSeverityDisplayLines = new RadioButton();
            this.radButtonVibGraphSeverityDisplayNone = new RadioButton();
            this.groupBoxYAxis = new GroupBox();
            this.label3 = new Label();
            this.numEditVibYAxisMin = new NumericEdit();
            this.label2 = new Label();
            this.numEditVibYAxisMax = new NumericEdit();
            this.comboBoxVibYAxisScaleMode = new ComboBox();
            this.label1 = new Label();
            this.tabPageCrestFactorPlus = new TabPage();
            this.groupBox3 = new GroupBox();
            this.groupBox8 = new GroupBox();
            this.pictureBox10 = new PictureBox();
            this.pictureBox11 = new PictureBox();
            this.pictureBox12 = new PictureBox();
            this.radButtonCFTableSeverityDisplayColorCells = new RadioButton();
            this.radButtonCFTableSeverityDisplayColorText = new RadioButton();
            this.radButtonCFTableSeverityDisplayNone = new RadioButton();
            this.groupBox7 = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.pictureBox7 = new PictureBox();
            this.pictureBox8 = new PictureBox();
            this.pictureBox9 = new PictureBox();
            this.radButtonCFGraphSeverityDisplayBands = new RadioButton();
            this.radButtonCFGraphSeverityDisplayLines = new RadioButton();
            this.radButtonCFGraphSeverityDisplayNone = new RadioButton();
            this.groupBox9 = new GroupBox();
            this.label4 = new Label();
            this.numEditCFYAxisMin = new NumericEdit();
            this.label5 = new Label();
            this.numEditCFYAxisMax = new NumericEdit();
            this.comboBoxCFYAxisScaleMode = new ComboBox();
            this.label6 = new Label();
            this.tabPageTemperature = new TabPage();
            this.groupBox13 = new GroupBox();
            this.label8 = new Label();
            this.comboBoxTemperatureUnits = new ComboBox();
            this.groupBox15 = new GroupBox();
            this.groupBox17 = new GroupBox();
            this.label10 = new Label();
            this.numEditTemperatureYAxisMin = new NumericEdit();
            this.label11 = new Label();
            this.numEditTemperatureYAxisMax = new NumericEdit();
            this.comboBoxTemperatureYAxisScaleMode = new ComboBox();
            this.label12 = new Label();
            this.tabPageReport = new TabPage();
            this.comboBoxReportFileFormatDefault = new ComboBox();
            this.label39 = new Label();
            this.comboBoxReportDefinitions = new ComboBox();
            this.label15 = new Label();
            this.checkBoxAutoOpenReportFile = new CheckBox();
            this.groupBox12 = new GroupBox();
            this.buttonBrowseReportFolder = new Button();
            this.labelReportFolder = new Label();
            this.tabPageDatabase = new TabPage();
            this.groupBox19 = new GroupBox();
            this.comboBoxRouteFileFormatDefault = new ComboBox();
            this.label14 = new Label();
            this.groupBox16 = new GroupBox();
            this.buttonBrowseDefaultDatabase = new Button();
            this.labelDatabaseFolder = new Label();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox18.SuspendLayout();
            ((ISupportInitialize)(this.numEditLastNDays)).BeginInit();
            ((ISupportInitialize)(this.numEditLastNMeasurements)).BeginInit();
            this.tabPageVibration.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxYAxis.SuspendLayout();
            ((ISupportInitialize)(this.numEditVibYAxisMin)).BeginInit();
            ((ISupportInitialize)(this.numEditVibYAxisMax)).BeginInit();
            this.tabPageCrestFactorPlus.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((ISupportInitialize)(this.numEditCFYAxisMin)).BeginInit();
            ((ISupportInitialize)(this.numEditCFYAxisMax)).BeginInit();
            this.tabPageTemperature.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((ISupportInitialize)(this.numEditTemperatureYAxisMin)).BeginInit();
            ((ISupportInitialize)(this.numEditTemperatureYAxisMax)).BeginInit();
            this.tabPageReport.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPageDatabase.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageVibration);
            this.tabControlOptions.Controls.Add(this.tabPageCrestFactorPlus);
            this.tabControlOptions.Controls.Add(this.tabPageTemperature);
            this.tabControlOptions.Controls.Add(this.tabPageReport);
            this.tabControlOptions.Controls.Add(this.tabPageDatabase);
            this.tabControlOptions.Location = new Point(12, 12);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new Size(753, 359);
            this.tabControlOptions.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBox11);
            this.tabPageGeneral.Controls.Add(this.groupBox10);
            this.tabPageGeneral.Controls.Add(this.groupBox14);
            this.tabPageGeneral.Controls.Add(this.groupBox18);
            this.tabPageGeneral.Location = new Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new Padding(3);
            this.tabPageGeneral.Size = new Size(745, 333);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.buttonBrowseDataFolder);
            this.groupBox11.Controls.Add(this.labelDataFolder);
            this.groupBox11.Location = new Point(3, 263);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(733, 64);
            this.groupBox11.TabIndex = 7;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Default Data Folder";
            // 
            // buttonBrowseDataFolder
            // 
            this.buttonBrowseDataFolder.Location = new Point(663, 22);
            this.buttonBrowseDataFolder.Name = "buttonBrowseDataFolder";
            this.buttonBrowseDataFolder.Size = new Size(57, 23);
            this.buttonBrowseDataFolder.TabIndex = 1;
            this.buttonBrowseDataFolder.Text = "Browse";
            this.buttonBrowseDataFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseDataFolder.Click += new EventHandler(this.buttonBrowseDataFolder_Click);
            // 
            // labelDataFolder
            // 
            this.labelDataFolder.AutoSize = true;
            this.labelDataFolder.Location = new Point(14, 27);
            this.labelDataFolder.Name = "labelDataFolder";
            this.labelDataFolder.Size = new Size(22, 13);
            this.labelDataFolder.TabIndex = 0;
            this.labelDataFolder.Text = ". . .";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.checkBoxShowCursors);
            this.groupBox10.Location = new Point(4, 96);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(224, 64);
            this.groupBox10.TabIndex = 6;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Search Options";
            this.groupBox10.Visible = false;
            // 
            // checkBoxShowCursors
            // 
            this.checkBoxShowCursors.AutoSize = true;
            this.checkBoxShowCursors.Location = new Point(14, 28);
            this.checkBoxShowCursors.Name = "checkBoxShowCursors";
            this.checkBoxShowCursors.Size = new Size(61, 17);
            this.checkBoxShowCursors.TabIndex = 0;
            this.checkBoxShowCursors.Text = "Cursors";
            this.checkBoxShowCursors.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.comboBoxTableSortOrder);
            this.groupBox14.Controls.Add(this.label9);
            this.groupBox14.Location = new Point(234, 96);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new Size(224, 64);
            this.groupBox14.TabIndex = 5;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Table Data";
            this.groupBox14.Visible = false;
            // 
            // comboBoxTableSortOrder
            // 
            this.comboBoxTableSortOrder.FormattingEnabled = true;
            this.comboBoxTableSortOrder.Location = new Point(79, 26);
            this.comboBoxTableSortOrder.Name = "comboBoxTableSortOrder";
            this.comboBoxTableSortOrder.Size = new Size(130, 21);
            this.comboBoxTableSortOrder.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(15, 29);
            this.label9.Name = "label9";
            this.label9.Size = new Size(58, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Sort Order:";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.label7);
            this.groupBox18.Controls.Add(this.numEditLastNDays);
            this.groupBox18.Controls.Add(this.label13);
            this.groupBox18.Controls.Add(this.radButtonMeasurementsInRange);
            this.groupBox18.Controls.Add(this.numEditLastNMeasurements);
            this.groupBox18.Controls.Add(this.radButtonLastNMeasurements);
            this.groupBox18.Controls.Add(this.radButtonAllMeasurements);
            this.groupBox18.Location = new Point(6, 6);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new Size(465, 84);
            this.groupBox18.TabIndex = 0;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Measurement Data Display Range";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(334, 51);
            this.label7.Name = "label7";
            this.label7.Size = new Size(24, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "N =";
            // 
            // numEditLastNDays
            // 
            this.numEditLastNDays.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numEditLastNDays.Location = new Point(363, 48);
            this.numEditLastNDays.Name = "numEditLastNDays";
            this.numEditLastNDays.Range = new NationalInstruments.UI.Range(1D, 36500D);
            this.numEditLastNDays.Size = new Size(66, 20);
            this.numEditLastNDays.TabIndex = 5;
            this.numEditLastNDays.Value = 1D;
            this.numEditLastNDays.BeforeChangeValue += new BeforeChangeNumericValueEventHandler(this.numEditLastNDays_BeforeChangeValue);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(160, 51);
            this.label13.Name = "label13";
            this.label13.Size = new Size(24, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "N =";
            // 
            // radButtonMeasurementsInRange
            // 
            this.radButtonMeasurementsInRange.AutoSize = true;
            this.radButtonMeasurementsInRange.Location = new Point(316, 25);
            this.radButtonMeasurementsInRange.Name = "radButtonMeasurementsInRange";
            this.radButtonMeasurementsInRange.Size = new Size(83, 17);
            this.radButtonMeasurementsInRange.TabIndex = 3;
            this.radButtonMeasurementsInRange.TabStop = true;
            this.radButtonMeasurementsInRange.Text = "Last N Days";
            this.radButtonMeasurementsInRange.UseVisualStyleBackColor = true;
            // 
            // numEditLastNMeasurements
            // 
            this.numEditLastNMeasurements.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numEditLastNMeasurements.Location = new Point(189, 48);
            this.numEditLastNMeasurements.Name = "numEditLastNMeasurements";
            this.numEditLastNMeasurements.Range = new NationalInstruments.UI.Range(1D, 65536D);
            this.numEditLastNMeasurements.Size = new Size(66, 20);
            this.numEditLastNMeasurements.TabIndex = 2;
            this.numEditLastNMeasurements.Value = 1D;
            this.numEditLastNMeasurements.BeforeChangeValue += new BeforeChangeNumericValueEventHandler(this.numEditLastNMeasurements_BeforeChangeValue);
            // 
            // radButtonLastNMeasurements
            // 
            this.radButtonLastNMeasurements.AutoSize = true;
            this.radButtonLastNMeasurements.Location = new Point(144, 25);
            this.radButtonLastNMeasurements.Name = "radButtonLastNMeasurements";
            this.radButtonLastNMeasurements.Size = new Size(128, 17);
            this.radButtonLastNMeasurements.TabIndex = 1;
            this.radButtonLastNMeasurements.TabStop = true;
            this.radButtonLastNMeasurements.Text = "Last N Measurements";
            this.radButtonLastNMeasurements.UseVisualStyleBackColor = true;
            // 
            // radButtonAllMeasurements
            // 
            this.radButtonAllMeasurements.AutoSize = true;
            this.radButtonAllMeasurements.Location = new Point(14, 25);
            this.radButtonAllMeasurements.Name = "radButtonAllMeasurements";
            this.radButtonAllMeasurements.Size = new Size(108, 17);
            this.radButtonAllMeasurements.TabIndex = 0;
            this.radButtonAllMeasurements.TabStop = true;
            this.radButtonAllMeasurements.Text = "All Measurements";
            this.radButtonAllMeasurements.UseVisualStyleBackColor = true;
            // 
            // tabPageVibration
            // 
            this.tabPageVibration.Controls.Add(this.groupBox2);
            this.tabPageVibration.Controls.Add(this.groupBox1);
            this.tabPageVibration.Location = new Point(4, 22);
            this.tabPageVibration.Name = "tabPageVibration";
            this.tabPageVibration.Padding = new Padding(3);
            this.tabPageVibration.Size = new Size(745, 333);
            this.tabPageVibration.TabIndex = 1;
            this.tabPageVibration.Text = "Vibration";
            this.tabPageVibration.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Location = new Point(375, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(362, 289);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Table";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox4);
            this.groupBox4.Controls.Add(this.pictureBox5);
            this.groupBox4.Controls.Add(this.pictureBox6);
            this.groupBox4.Controls.Add(this.radButtonVibTableSeverityDisplayColorCells);
            this.groupBox4.Controls.Add(this.radButtonVibTableSeverityDisplayColorText);
            this.groupBox4.Controls.Add(this.radButtonVibTableSeverityDisplayNone);
            this.groupBox4.Location = new Point(6, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(323, 136);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Severity Criteria Display:";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox4.Image = VMM.Properties.Resources.ColorCell;
            this.pictureBox4.Location = new Point(226, 53);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(89, 64);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox5.Image = VMM.Properties.Resources.ColorText;
            this.pictureBox5.Location = new Point(113, 53);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(89, 64);
            this.pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 4;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox6.Location = new Point(9, 53);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(89, 64);
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            // 
            // radButtonVibTableSeverityDisplayColorCells
            // 
            this.radButtonVibTableSeverityDisplayColorCells.AutoSize = true;
            this.radButtonVibTableSeverityDisplayColorCells.Location = new Point(226, 30);
            this.radButtonVibTableSeverityDisplayColorCells.Name = "radButtonVibTableSeverityDisplayColorCells";
            this.radButtonVibTableSeverityDisplayColorCells.Size = new Size(74, 17);
            this.radButtonVibTableSeverityDisplayColorCells.TabIndex = 2;
            this.radButtonVibTableSeverityDisplayColorCells.TabStop = true;
            this.radButtonVibTableSeverityDisplayColorCells.Text = "Color Cells";
            this.radButtonVibTableSeverityDisplayColorCells.UseVisualStyleBackColor = true;
            // 
            // radButtonVibTableSeverityDisplayColorText
            // 
            this.radButtonVibTableSeverityDisplayColorText.AutoSize = true;
            this.radButtonVibTableSeverityDisplayColorText.Location = new Point(113, 30);
            this.radButtonVibTableSeverityDisplayColorText.Name = "radButtonVibTableSeverityDisplayColorText";
            this.radButtonVibTableSeverityDisplayColorText.Size = new Size(73, 17);
            this.radButtonVibTableSeverityDisplayColorText.TabIndex = 1;
            this.radButtonVibTableSeverityDisplayColorText.TabStop = true;
            this.radButtonVibTableSeverityDisplayColorText.Text = "Color Text";
            this.radButtonVibTableSeverityDisplayColorText.UseVisualStyleBackColor = true;
            // 
            // radButtonVibTableSeverityDisplayNone
            // 
            this.radButtonVibTableSeverityDisplayNone.AutoSize = true;
            this.radButtonVibTableSeverityDisplayNone.Location = new Point(9, 30);
            this.radButtonVibTableSeverityDisplayNone.Name = "radButtonVibTableSeverityDisplayNone";
            this.radButtonVibTableSeverityDisplayNone.Size = new Size(51, 17);
            this.radButtonVibTableSeverityDisplayNone.TabIndex = 0;
            this.radButtonVibTableSeverityDisplayNone.TabStop = true;
            this.radButtonVibTableSeverityDisplayNone.Text = "None";
            this.radButtonVibTableSeverityDisplayNone.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBoxYAxis);
            this.groupBox1.Location = new Point(7, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(362, 289);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Graph";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.pictureBox3);
            this.groupBox5.Controls.Add(this.pictureBox2);
            this.groupBox5.Controls.Add(this.pictureBox1);
            this.groupBox5.Controls.Add(this.radButtonVibGraphSeverityDisplayBands);
            this.groupBox5.Controls.Add(this.radButtonVibGraphSeverityDisplayLines);
            this.groupBox5.Controls.Add(this.radButtonVibGraphSeverityDisplayNone);
            this.groupBox5.Location = new Point(6, 19);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(323, 136);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Severity Criteria Display:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox3.ErrorImage = null;
            this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new Point(113, 53);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(89, 64);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(225, 53);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(89, 64);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(9, 53);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(89, 64);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // radButtonVibGraphSeverityDisplayBands
            // 
            this.radButtonVibGraphSeverityDisplayBands.AutoSize = true;
            this.radButtonVibGraphSeverityDisplayBands.Location = new Point(226, 30);
            this.radButtonVibGraphSeverityDisplayBands.Name = "radButtonVibGraphSeverityDisplayBands";
            this.radButtonVibGraphSeverityDisplayBands.Size = new Size(82, 17);
            this.radButtonVibGraphSeverityDisplayBands.TabIndex = 2;
            this.radButtonVibGraphSeverityDisplayBands.TabStop = true;
            this.radButtonVibGraphSeverityDisplayBands.Text = "Color Bands";
            this.radButtonVibGraphSeverityDisplayBands.UseVisualStyleBackColor = true;
            // 
            // radButtonVibGraphSeverityDisplayLines
            // 
            this.radButtonVibGraphSeverityDisplayLines.AutoSize = true;
            this.radButtonVibGraphSeverityDisplayLines.Location = new Point(113, 30);
            this.radButtonVibGraphSeverityDisplayLines.Name = "radButtonVibGraphSeverityDisplayLines";
            this.radButtonVibGraphSeverityDisplayLines.Size = new Size(50, 17);
            this.radButtonVibGraphSeverityDisplayLines.TabIndex = 1;
            this.radButtonVibGraphSeverityDisplayLines.TabStop = true;
            this.radButtonVibGraphSeverityDisplayLines.Text = "Lines";
            this.radButtonVibGraphSeverityDisplayLines.UseVisualStyleBackColor = true;
            // 
            // radButtonVibGraphSeverityDisplayNone
            // 
            this.radButtonVibGraphSeverityDisplayNone.AutoSize = true;
            this.radButtonVibGraphSeverityDisplayNone.Location = new Point(9, 30);
            this.radButtonVibGraphSeverityDisplayNone.Name = "radButtonVibGraphSeverityDisplayNone";
            this.radButtonVibGraphSeverityDisplayNone.Size = new Size(51, 17);
            this.radButtonVibGraphSeverityDisplayNone.TabIndex = 0;
            this.radButtonVibGraphSeverityDisplayNone.TabStop = true;
            this.radButtonVibGraphSeverityDisplayNone.Text = "None";
            this.radButtonVibGraphSeverityDisplayNone.UseVisualStyleBackColor = true;
            // 
            // groupBoxYAxis
            // 
            this.groupBoxYAxis.Controls.Add(this.label3);
            this.groupBoxYAxis.Controls.Add(this.numEditVibYAxisMin);
            this.groupBoxYAxis.Controls.Add(this.label2);
            this.groupBoxYAxis.Controls.Add(this.numEditVibYAxisMax);
            this.groupBoxYAxis.Controls.Add(this.comboBoxVibYAxisScaleMode);
            this.groupBoxYAxis.Controls.Add(this.label1);
            this.groupBoxYAxis.Location = new Point(6, 161);
            this.groupBoxYAxis.Name = "groupBoxYAxis";
            this.groupBoxYAxis.Size = new Size(185, 118);
            this.groupBoxYAxis.TabIndex = 2;
            this.groupBoxYAxis.TabStop = false;
            this.groupBoxYAxis.Text = "Y Axis Scale:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 81);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Y Axis Min:";
            // 
            // numEditVibYAxisMin
            // 
            this.numEditVibYAxisMin.Location = new Point(81, 78);
            this.numEditVibYAxisMin.Name = "numEditVibYAxisMin";
            this.numEditVibYAxisMin.Range = new NationalInstruments.UI.Range(0D, double.PositiveInfinity);
            this.numEditVibYAxisMin.Size = new Size(81, 20);
            this.numEditVibYAxisMin.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new Size(62, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Y Axis Max:";
            // 
            // numEditVibYAxisMax
            // 
            this.numEditVibYAxisMax.Location = new Point(81, 52);
            this.numEditVibYAxisMax.Name = "numEditVibYAxisMax";
            this.numEditVibYAxisMax.Range = new NationalInstruments.UI.Range(0D, double.PositiveInfinity);
            this.numEditVibYAxisMax.Size = new Size(81, 20);
            this.numEditVibYAxisMax.TabIndex = 9;
            // 
            // comboBoxVibYAxisScaleMode
            // 
            this.comboBoxVibYAxisScaleMode.FormattingEnabled = true;
            this.comboBoxVibYAxisScaleMode.Location = new Point(81, 25);
            this.comboBoxVibYAxisScaleMode.Name = "comboBoxVibYAxisScaleMode";
            this.comboBoxVibYAxisScaleMode.Size = new Size(81, 21);
            this.comboBoxVibYAxisScaleMode.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Scale Mode:";
            // 
            // tabPageCrestFactorPlus
            // 
            this.tabPageCrestFactorPlus.Controls.Add(this.groupBox3);
            this.tabPageCrestFactorPlus.Controls.Add(this.groupBox7);
            this.tabPageCrestFactorPlus.Location = new Point(4, 22);
            this.tabPageCrestFactorPlus.Name = "tabPageCrestFactorPlus";
            this.tabPageCrestFactorPlus.Size = new Size(745, 333);
            this.tabPageCrestFactorPlus.TabIndex = 2;
            this.tabPageCrestFactorPlus.Text = "Crest Factor +";
            this.tabPageCrestFactorPlus.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox8);
            this.groupBox3.Location = new Point(375, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(362, 290);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Table";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.pictureBox10);
            this.groupBox8.Controls.Add(this.pictureBox11);
            this.groupBox8.Controls.Add(this.pictureBox12);
            this.groupBox8.Controls.Add(this.radButtonCFTableSeverityDisplayColorCells);
            this.groupBox8.Controls.Add(this.radButtonCFTableSeverityDisplayColorText);
            this.groupBox8.Controls.Add(this.radButtonCFTableSeverityDisplayNone);
            this.groupBox8.Location = new Point(6, 19);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(323, 136);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Severity Criteria Display:";
            // 
            // pictureBox10
            // 
            this.pictureBox10.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox10.Image = VMM.Properties.Resources.ColorCell;
            this.pictureBox10.Location = new Point(226, 53);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new Size(89, 64);
            this.pictureBox10.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 5;
            this.pictureBox10.TabStop = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox11.Image = VMM.Properties.Resources.ColorText;
            this.pictureBox11.Location = new Point(113, 53);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new Size(89, 64);
            this.pictureBox11.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox11.TabIndex = 4;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox12.Location = new Point(9, 53);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new Size(89, 64);
            this.pictureBox12.TabIndex = 3;
            this.pictureBox12.TabStop = false;
            // 
            // radButtonCFTableSeverityDisplayColorCells
            // 
            this.radButtonCFTableSeverityDisplayColorCells.AutoSize = true;
            this.radButtonCFTableSeverityDisplayColorCells.Location = new Point(226, 30);
            this.radButtonCFTableSeverityDisplayColorCells.Name = "radButtonCFTableSeverityDisplayColorCells";
            this.radButtonCFTableSeverityDisplayColorCells.Size = new Size(74, 17);
            this.radButtonCFTableSeverityDisplayColorCells.TabIndex = 2;
            this.radButtonCFTableSeverityDisplayColorCells.TabStop = true;
            this.radButtonCFTableSeverityDisplayColorCells.Text = "Color Cells";
            this.radButtonCFTableSeverityDisplayColorCells.UseVisualStyleBackColor = true;
            // 
            // radButtonCFTableSeverityDisplayColorText
            // 
            this.radButtonCFTableSeverityDisplayColorText.AutoSize = true;
            this.radButtonCFTableSeverityDisplayColorText.Location = new Point(113, 30);
            this.radButtonCFTableSeverityDisplayColorText.Name = "radButtonCFTableSeverityDisplayColorText";
            this.radButtonCFTableSeverityDisplayColorText.Size = new Size(73, 17);
            this.radButtonCFTableSeverityDisplayColorText.TabIndex = 1;
            this.radButtonCFTableSeverityDisplayColorText.TabStop = true;
            this.radButtonCFTableSeverityDisplayColorText.Text = "Color Text";
            this.radButtonCFTableSeverityDisplayColorText.UseVisualStyleBackColor = true;
            // 
            // radButtonCFTableSeverityDisplayNone
            // 
            this.radButtonCFTableSeverityDisplayNone.AutoSize = true;
            this.radButtonCFTableSeverityDisplayNone.Location = new Point(9, 30);
            this.radButtonCFTableSeverityDisplayNone.Name = "radButtonCFTableSeverityDisplayNone";
            this.radButtonCFTableSeverityDisplayNone.Size = new Size(51, 17);
            this.radButtonCFTableSeverityDisplayNone.TabIndex = 0;
            this.radButtonCFTableSeverityDisplayNone.TabStop = true;
            this.radButtonCFTableSeverityDisplayNone.Text = "None";
            this.radButtonCFTableSeverityDisplayNone.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.groupBox6);
            this.groupBox7.Controls.Add(this.groupBox9);
            this.groupBox7.Location = new Point(7, 10);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(362, 290);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Graph";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.pictureBox7);
            this.groupBox6.Controls.Add(this.pictureBox8);
            this.groupBox6.Controls.Add(this.pictureBox9);
            this.groupBox6.Controls.Add(this.radButtonCFGraphSeverityDisplayBands);
            this.groupBox6.Controls.Add(this.radButtonCFGraphSeverityDisplayLines);
            this.groupBox6.Controls.Add(this.radButtonCFGraphSeverityDisplayNone);
            this.groupBox6.Location = new Point(6, 19);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(323, 136);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Severity Criteria Display:";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox7.ErrorImage = null;
            this.pictureBox7.Image = VMM.Properties.Resources.ColorLines;
            this.pictureBox7.InitialImage = null;
            this.pictureBox7.Location = new Point(113, 53);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(89, 64);
            this.pictureBox7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 5;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox8.ErrorImage = null;
            this.pictureBox8.Image = VMM.Properties.Resources.ColorBands;
            this.pictureBox8.Location = new Point(225, 53);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new Size(89, 64);
            this.pictureBox8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox8.TabIndex = 4;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox9.Location = new Point(9, 53);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new Size(89, 64);
            this.pictureBox9.TabIndex = 3;
            this.pictureBox9.TabStop = false;
            // 
            // radButtonCFGraphSeverityDisplayBands
            // 
            this.radButtonCFGraphSeverityDisplayBands.AutoSize = true;
            this.radButtonCFGraphSeverityDisplayBands.Location = new Point(226, 30);
            this.radButtonCFGraphSeverityDisplayBands.Name = "radButtonCFGraphSeverityDisplayBands";
            this.radButtonCFGraphSeverityDisplayBands.Size = new Size(82, 17);
            this.radButtonCFGraphSeverityDisplayBands.TabIndex = 2;
            this.radButtonCFGraphSeverityDisplayBands.TabStop = true;
            this.radButtonCFGraphSeverityDisplayBands.Text = "Color Bands";
            this.radButtonCFGraphSeverityDisplayBands.UseVisualStyleBackColor = true;
            // 
            // radButtonCFGraphSeverityDisplayLines
            // 
            this.radButtonCFGraphSeverityDisplayLines.AutoSize = true;
            this.radButtonCFGraphSeverityDisplayLines.Location = new Point(113, 30);
            this.radButtonCFGraphSeverityDisplayLines.Name = "radButtonCFGraphSeverityDisplayLines";
            this.radButtonCFGraphSeverityDisplayLines.Size = new Size(50, 17);
            this.radButtonCFGraphSeverityDisplayLines.TabIndex = 1;
            this.radButtonCFGraphSeverityDisplayLines.TabStop = true;
            this.radButtonCFGraphSeverityDisplayLines.Text = "Lines";
            this.radButtonCFGraphSeverityDisplayLines.UseVisualStyleBackColor = true;
            // 
            // radButtonCFGraphSeverityDisplayNone
            // 
            this.radButtonCFGraphSeverityDisplayNone.AutoSize = true;
            this.radButtonCFGraphSeverityDisplayNone.Location = new Point(9, 30);
            this.radButtonCFGraphSeverityDisplayNone.Name = "radButtonCFGraphSeverityDisplayNone";
            this.radButtonCFGraphSeverityDisplayNone.Size = new Size(51, 17);
            this.radButtonCFGraphSeverityDisplayNone.TabIndex = 0;
            this.radButtonCFGraphSeverityDisplayNone.TabStop = true;
            this.radButtonCFGraphSeverityDisplayNone.Text = "None";
            this.radButtonCFGraphSeverityDisplayNone.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label4);
            this.groupBox9.Controls.Add(this.numEditCFYAxisMin);
            this.groupBox9.Controls.Add(this.label5);
            this.groupBox9.Controls.Add(this.numEditCFYAxisMax);
            this.groupBox9.Controls.Add(this.comboBoxCFYAxisScaleMode);
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Location = new Point(6, 161);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(185, 118);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Y Axis Scale:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 81);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Y Axis Min:";
            // 
            // numEditCFYAxisMin
            // 
            this.numEditCFYAxisMin.Location = new Point(81, 78);
            this.numEditCFYAxisMin.Name = "numEditCFYAxisMin";
            this.numEditCFYAxisMin.Range = new NationalInstruments.UI.Range(0D, double.PositiveInfinity);
            this.numEditCFYAxisMin.Size = new Size(81, 20);
            this.numEditCFYAxisMin.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 55);
            this.label5.Name = "label5";
            this.label5.Size = new Size(62, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Y Axis Max:";
            // 
            // numEditCFYAxisMax
            // 
            this.numEditCFYAxisMax.Location = new Point(81, 52);
            this.numEditCFYAxisMax.Name = "numEditCFYAxisMax";
            this.numEditCFYAxisMax.Range = new NationalInstruments.UI.Range(0D, double.PositiveInfinity);
            this.numEditCFYAxisMax.Size = new Size(81, 20);
            this.numEditCFYAxisMax.TabIndex = 9;
            // 
            // comboBoxCFYAxisScaleMode
            // 
            this.comboBoxCFYAxisScaleMode.FormattingEnabled = true;
            this.comboBoxCFYAxisScaleMode.Location = new Point(81, 25);
            this.comboBoxCFYAxisScaleMode.Name = "comboBoxCFYAxisScaleMode";
            this.comboBoxCFYAxisScaleMode.Size = new Size(81, 21);
            this.comboBoxCFYAxisScaleMode.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 28);
            this.label6.Name = "label6";
            this.label6.Size = new Size(67, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Scale Mode:";
            // 
            // tabPageTemperature
            // 
            this.tabPageTemperature.Controls.Add(this.groupBox13);
            this.tabPageTemperature.Controls.Add(this.groupBox15);
            this.tabPageTemperature.Location = new Point(4, 22);
            this.tabPageTemperature.Name = "tabPageTemperature";
            this.tabPageTemperature.Size = new Size(745, 333);
            this.tabPageTemperature.TabIndex = 3;
            this.tabPageTemperature.Text = "Temperature";
            this.tabPageTemperature.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label8);
            this.groupBox13.Controls.Add(this.comboBoxTemperatureUnits);
            this.groupBox13.Location = new Point(218, 10);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new Size(188, 69);
            this.groupBox13.TabIndex = 8;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Temperature Units";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(15, 30);
            this.label8.Name = "label8";
            this.label8.Size = new Size(31, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Units";
            // 
            // comboBoxTemperatureUnits
            // 
            this.comboBoxTemperatureUnits.FormattingEnabled = true;
            this.comboBoxTemperatureUnits.Location = new Point(52, 27);
            this.comboBoxTemperatureUnits.Name = "comboBoxTemperatureUnits";
            this.comboBoxTemperatureUnits.Size = new Size(116, 21);
            this.comboBoxTemperatureUnits.TabIndex = 0;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.groupBox17);
            this.groupBox15.Location = new Point(7, 10);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new Size(205, 156);
            this.groupBox15.TabIndex = 2;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Graph";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label10);
            this.groupBox17.Controls.Add(this.numEditTemperatureYAxisMin);
            this.groupBox17.Controls.Add(this.label11);
            this.groupBox17.Controls.Add(this.numEditTemperatureYAxisMax);
            this.groupBox17.Controls.Add(this.comboBoxTemperatureYAxisScaleMode);
            this.groupBox17.Controls.Add(this.label12);
            this.groupBox17.Location = new Point(10, 23);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new Size(185, 118);
            this.groupBox17.TabIndex = 2;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Y Axis Scale:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(6, 81);
            this.label10.Name = "label10";
            this.label10.Size = new Size(59, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Y Axis Min:";
            // 
            // numEditTemperatureYAxisMin
            // 
            this.numEditTemperatureYAxisMin.Location = new Point(81, 78);
            this.numEditTemperatureYAxisMin.Name = "numEditTemperatureYAxisMin";
            this.numEditTemperatureYAxisMin.Range = new NationalInstruments.UI.Range(0D, double.PositiveInfinity);
            this.numEditTemperatureYAxisMin.Size = new Size(81, 20);
            this.numEditTemperatureYAxisMin.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(6, 55);
            this.label11.Name = "label11";
            this.label11.Size = new Size(62, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Y Axis Max:";
            // 
            // numEditTemperatureYAxisMax
            // 
            this.numEditTemperatureYAxisMax.Location = new Point(81, 52);
            this.numEditTemperatureYAxisMax.Name = "numEditTemperatureYAxisMax";
            this.numEditTemperatureYAxisMax.Range = new NationalInstruments.UI.Range(0D, double.PositiveInfinity);
            this.numEditTemperatureYAxisMax.Size = new Size(81, 20);
            this.numEditTemperatureYAxisMax.TabIndex = 9;
            // 
            // comboBoxTemperatureYAxisScaleMode
            // 
            this.comboBoxTemperatureYAxisScaleMode.FormattingEnabled = true;
            this.comboBoxTemperatureYAxisScaleMode.Location = new Point(81, 25);
            this.comboBoxTemperatureYAxisScaleMode.Name = "comboBoxTemperatureYAxisScaleMode";
            this.comboBoxTemperatureYAxisScaleMode.Size = new Size(81, 21);
            this.comboBoxTemperatureYAxisScaleMode.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(6, 28);
            this.label12.Name = "label12";
            this.label12.Size = new Size(67, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Scale Mode:";
            // 
            // tabPageReport
            // 
            this.tabPageReport.Controls.Add(this.comboBoxReportFileFormatDefault);
            this.tabPageReport.Controls.Add(this.label39);
            this.tabPageReport.Controls.Add(this.comboBoxReportDefinitions);
            this.tabPageReport.Controls.Add(this.label15);
            this.tabPageReport.Controls.Add(this.checkBoxAutoOpenReportFile);
            this.tabPageReport.Controls.Add(this.groupBox12);
            this.tabPageReport.Location = new Point(4, 22);
            this.tabPageReport.Name = "tabPageReport";
            this.tabPageReport.Padding = new Padding(3);
            this.tabPageReport.Size = new Size(745, 333);
            this.tabPageReport.TabIndex = 4;
            this.tabPageReport.Text = "Reports";
            this.tabPageReport.UseVisualStyleBackColor = true;
            // 
            // comboBoxReportFileFormatDefault
            // 
            this.comboBoxReportFileFormatDefault.FormattingEnabled = true;
            this.comboBoxReportFileFormatDefault.Location = new Point(78, 24);
            this.comboBoxReportFileFormatDefault.Name = "comboBoxReportFileFormatDefault";
            this.comboBoxReportFileFormatDefault.Size = new Size(279, 21);
            this.comboBoxReportFileFormatDefault.TabIndex = 28;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = Color.White;
            this.label39.Location = new Point(11, 27);
            this.label39.Name = "label39";
            this.label39.Size = new Size(61, 13);
            this.label39.TabIndex = 29;
            this.label39.Text = "File Format:";
            // 
            // comboBoxReportDefinitions
            // 
            this.comboBoxReportDefinitions.FormattingEnabled = true;
            this.comboBoxReportDefinitions.Location = new Point(506, 24);
            this.comboBoxReportDefinitions.Name = "comboBoxReportDefinitions";
            this.comboBoxReportDefinitions.Size = new Size(220, 21);
            this.comboBoxReportDefinitions.TabIndex = 16;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(374, 27);
            this.label15.Name = "label15";
            this.label15.Size = new Size(126, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = "Default Report Definition:";
            // 
            // checkBoxAutoOpenReportFile
            // 
            this.checkBoxAutoOpenReportFile.AutoSize = true;
            this.checkBoxAutoOpenReportFile.Location = new Point(18, 64);
            this.checkBoxAutoOpenReportFile.Name = "checkBoxAutoOpenReportFile";
            this.checkBoxAutoOpenReportFile.Size = new Size(260, 17);
            this.checkBoxAutoOpenReportFile.TabIndex = 14;
            this.checkBoxAutoOpenReportFile.Text = "Automatically open report file in viewer application";
            this.checkBoxAutoOpenReportFile.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.buttonBrowseReportFolder);
            this.groupBox12.Controls.Add(this.labelReportFolder);
            this.groupBox12.Location = new Point(6, 263);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(733, 64);
            this.groupBox12.TabIndex = 11;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Default Report Folder";
            // 
            // buttonBrowseReportFolder
            // 
            this.buttonBrowseReportFolder.Location = new Point(663, 22);
            this.buttonBrowseReportFolder.Name = "buttonBrowseReportFolder";
            this.buttonBrowseReportFolder.Size = new Size(57, 23);
            this.buttonBrowseReportFolder.TabIndex = 2;
            this.buttonBrowseReportFolder.Text = "Browse";
            this.buttonBrowseReportFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseReportFolder.Click += new EventHandler(this.buttonBrowseReportFolder_Click);
            // 
            // labelReportFolder
            // 
            this.labelReportFolder.AutoSize = true;
            this.labelReportFolder.Location = new Point(14, 27);
            this.labelReportFolder.Name = "labelReportFolder";
            this.labelReportFolder.Size = new Size(22, 13);
            this.labelReportFolder.TabIndex = 0;
            this.labelReportFolder.Text = ". . .";
            // 
            // tabPageDatabase
            // 
            this.tabPageDatabase.Controls.Add(this.groupBox19);
            this.tabPageDatabase.Controls.Add(this.groupBox16);
            this.tabPageDatabase.Location = new Point(4, 22);
            this.tabPageDatabase.Name = "tabPageDatabase";
            this.tabPageDatabase.Size = new Size(745, 333);
            this.tabPageDatabase.TabIndex = 5;
            this.tabPageDatabase.Text = "Database";
            this.tabPageDatabase.UseVisualStyleBackColor = true;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.comboBoxRouteFileFormatDefault);
            this.groupBox19.Controls.Add(this.label14);
            this.groupBox19.Location = new Point(3, 18);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new Size(366, 71);
            this.groupBox19.TabIndex = 30;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Route Checklist Default File Format";
            // 
            // comboBoxRouteFileFormatDefault
            // 
            this.comboBoxRouteFileFormatDefault.FormattingEnabled = true;
            this.comboBoxRouteFileFormatDefault.Location = new Point(73, 26);
            this.comboBoxRouteFileFormatDefault.Name = "comboBoxRouteFileFormatDefault";
            this.comboBoxRouteFileFormatDefault.Size = new Size(279, 21);
            this.comboBoxRouteFileFormatDefault.TabIndex = 28;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.White;
            this.label14.Location = new Point(6, 29);
            this.label14.Name = "label14";
            this.label14.Size = new Size(61, 13);
            this.label14.TabIndex = 29;
            this.label14.Text = "File Format:";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.buttonBrowseDefaultDatabase);
            this.groupBox16.Controls.Add(this.labelDatabaseFolder);
            this.groupBox16.Location = new Point(3, 266);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new Size(733, 64);
            this.groupBox16.TabIndex = 9;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Database Folder";
            // 
            // buttonBrowseDefaultDatabase
            // 
            this.buttonBrowseDefaultDatabase.Location = new Point(663, 22);
            this.buttonBrowseDefaultDatabase.Name = "buttonBrowseDefaultDatabase";
            this.buttonBrowseDefaultDatabase.Size = new Size(57, 23);
            this.buttonBrowseDefaultDatabase.TabIndex = 1;
            this.buttonBrowseDefaultDatabase.Text = "Browse";
            this.buttonBrowseDefaultDatabase.UseVisualStyleBackColor = true;
            this.buttonBrowseDefaultDatabase.Click += new EventHandler(this.buttonBrowseDefaultDatabase_Click);
            // 
            // labelDatabaseFolder
            // 
            this.labelDatabaseFolder.AutoSize = true;
            this.labelDatabaseFolder.Location = new Point(14, 27);
            this.labelDatabaseFolder.Name = "labelDatabaseFolder";
            this.labelDatabaseFolder.Size = new Size(22, 13);
            this.labelDatabaseFolder.TabIndex = 0;
            this.labelDatabaseFolder.Text = ". . .";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(648, 390);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(94, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(551, 391);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(91, 27);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // OptionsDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(775, 431);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "OptionsDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Preferences";
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            ((ISupportInitialize)(this.numEditLastNDays)).EndInit();
            ((ISupportInitialize)(this.numEditLastNMeasurements)).EndInit();
            this.tabPageVibration.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            ((ISupportInitialize)(this.pictureBox6)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxYAxis.ResumeLayout(false);
            this.groupBoxYAxis.PerformLayout();
            ((ISupportInitialize)(this.numEditVibYAxisMin)).EndInit();
            ((ISupportInitialize)(this.numEditVibYAxisMax)).EndInit();
            this.tabPageCrestFactorPlus.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((ISupportInitialize)(this.pictureBox10)).EndInit();
            ((ISupportInitialize)(this.pictureBox11)).EndInit();
            ((ISupportInitialize)(this.pictureBox12)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((ISupportInitialize)(this.pictureBox7)).EndInit();
            ((ISupportInitialize)(this.pictureBox8)).EndInit();
            ((ISupportInitialize)(this.pictureBox9)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((ISupportInitialize)(this.numEditCFYAxisMin)).EndInit();
            ((ISupportInitialize)(this.numEditCFYAxisMax)).EndInit();
            this.tabPageTemperature.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            ((ISupportInitialize)(this.numEditTemperatureYAxisMin)).EndInit();
            ((ISupportInitialize)(this.numEditTemperatureYAxisMax)).EndInit();
            this.tabPageReport.ResumeLayout(false);
            this.tabPageReport.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPageDatabase.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
