/*
 * Loads one ReportDefinition into a tabbed dialog, lets the user edit it, and writes the changes
 * back into that same object only when OK is accepted. The constructor fills each tab through its
 * initialize method, reading from the definition and from the static Settings lists that feed the
 * combo and checked list boxes. buttonOK_Click first checks the name against
 * Program.ReportDefinitions, then runs acceptGeneralTabPage, which may reject the name, and only
 * after that runs the remaining accept methods. No field of the definition changes until every
 * check has passed, so Cancel, or a rejected name, leaves the caller's object as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VibrationMeter;
using VMM.Properties;
using NationalInstruments.UI;
using System.IO;
using Microsoft.VisualBasic.PowerPacks;

namespace VMM
{
    public partial class ReportDefinitionEditor : Form
    {
        #region Fields

        /// <summary>
        /// The definition being edited, owned by the caller and changed in place; every initialize
        /// method reads it and every accept method writes it.
        /// </summary>
        ReportDefinition _reportDefinition;
        /// <summary>
        /// True when an existing definition is being edited, false when a new one is being added;
        /// it only changes how buttonOK_Click checks the name for duplicates.
        /// </summary>
        Boolean _isEditMode;

        #endregion

        #region Constructors

        /// <summary>
        /// Both fields must be assigned before the initialize calls below, because each of them
        /// reads _reportDefinition.
        /// </summary>
        public ReportDefinitionEditor(ReportDefinition reportDefinition, Boolean isEditMode)
        {
            _reportDefinition = reportDefinition;
            _isEditMode = isEditMode;
            
            // InitializeComponent creates the controls and wires their CheckedChanged, Enter and
            // BeforeChangeValue handlers, so it has to run before any initialize method touches a
            // control.
            InitializeComponent();

            initializeGeneralTabPage();
            initializeMeasurmentsTabPage();
            // The provider and client tabs share their field layout, so each gets its
            // CompanyInformation object passed in instead of reading the definition itself.
            initializeProviderCompanyInformation(_reportDefinition.ServiceProvider);
            initializeClientCompanyInformation(_reportDefinition.ClientInformation);
            initializeFilterTabPage();
            initializeSortTabPage();
            initializeVibrationTabPage();
            initializeCrestFactorTabPage();
            initializeTemperatureTabPage();
        }

        #endregion

        #region General

        /// <summary>
        /// Copies the name, file format and section switches from the definition to the General
        /// tab. Setting Checked raises the CheckedChanged handlers only when the value differs from
        /// the designer's unchecked state. As a result, the dependent controls are enabled or
        /// disabled here only for switches that are stored as true.
        /// </summary>
        private void initializeGeneralTabPage()
        {
            textBoxDescription.Text = _reportDefinition.Description;

            // DisplayMember is set before DataSource, so the list shows each setting's Description
            // from the moment it is bound.
            comboBoxReportFileFormatDefault.DisplayMember = "Description";
            comboBoxReportFileFormatDefault.DataSource = ReportFileFormatSetting.Settings;
            // The stored format value indexes Settings, which is the bound list. The resulting
            // object is one of the list's own items, so SelectedItem can match it.
            comboBoxReportFileFormatDefault.SelectedItem = ReportFileFormatSetting.Settings[_reportDefinition.ReportFileFormat];
            checkBoxAutoOpenReportFile.Checked = _reportDefinition.ShowInViewer;

            checkBoxIncludeTitlePage.Checked = _reportDefinition.IncludeTitlePage;
            textBoxReportTitle.Text = _reportDefinition.Title;
            textBoxReportSubTitle.Text = _reportDefinition.SubTitle;
            checkBoxIncludeMeasurementData.Checked = _reportDefinition.IncludeMeasurementSection;
            checkBoxIncludeVibrationGraph.Checked = _reportDefinition.IncludeVibrationGraph;
            checkBoxIncludeCrestFactorGraph.Checked = _reportDefinition.IncludeCrestFactorGraph;
            checkBoxIncludeTemperatureGraph.Checked = _reportDefinition.IncludeTemperatureGraph;
            checkBoxIncludeComments.Checked = _reportDefinition.IncludeComments;
            checkBoxIncludeRecommendedActions.Checked = _reportDefinition.IncludeActions;
            checkBoxIncludeTOC.Checked = _reportDefinition.IncludeTableOfContents;
            checkBoxIncludeReferenceSection.Checked = _reportDefinition.IncludeReferenceSection;
            checkBoxIncludeSeverityAction.Checked = _reportDefinition.IncludeSeverityActionTable;
            checkBoxIncludeCrestFactorySevrityTable.Checked = _reportDefinition.IncludeSeverityCFTable;
            checkBoxIncludeVibrationSeverityTables.Checked = _reportDefinition.IncludeSeverityVibTable;
        }

        /// <summary>
        /// Validates the report name and, if it is valid, writes the General tab back to the
        /// definition. It returns false without changing any field when the name holds a character
        /// that Path.GetInvalidFileNameChars reports.
        /// </summary>
        private Boolean acceptGeneralTabPage()
        {
            Boolean includesIllegalChar = false;
            char[] invalidChars = Path.GetInvalidFileNameChars();
            string description = textBoxDescription.Text;
            string illegalChars = string.Empty;

            // Walks the invalid characters in the order the framework returns them, not in their
            // order within the name. Each one found is appended once, with ", " between entries,
            // so a name holding both ':' and '/' lists each of them once, in the array's order.
            for (int i = 0; i < invalidChars.Count(); i++)
            {
                // Contains(char) here is the LINQ extension over the string's characters, which
                // the System.Linq using makes available.
                if (description.Contains(invalidChars[i]))
                {
                    includesIllegalChar = true;
                    if (illegalChars.Length > 0)
                    {
                        illegalChars += ", ";
                    }
                    illegalChars += invalidChars[i];
                }
            }

            // Returning false makes buttonOK_Click keep the dialog open. No field has been written
            // yet, so the definition still holds its previous values.
            if (includesIllegalChar)
            {
                MessageBox.Show(this, string.Format("The following characters are not allowed in the report name: {0}\nPlease revise the report name.",
                                                     illegalChars), Application.ProductName);
                return false;
            }

            _reportDefinition.Description = textBoxDescription.Text;

            // The selected setting object is cast back to ReportFileFormatSetting, and only its ID
            // is stored.
            _reportDefinition.ReportFileFormat = ((ReportFileFormatSetting)comboBoxReportFileFormatDefault.SelectedItem).ID;
            _reportDefinition.ShowInViewer = checkBoxAutoOpenReportFile.Checked;

            _reportDefinition.IncludeTitlePage = checkBoxIncludeTitlePage.Checked;
            _reportDefinition.Title = textBoxReportTitle.Text;
            _reportDefinition.SubTitle = textBoxReportSubTitle.Text;
            _reportDefinition.IncludeMeasurementSection = checkBoxIncludeMeasurementData.Checked;
            _reportDefinition.IncludeVibrationGraph = checkBoxIncludeVibrationGraph.Checked;
            _reportDefinition.IncludeCrestFactorGraph = checkBoxIncludeCrestFactorGraph.Checked;
            _reportDefinition.IncludeTemperatureGraph = checkBoxIncludeTemperatureGraph.Checked;
            _reportDefinition.IncludeComments = checkBoxIncludeComments.Checked;
            _reportDefinition.IncludeActions = checkBoxIncludeRecommendedActions.Checked;
            _reportDefinition.IncludeTableOfContents = checkBoxIncludeTOC.Checked;
            _reportDefinition.IncludeReferenceSection = checkBoxIncludeReferenceSection.Checked;
            _reportDefinition.IncludeSeverityActionTable = checkBoxIncludeSeverityAction.Checked;
            _reportDefinition.IncludeSeverityCFTable = checkBoxIncludeCrestFactorySevrityTable.Checked;
            _reportDefinition.IncludeSeverityVibTable = checkBoxIncludeVibrationSeverityTables.Checked;

            return true;
        }

        /// <summary>
        /// Enables the title and subtitle boxes and their labels only while a title page is
        /// included. Their text is kept and still saved when they are disabled.
        /// </summary>
        private void checkBoxIncludeTitlePage_CheckedChanged(
            object sender,
            EventArgs e)
        {
            Boolean isEnabled = checkBoxIncludeTitlePage.Checked;
            
            labelReportTitle.Enabled = isEnabled;
            textBoxReportTitle.Enabled = isEnabled;
            labelReportSubTitle.Enabled = isEnabled;
            textBoxReportSubTitle.Enabled = isEnabled;
        }

        /// <summary>
        /// Enables the per-measurement sections (graphs, comments, actions) only while measurement
        /// details are included. Their checked states are kept and saved either way.
        /// </summary>
        private void checkBoxIncludeMeasurementData_CheckedChanged(
            object sender,
            EventArgs e)
        {
            Boolean isEnabled = checkBoxIncludeMeasurementData.Checked;

            checkBoxIncludeVibrationGraph.Enabled = isEnabled;
            checkBoxIncludeCrestFactorGraph.Enabled = isEnabled;
            checkBoxIncludeTemperatureGraph.Enabled = isEnabled;
            checkBoxIncludeComments.Enabled = isEnabled;
            checkBoxIncludeRecommendedActions.Enabled = isEnabled;
        }

        /// <summary>
        /// Enables the three reference tables only while the reference section is included. As with
        /// the other dependent switches, their values are still saved when they are disabled.
        /// </summary>
        private void checkBoxIncludeReferenceSection_CheckedChanged(
            object sender,
            EventArgs e)
        {
            Boolean isEnabled = checkBoxIncludeReferenceSection.Checked;
            
            checkBoxIncludeSeverityAction.Enabled = isEnabled;
            checkBoxIncludeCrestFactorySevrityTable.Enabled = isEnabled;
            checkBoxIncludeVibrationSeverityTables.Enabled = isEnabled;
        }
        #endregion

        #region Measurements

        /// <summary>
        /// Selects the range radio button that matches the stored DataDisplayRange, and loads both
        /// N counts and the no-data switch. Both counts are always loaded, whichever mode is
        /// selected, so switching modes in the dialog shows the saved value for that mode.
        /// </summary>
        private void initializeMeasurmentsTabPage()
        {
            switch (_reportDefinition.MeasurementDisplayRange)
            {
                case DataDisplayRange.AllMeasurements:
                    radButtonAllMeasurements.Checked = true;
                    break;
                case DataDisplayRange.LastNMeasurements:
                    radButtonLastNMeasurements.Checked = true;
                    break;
                case DataDisplayRange.MeasurementsInRange:
                    radButtonMeasurementsInRange.Checked = true;
                    break;
                // A value outside the three known ranges falls back to All Measurements, so one
                // button in the group is always checked.
                default:
                    radButtonAllMeasurements.Checked = true;
                    break;
            }

            numEditLastNMeasurements.Value = Convert.ToDouble(_reportDefinition.LastNMeasurementCount);
            numEditLastNDays.Value = Convert.ToDouble(_reportDefinition.LastNDays);
            checkBoxExcludeNoData.Checked = _reportDefinition.ExcludeLocationsWithNoData;
        }

        /// <summary>
        /// Stores the range that matches the checked radio button. If none is checked, the previous
        /// MeasurementDisplayRange stays unchanged.
        /// </summary>
        private void acceptMeasurementsTabPage()
        {
            if (radButtonAllMeasurements.Checked)
            {
                _reportDefinition.MeasurementDisplayRange = DataDisplayRange.AllMeasurements;
            }
            else if (radButtonLastNMeasurements.Checked)
            {
                _reportDefinition.MeasurementDisplayRange = DataDisplayRange.LastNMeasurements;
            }
            else if (radButtonMeasurementsInRange.Checked)
            {
                _reportDefinition.MeasurementDisplayRange = DataDisplayRange.MeasurementsInRange;
            }
            // Both counts are saved even when their mode is not selected. Convert.ToInt32 rounds
            // the double to the nearest integer, with halves going to the even value, so 2.5
            // becomes 2. The designer ranges keep the counts within 1 to 65536 measurements and 1
            // to 36500 days.
            _reportDefinition.LastNMeasurementCount = Convert.ToInt32(numEditLastNMeasurements.Value);
            _reportDefinition.LastNDays = Convert.ToInt32(numEditLastNDays.Value);
            _reportDefinition.ExcludeLocationsWithNoData = checkBoxExcludeNoData.Checked;
        }

        #endregion

        #region Service Provider

        /// <summary>
        /// Fills the Service Provider tab from the given CompanyInformation. Contact is loaded even
        /// though its box and label are hidden in the designer, so its stored value survives a
        /// save.
        /// </summary>
        private void initializeProviderCompanyInformation(CompanyInformation info)
        {
            textBoxProviderCompany.Text = info.CompanyName;
            textBoxProviderAddressOne.Text = info.AddressOne;
            textBoxProviderAddressTwo.Text = info.AddressTwo;
            textBoxProviderAddressThree.Text = info.AddressThree;
            textBoxProviderAddressFour.Text = info.AddressFour;
            textBoxProviderAddressFive.Text = info.AddressFive;
            textBoxProviderWebSite.Text = info.WebSite;
            textBoxProviderContact.Text = info.Contact;
            textBoxProviderTelephone.Text = info.Telephone;
            textBoxProviderFax.Text = info.Fax;
            textBoxProviderLogoImage.Text = info.Logo;
        }

        /// <summary>
        /// Writes every provider field back into the same CompanyInformation object, including the
        /// hidden Contact box, so a value that could not be edited is written back unchanged.
        /// </summary>
        private void acceptProviderCompanyInformation(CompanyInformation info)
        {
            info.CompanyName = textBoxProviderCompany.Text;
            info.AddressOne = textBoxProviderAddressOne.Text;
            info.AddressTwo = textBoxProviderAddressTwo.Text;
            info.AddressThree = textBoxProviderAddressThree.Text;
            info.AddressFour = textBoxProviderAddressFour.Text;
            info.AddressFive = textBoxProviderAddressFive.Text;
            info.WebSite = textBoxProviderWebSite.Text;
            info.Contact = textBoxProviderContact.Text;
            info.Telephone = textBoxProviderTelephone.Text;
            info.Fax = textBoxProviderFax.Text;
            info.Logo = textBoxProviderLogoImage.Text;
        }

        /// <summary>
        /// Replaces the logo path only with what selectImageFile returns, which is the old path
        /// when the file dialog is cancelled.
        /// </summary>
        private void buttonProviderBrowseImageFile_Click(object sender, EventArgs e)
        {
            textBoxProviderLogoImage.Text = selectImageFile(textBoxProviderLogoImage.Text);
        }
        #endregion

        #region Client

        /// <summary>
        /// Fills the Client Information tab from the given CompanyInformation, field for field the
        /// same as the provider tab, including the hidden Contact box.
        /// </summary>
        private void initializeClientCompanyInformation(CompanyInformation info)
        {
            textBoxClientCompany.Text = info.CompanyName;
            textBoxClientAddressOne.Text = info.AddressOne;
            textBoxClientAddressTwo.Text = info.AddressTwo;
            textBoxClientAddressThree.Text = info.AddressThree;
            textBoxClientAddressFour.Text = info.AddressFour;
            textBoxClientAddressFive.Text = info.AddressFive;
            textBoxClientWebSite.Text = info.WebSite;
            textBoxClientContact.Text = info.Contact;
            textBoxClientTelephone.Text = info.Telephone;
            textBoxClientFax.Text = info.Fax;
            textBoxClientLogoImage.Text = info.Logo;
        }

        /// <summary>
        /// Writes the client fields back into the given object; Contact round-trips unchanged
        /// because its box is hidden.
        /// </summary>
        private void acceptClientCompanyInformation(CompanyInformation info)
        {
            info.CompanyName = textBoxClientCompany.Text;
            info.AddressOne = textBoxClientAddressOne.Text;
            info.AddressTwo = textBoxClientAddressTwo.Text;
            info.AddressThree = textBoxClientAddressThree.Text;
            info.AddressFour = textBoxClientAddressFour.Text;
            info.AddressFive = textBoxClientAddressFive.Text;
            info.WebSite = textBoxClientWebSite.Text;
            info.Contact = textBoxClientContact.Text;
            info.Telephone = textBoxClientTelephone.Text;
            info.Fax = textBoxClientFax.Text;
            info.Logo = textBoxClientLogoImage.Text;
        }

        /// <summary>
        /// Keeps the existing client logo path when the file dialog is cancelled, because
        /// selectImageFile then returns its argument.
        /// </summary>
        private void buttonClientBrowseImage_Click(object sender, EventArgs e)
        {
            textBoxClientLogoImage.Text = selectImageFile(textBoxClientLogoImage.Text);
        }
        #endregion

        #region Filter

        /// <summary>
        /// Binds both checked list boxes to their settings, then ticks each item whose ID appears
        /// in the definition's stored filter lists. IDs in the lists that match no setting are
        /// ignored, and a repeated ID just ticks the same item again.
        /// </summary>
        private void initializeFilterTabPage()
        {
            // Here DataSource is set before DisplayMember, so the text shown switches to
            // Description once the second line runs.
            chkLstBoxMachineCategories.DataSource = MachineCategorySetting.Settings;
            chkLstBoxMachineCategories.DisplayMember = "Description";

            // Copies the severity settings into a new collection in reverse, so the last setting
            // is listed first. For settings A, B and C, the list shows C, B, A. The shared
            // Settings list itself is not reordered.
            SeverityLevelSettingCollection severitySettingsCollection = new SeverityLevelSettingCollection();
            for (int i = SeverityLevelSetting.Settings.Count - 1; i > -1; i--)
            {
                severitySettingsCollection.Add(SeverityLevelSetting.Settings[i]);
            }
            chkLstBoxSeverity.DataSource = severitySettingsCollection;
            chkLstBoxSeverity.DisplayMember = "Description";

            
            // The item loops run after binding because Items and SetItemChecked refer to the bound
            // data. The indexes follow the displayed order, which for severity is the reversed
            // one.
            for (int i = 0; i < chkLstBoxMachineCategories.Items.Count; i++)
            {
                MachineCategorySetting item = (MachineCategorySetting)chkLstBoxMachineCategories.Items[i];
                if (_reportDefinition.FilterMachineCategories.Contains(item.ID))
                {
                    chkLstBoxMachineCategories.SetItemChecked(i, true);
                }
            }
            for (int i = 0; i < chkLstBoxSeverity.Items.Count; i++)
            {
                SeverityLevelSetting item = (SeverityLevelSetting)chkLstBoxSeverity.Items[i];
                if (_reportDefinition.FilterSeverityLevels.Contains(item.ID))
                {
                    chkLstBoxSeverity.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Replaces both filter lists with new lists built from the currently ticked items, so
        /// unticking everything stores empty lists rather than keeping the old ones.
        /// </summary>
        private void acceptFilterTabPage()
        {
            _reportDefinition.FilterMachineCategories = getSelectedMachineCategoriesList();
            _reportDefinition.FilterSeverityLevels = getSelectedSeverityLevelsList();
        }

        /// <summary>
        /// Select All and Unselect All tick or untick every machine category by index; the severity
        /// buttons below do the same for their list.
        /// </summary>
        private void buttonSelecteAllCategories_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkLstBoxMachineCategories.Items.Count; i++)
            {
                chkLstBoxMachineCategories.SetItemChecked(i, true);
            }
        }

        private void buttonUnselecteAllCategories_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkLstBoxMachineCategories.Items.Count; i++)
            {
                chkLstBoxMachineCategories.SetItemChecked(i, false);
            }
        }

        private void buttonSelecteAllSeverity_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkLstBoxSeverity.Items.Count; i++)
            {
                chkLstBoxSeverity.SetItemChecked(i, true);
            }
        }

        private void buttonUnselecteAllSeverity_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkLstBoxSeverity.Items.Count; i++)
            {
                chkLstBoxSeverity.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Collects the IDs of the ticked categories in display order. CheckedItems holds the bound
        /// MachineCategorySetting objects, so each cast is to that type.
        /// </summary>
        private List<VMMachineCategory> getSelectedMachineCategoriesList()
        {
            List<VMMachineCategory> list = new List<VMMachineCategory>();

            foreach (Object obj in chkLstBoxMachineCategories.CheckedItems)
            {
                list.Add(((MachineCategorySetting)obj).ID);
            }
            return list;
        }

        /// <summary>
        /// Collects the IDs of the ticked severity levels. Because the list is shown reversed, the
        /// stored order also runs from the last setting to the first.
        /// </summary>
        private List<SeverityLevel> getSelectedSeverityLevelsList()
        {
            List<SeverityLevel> list = new List<SeverityLevel>();

            foreach (Object obj in chkLstBoxSeverity.CheckedItems)
            {
                list.Add(((SeverityLevelSetting)obj).ID);
            }
            return list;
        }

        #endregion

        #region Sort

        /// <summary>
        /// Binds the sort options and selects the one for the stored SortBy value. The indexer
        /// returns an item of the bound Settings list, which is why SelectedItem can match it.
        /// </summary>
        private void initializeSortTabPage()
        {
            comboBoxSortBy.DisplayMember = "Description";
            comboBoxSortBy.DataSource = SortBySetting.Settings;
            comboBoxSortBy.SelectedItem = SortBySetting.Settings[_reportDefinition.SortBy];
        }

        /// <summary>
        /// Stores only the ID of the selected sort setting; the cast assumes the box still holds a
        /// SortBySetting item.
        /// </summary>
        private void acceptSortTabPage()
        {
            _reportDefinition.SortBy = ((SortBySetting)comboBoxSortBy.SelectedItem).ID;
        }
        #endregion

        #region Vibration

        /// <summary>
        /// Sets up the vibration tab: a two-item scale mode list (Auto, Manual), the graph and
        /// table severity display radio buttons, and the Y axis limits. This method,
        /// initializeCrestFactorTabPage and initializeTemperatureTabPage follow the same pattern,
        /// so a change to one usually belongs in all three.
        /// </summary>
        private void initializeVibrationTabPage()
        {
            List<YAxisScaleMode> list = new List<YAxisScaleMode>();
            list.Add(YAxisScaleMode.Auto);
            list.Add(YAxisScaleMode.Manual);

            // Clears any items left by the designer, since a ComboBox cannot be bound while its
            // Items collection holds entries.
            comboBoxVibYAxisScaleMode.Items.Clear();
            comboBoxVibYAxisScaleMode.DataSource = list;

            switch (_reportDefinition.VibrationGraphSeverityDisplay)
            {
                case GraphSeverityCriteriaDisplayMode.None:
                    radButtonVibGraphSeverityDisplayNone.Checked = true;
                    break;
                case GraphSeverityCriteriaDisplayMode.Lines:
                    radButtonVibGraphSeverityDisplayLines.Checked = true;
                    break;
                case GraphSeverityCriteriaDisplayMode.ColorBands:
                    radButtonVibGraphSeverityDisplayBands.Checked = true;
                    break;
                // A graph display mode other than None, Lines or ColorBands falls back to None, so
                // one radio button is always checked.
                default:
                    radButtonVibGraphSeverityDisplayNone.Checked = true;
                    break;
            }

            // The enum value is boxed and matched against the bound items by value, so Auto or
            // Manual selects the matching entry.
            comboBoxVibYAxisScaleMode.SelectedItem = _reportDefinition.VibrationGraphYScaleMode;
            // The Y axis limits are loaded whatever the scale mode is. They are saved back
            // unchanged, and the code here does not compare Min with Max.
            numEditVibYAxisMax.Value = _reportDefinition.VibrationGraphYMax;
            numEditVibYAxisMin.Value = _reportDefinition.VibrationGraphYMin;

            switch (_reportDefinition.VibrationTableSeverityDisplay)
            {
                case TableSeverityCriteriaDisplayMode.None:
                    radButtonVibTableSeverityDisplayNone.Checked = true;
                    break;
                case TableSeverityCriteriaDisplayMode.ColorText:
                    radButtonVibTableSeverityDisplayColorText.Checked = true;
                    break;

                case TableSeverityCriteriaDisplayMode.ColorCells:
                    radButtonVibTableSeverityDisplayColorCells.Checked = true;
                    break;
                // An unknown table display mode shows as None, the same fallback the graph switch
                // uses.
                default:
                    radButtonVibTableSeverityDisplayNone.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Writes back the vibration display modes from whichever radio buttons are checked, plus
        /// the scale mode and limits. A group with no button checked leaves its stored mode as it
        /// was.
        /// </summary>
        private void acceptVibrationTabPage()
        {
            if (radButtonVibGraphSeverityDisplayNone.Checked)
            {
                _reportDefinition.VibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.None;
            }
            else if (radButtonVibGraphSeverityDisplayLines.Checked)
            {
                _reportDefinition.VibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.Lines;
            }
            else if (radButtonVibGraphSeverityDisplayBands.Checked)
            {
                _reportDefinition.VibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.ColorBands;
            }

            // The selected item is the boxed YAxisScaleMode from the bound list, so unboxing it
            // with a direct cast gives the enum back.
            _reportDefinition.VibrationGraphYScaleMode = (YAxisScaleMode)comboBoxVibYAxisScaleMode.SelectedItem;
            _reportDefinition.VibrationGraphYMax = numEditVibYAxisMax.Value;
            _reportDefinition.VibrationGraphYMin = numEditVibYAxisMin.Value;

            if (radButtonVibTableSeverityDisplayNone.Checked)
            {
                _reportDefinition.VibrationTableSeverityDisplay = TableSeverityCriteriaDisplayMode.None;
            }
            else if (radButtonVibTableSeverityDisplayColorText.Checked)
            {
                _reportDefinition.VibrationTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorText;
            }
            else if (radButtonVibTableSeverityDisplayColorCells.Checked)
            {
                _reportDefinition.VibrationTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;
            }
        }
        #endregion

        #region CrestFactor

        /// <summary>
        /// Mirrors initializeVibrationTabPage for the Crest Factor + tab, reading the
        /// CrestFactorPlus fields of the definition and using the same fallback to None for unknown
        /// modes.
        /// </summary>
        private void initializeCrestFactorTabPage()
        {
            List<YAxisScaleMode> list = new List<YAxisScaleMode>();
            list.Add(YAxisScaleMode.Auto);
            list.Add(YAxisScaleMode.Manual);

            comboBoxCFYAxisScaleMode.Items.Clear();
            comboBoxCFYAxisScaleMode.DataSource = list;

            switch (_reportDefinition.CrestFactorPlusGraphSeverityDisplay)
            {
                case GraphSeverityCriteriaDisplayMode.None:
                    radButtonCFGraphSeverityDisplayNone.Checked = true;
                    break;
                case GraphSeverityCriteriaDisplayMode.Lines:
                    radButtonCFGraphSeverityDisplayLines.Checked = true;
                    break;
                case GraphSeverityCriteriaDisplayMode.ColorBands:
                    radButtonCFGraphSeverityDisplayBands.Checked = true;
                    break;
                default:
                    radButtonCFGraphSeverityDisplayNone.Checked = true;
                    break;
            }

            comboBoxCFYAxisScaleMode.SelectedItem = _reportDefinition.CrestFactorPlusGraphYScaleMode;
            numEditCFYAxisMax.Value = _reportDefinition.CrestFactorPlusGraphYMax;
            numEditCFYAxisMin.Value = _reportDefinition.CrestFactorPlusGraphYMin;

            switch (_reportDefinition.CrestFactorPlusTableSeverityDisplay)
            {
                case TableSeverityCriteriaDisplayMode.None:
                    radButtonCFTableSeverityDisplayNone.Checked = true;
                    break;
                case TableSeverityCriteriaDisplayMode.ColorText:
                    radButtonCFTableSeverityDisplayColorText.Checked = true;
                    break;
                case TableSeverityCriteriaDisplayMode.ColorCells:
                    radButtonCFTableSeverityDisplayColorCells.Checked = true;
                    break;
                default:
                    radButtonCFTableSeverityDisplayNone.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Mirrors acceptVibrationTabPage for the Crest Factor + fields. A group with no button
        /// checked keeps its stored mode.
        /// </summary>
        private void acceptCrestFactorTabPage()
        {
            if (radButtonCFGraphSeverityDisplayNone.Checked)
            {
                _reportDefinition.CrestFactorPlusGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.None;
            }
            else if (radButtonCFGraphSeverityDisplayLines.Checked)
            {
                _reportDefinition.CrestFactorPlusGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.Lines;
            }
            else if (radButtonCFGraphSeverityDisplayBands.Checked)
            {
                _reportDefinition.CrestFactorPlusGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.ColorBands;
            }

            _reportDefinition.CrestFactorPlusGraphYScaleMode = (YAxisScaleMode)comboBoxCFYAxisScaleMode.SelectedItem;
            _reportDefinition.CrestFactorPlusGraphYMax = numEditCFYAxisMax.Value;
            _reportDefinition.CrestFactorPlusGraphYMin = numEditCFYAxisMin.Value;

            if (radButtonCFTableSeverityDisplayNone.Checked)
            {
                _reportDefinition.CrestFactorPlusTableSeverityDisplay = TableSeverityCriteriaDisplayMode.None;
            }
            else if (radButtonCFTableSeverityDisplayColorText.Checked)
            {
                _reportDefinition.CrestFactorPlusTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorText;
            }
            else if (radButtonCFTableSeverityDisplayColorCells.Checked)
            {
                _reportDefinition.CrestFactorPlusTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;
            }
        }
        #endregion

        #region Temperature

        /// <summary>
        /// Binds the temperature scale modes and units, then selects the stored values. The unit
        /// setting is selected by indexing TemperatureUnitSetting.Settings with the stored
        /// TemperatureUnit, which gives an item of the bound list.
        /// </summary>
        private void initializeTemperatureTabPage()
        {
            List<YAxisScaleMode> list = new List<YAxisScaleMode>();
            list.Add(YAxisScaleMode.Auto);
            list.Add(YAxisScaleMode.Manual);

            comboBoxTemperatureYAxisScaleMode.Items.Clear();
            comboBoxTemperatureYAxisScaleMode.DataSource = list;

            // Clearing Items first allows DataSource to be set on a box that the designer may have
            // filled.
            comboBoxTemperatureUnits.Items.Clear();
            comboBoxTemperatureUnits.DataSource = TemperatureUnitSetting.Settings;
            comboBoxTemperatureUnits.DisplayMember = "Description";

            comboBoxTemperatureYAxisScaleMode.SelectedItem = _reportDefinition.TemperatureGraphYScaleMode;
            numEditTemperatureYAxisMax.Value = _reportDefinition.TemperatureGraphYMax;
            numEditTemperatureYAxisMin.Value = _reportDefinition.TemperatureGraphYMin;

            comboBoxTemperatureUnits.SelectedItem = VibrationMeter.TemperatureUnitSetting.Settings[_reportDefinition.TemperatureUnit];
        }

        /// <summary>
        /// Stores the temperature scale mode and limits, and only the ID of the selected unit
        /// setting.
        /// </summary>
        private void acceptTemperatureTabPage()
        {
            _reportDefinition.TemperatureGraphYScaleMode = (YAxisScaleMode)comboBoxTemperatureYAxisScaleMode.SelectedItem;
            _reportDefinition.TemperatureGraphYMax = numEditTemperatureYAxisMax.Value;
            _reportDefinition.TemperatureGraphYMin = numEditTemperatureYAxisMin.Value;

            _reportDefinition.TemperatureUnit = ((TemperatureUnitSetting)comboBoxTemperatureUnits.SelectedItem).ID;
        }

        #endregion

        #region Utility Functions

        /// <summary>
        /// Opens a file dialog seeded from the current path and returns the chosen file, or the
        /// path it was given if the user cancels. The caller's text box therefore never becomes
        /// empty just because the dialog was closed.
        /// </summary>
        private string selectImageFile(string fileName)
        {
            string path = fileName;

            string initialDirectory;

            // An empty path starts in the user's Personal (documents) folder. Otherwise the dialog
            // starts in the directory part of the path, which is empty for a bare name such as
            // "logo.png".
            if (String.IsNullOrEmpty(fileName))
            {
                initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal); ;
            }
            else
            {
                initialDirectory = Path.GetDirectoryName(fileName);
            }

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = Path.GetFileName(fileName);
            dialog.InitialDirectory = initialDirectory;
            // The filter string holds five pairs, and FilterIndex counts them from 1: 1 JPEG, 2
            // PNG, 3 GIF, 4 Bitmap, 5 All Files. getFilterIndex has to follow this order.
            dialog.Filter = "JPEG Files (*.jpg)|*.jpg|PNG Files (*.png)|*.png|GIF Files (*.gif)|*.gif|Bitmap Files (*.bmp)|*.bmp|All Files (*.*)|*.*";
            // Pre-selects the filter that matches the current file's extension, so the current
            // file stays visible when the dialog opens.
            dialog.FilterIndex = getFilterIndex(Path.GetExtension(fileName));

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                path = dialog.FileName;
            }

            return path;
        }

        /// <summary>
        /// Maps a file extension to its 1-based position in the filter string, ignoring case. For
        /// example, ".Png" becomes ".PNG" and gives 2, while an empty or unlisted extension gives 5
        /// (All Files).
        /// </summary>
        private int getFilterIndex(string extension)
        {
            int filterIndex = 5;

            switch (extension.ToUpper())
            {
                case ".JPG":
                    filterIndex = 1;
                    break;
                case ".PNG":
                    filterIndex = 2;
                    break;
                case ".GIF":
                    filterIndex = 3;
                    break;
                case ".BMP":
                    filterIndex = 4;
                    break;
                default:
                    filterIndex = 5;
                    break;
            }

            return filterIndex;
        }
        #endregion

        /// <summary>
        /// Each Y axis box calls Select(0, 10) when it gains focus, covering the start of the
        /// editor's text. The five handlers below do the same for their own box.
        /// </summary>
        private void numEditVibYAxisMax_Enter(object sender, EventArgs e)
        {
            numEditVibYAxisMax.Select(0, 10);
        }

        private void numEditVibYAxisMin_Enter(object sender, EventArgs e)
        {
            numEditVibYAxisMin.Select(0, 10);
        }

        private void numEditCFYAxisMax_Enter(object sender, EventArgs e)
        {
            numEditCFYAxisMax.Select(0, 10);
        }

        private void numEditCFYAxisMin_Enter(object sender, EventArgs e)
        {
            numEditCFYAxisMin.Select(0, 10);
        }

        private void numEditTemperatureYAxisMax_Enter(object sender, EventArgs e)
        {
            numEditTemperatureYAxisMax.Select(0, 10);
        }

        private void numEditTemperatureYAxisMin_Enter(object sender, EventArgs e)
        {
            numEditTemperatureYAxisMin.Select(0, 10);
        }

        /// <summary>
        /// Reports a duplicate name, then selects the whole name so that typing replaces it. The
        /// caller must still set DialogResult to None to keep the dialog open.
        /// </summary>
        private void PromptForDescriptionChange()
        {
            MessageBox.Show(this, 
                            string.Format("A Report Definition with the Name '{0}' already exists.\nPlease change the name and try again.", textBoxDescription.Text),
                            Application.ProductName,
                            MessageBoxButtons.OK);
            textBoxDescription.SelectAll();
        }

        /// <summary>
        /// buttonOK sets no DialogResult of its own: once a modal form's DialogResult is set, Mono
        /// closes it even if it is set back to None, so a rejection would close the dialog. Each
        /// rejection keeps it at None so the modal dialog stays open, and the end sets OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // dialog is for editing an existing report and the name doesn't match the original
            // but the name matches another report definition
            if (_isEditMode & (textBoxDescription.Text != _reportDefinition.Description) & Program.ReportDefinitions.Contains(textBoxDescription.Text))
            {
                // In edit mode a clash counts only when the name was changed. Saving "Weekly"
                // unchanged passes even though "Weekly" is in Program.ReportDefinitions, while
                // renaming it to another existing name fails. The comparison uses the original
                // Description, which acceptGeneralTabPage has not yet overwritten.
                PromptForDescriptionChange();
                this.DialogResult = DialogResult.None;
                return;
            }

            // dialog is for adding a new report and the name matches another report definition
            if ((!_isEditMode) & (Program.ReportDefinitions.Contains(textBoxDescription.Text)))
            {
                // A new definition may not take any name that Program.ReportDefinitions already
                // contains.
                PromptForDescriptionChange();
                this.DialogResult = DialogResult.None;
                return;
            }

            // The file-name character check runs after the duplicate checks. Both kinds of
            // rejection happen before any accept method writes to the definition.
            if (!acceptGeneralTabPage())
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            // The remaining accept methods cannot reject input, so once the name is valid, every
            // tab is written into the caller's objects in turn.
            acceptMeasurementsTabPage();
            acceptProviderCompanyInformation(_reportDefinition.ServiceProvider);
            acceptClientCompanyInformation(_reportDefinition.ClientInformation);
            acceptFilterTabPage();
            acceptSortTabPage();
            acceptVibrationTabPage();
            acceptCrestFactorTabPage();
            acceptTemperatureTabPage();

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancels any new value outside the control's Range, so the previous value is kept. With
        /// the designer range of 1 to 65536, entering 0 or 70000 leaves the earlier count in place.
        /// </summary>
        private void numEditLastNMeasurements_BeforeChangeValue(object sender, BeforeChangeNumericValueEventArgs e)
        {
            if ((e.NewValue < numEditLastNMeasurements.Range.Minimum) |
                (e.NewValue > numEditLastNMeasurements.Range.Maximum))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the same range guard to the day count. With the designer range of 1 to 36500, a
        /// value of 0 or 36501 is refused and the earlier value stays.
        /// </summary>
        private void numEditLastNDays_BeforeChangeValue(object sender, BeforeChangeNumericValueEventArgs e)
        {
            if ((e.NewValue < numEditLastNDays.Range.Minimum) |
                (e.NewValue > numEditLastNDays.Range.Maximum))
            {
                e.Cancel = true;
            }
        }

    }
}
