/*
 * Shows one opened meter data, database or setup file as a tree of machines, locations and
 * measurements, and rebuilds that tree in UpdateDatabaseView whenever the filter, sort or grouping
 * changes. The constructor sets up the toolbar combos and subscribes to the database's machine
 * collection. AddMachineNode and AddLocationNode then subscribe to each machine's and location's
 * own collection, so later additions and removals patch the tree in place instead of rebuilding
 * it. Nodes are keyed by Description and carry their model object in Tag, which ShowProperties,
 * InsertMachine, InsertLocation and GetNextMachineName read to work out what is selected. Closing
 * asks whether to save dirty data and removes the database from Program.Databases. When Eject has
 * recorded a drive, closing ejects that drive without asking again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;

using VibrationMeter;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;
using System.ComponentModel;
using System.Drawing;

namespace VMM
{
    public partial class VMFileView: Form
    {
        #region Public Properites

        /// <summary>
        /// Returns the form's own isDirty field, which the constructor sets to false. The save
        /// prompts on close and eject check Database.IsDirty instead.
        /// </summary>
        public bool IsDirty
        {
            get { return isDirty; }
        }

        /// <summary>
        /// Gets the VibrationMeter.Database
        /// </summary>
        public VMDatabase Database
        {
            get { return vmDataBase; }
        }

        
        /// <summary>
        /// Besides storing the value, the setter writes it into the ComboReport toolbar combo, so
        /// the choice on screen matches the stored definition.
        /// </summary>
        public ReportDefinition CurrentReportDefinition
        {
            get
            {
                return _currentReportDefinition;
            }
            set
            {
                _currentReportDefinition = value;
                ComboBoxTool reportDefinitionToolBox =
                    (ComboBoxTool)utmChild.Tools["ComboReport"];
                reportDefinitionToolBox.Value = _currentReportDefinition;
            }
        }

        /// <summary>
        /// Set once in the constructor. It decides the root node text and icon, the window icon,
        /// whether Save As is visible and whether measurement nodes are listed.
        /// </summary>
        public FileType SourceFileType
        {
            get { return _sourceFileType; }
        }

        /// <summary>
        /// Used to name newly added machines.
        /// </summary>
        int nextMachineNumber = 1;

        /// <summary>
        /// Holds the category IDs that are shown. The constructor fills it with every category, so
        /// nothing is hidden at first.
        /// </summary>
        private List<VMMachineCategory> _filterMachineCategories = new List<VMMachineCategory>();
        /// <summary>
        /// The setter compares references, so only assigning a different list instance rebuilds the
        /// tree and graph layout. Adding to or removing from the current list in place changes
        /// nothing on screen until some other rebuild runs.
        /// </summary>
        public List<VMMachineCategory> FilterMachineCategories
        {
            get { return _filterMachineCategories; }
            set
            {
                if (_filterMachineCategories != value)
                {
                    _filterMachineCategories = value;
                    UpdateDatabaseView();
                    UpdateGraphPanelLayout();
                }
            }
        }

        /// <summary>
        /// Holds the severity levels that are shown. It starts with every level and follows the
        /// same reference rule as FilterMachineCategories.
        /// </summary>
        private List<SeverityLevel> _filterSeverityLevels = new List<SeverityLevel>();
        public List<SeverityLevel> FilterSeverityLevels
        {
            get { return _filterSeverityLevels; }
            set
            {
                if (_filterSeverityLevels != value)
                {
                    _filterSeverityLevels = value;
                    UpdateDatabaseView();
                    UpdateGraphPanelLayout();
                }
            }
        }

        private VMSortMachines _sortBy = VMSortMachines.ByDescription;
        /// <summary>
        /// The tree and graph layout are rebuilt only when a different enum value is assigned;
        /// assigning the current value does nothing.
        /// </summary>
        public VMSortMachines SortBy
        {
            get { return _sortBy; }
            set
            {
                if (_sortBy != value)
                {
                    _sortBy = value;
                    UpdateDatabaseView();
                    UpdateGraphPanelLayout();
                }
            }
        }

        /// <summary>
        /// Holds the root of the file's path, recorded by Eject. When it is non-empty, FormClosing
        /// ejects that drive instead of showing its own save prompt.
        /// </summary>
        private string _ejectDrive = string.Empty;
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// The order matters: the controls must exist and both _sourceFileType and vmDataBase must
        /// be set before UpdateLicenseAndFileTypeDependents reads them. The named report definition
        /// is used if it exists, otherwise the first one; with an empty list the current definition
        /// stays null.
        /// </summary>
        public VMFileView(VMDatabase vmDB,string rptDefName, FileType fileType)
        {
            InitializeComponent();
            _sourceFileType = fileType;
            vmDataBase = vmDB;

            UpdateLicenseAndFileTypeDependents();

            // The Options dialog stores no name (null) when no definition is chosen.
            if (rptDefName != null && Program.ReportDefinitions.Contains(rptDefName))
            {
                _currentReportDefinition = Program.ReportDefinitions[rptDefName];
            }
            else if (Program.ReportDefinitions.Count > 0)
            {
                _currentReportDefinition = Program.ReportDefinitions[0];
            }
            Program.ReportDefinitions.CollectionChanged += new NotifyCollectionChangedEventHandler(ReportDefinitions_CollectionChanged);

			// Configure ultratoolbar stuff
            ComboBoxTool _uwtbComboRoutes = (ComboBoxTool)utmChild.Tools["RouteSelect"];
            _uwtbComboRoutes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            refreshRoutesList();
            updateRouteControlStates();
            _uwtbComboRoutes.ToolValueChanged += new ToolEventHandler(uwtbComboRoutes_ToolValueChanged);

            ComboBoxTool _uwtbComboReportDef = (ComboBoxTool)utmChild.Tools["ComboReport"];
            _uwtbComboReportDef.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            refreshReportDefinitionsList();
            updateReportDefinitionControlStates();
            _uwtbComboReportDef.ToolValueChanged += new ToolEventHandler(uwtbComboReportDef_ToolValueChanged);

            ComboBoxTool _uwtbComboGroupBy = (ComboBoxTool)utmChild.Tools["GroupBy"];
            _uwtbComboGroupBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            // UpdateDatabaseView matches these display texts literally in its switch. A text with
            // no matching case leaves the root with no machine nodes.
            _uwtbComboGroupBy.ValueList.ValueListItems.Add("None");
            _uwtbComboGroupBy.ValueList.ValueListItems.Add("Machine Category");
            _uwtbComboGroupBy.ValueList.ValueListItems.Add("Machine Severity");
            // The initial selection is made before the handler is attached, so it does not raise
            // uwtbComboGroupBy_ToolValueChanged.
            _uwtbComboGroupBy.SelectedIndex = 0;
            _uwtbComboGroupBy.ToolValueChanged += new ToolEventHandler(uwtbComboGroupBy_ToolValueChanged);

            ComboBoxTool _uwtbComboSortBy = (ComboBoxTool)utmChild.Tools["SortBy"];
            _uwtbComboSortBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            // Each SortBySetting object is stored as the item value, with its Description as the
            // display text.
            for (int index = 0; index < SortBySetting.Settings.Count; index++)
            {
                _uwtbComboSortBy.ValueList.ValueListItems.
                    Add(SortBySetting.Settings[index],
                        SortBySetting.Settings[index].Description);
            }            
            // Index 1 is selected before the handler is attached, so _sortBy keeps its field
            // default of ByDescription at this point.
            _uwtbComboSortBy.SelectedIndex = 1;
            _uwtbComboSortBy.ToolValueChanged += new ToolEventHandler(uwtbComboSortBy_ToolValueChanged);

            // Filling the backing lists directly does not run the property setters, so no rebuild
            // happens before the tree view is configured below.
            foreach(MachineCategorySetting machineCategorySetting in MachineCategorySetting.Settings)
            {
                _filterMachineCategories.Add(machineCategorySetting.ID);
            }

            foreach(SeverityLevelSetting severityLevelSetting in SeverityLevelSetting.Settings)
            {
                _filterSeverityLevels.Add(severityLevelSetting.ID);
            }

            // Take out trending graphs
            scatterPlotOverallVibration = null;
            scatterPlotCrestFactorPlus = null;
            scatterPlotTemperature = null;

            UpdateWindowTitle();
            // After this subscription, adding or removing machines updates the tree through
            // Machines_CollectionChanged instead of a full rebuild.
            vmDataBase.CollectionChanged += new NotifyCollectionChangedEventHandler(Machines_CollectionChanged);
            isDirty = false;

            // Configure table view
            treeViewDatabase.ContextMenuStrip = cmsPopupMenu;
            treeViewDatabase.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeViewDatabase_NodeMouseClick);
            // First full build. It relies on the GroupBy combo already holding "None", because
            // UpdateDatabaseView reads that combo's text.
            UpdateDatabaseView();

            // Configure graph view
            UpdateGraphPanelLayout();
        }

        /// <summary>
        /// Database files show the measurement tab according to the license, create
        /// _databaseInformation and hide Save As. Setup files always hide the tab and explain why
        /// in the label. Every other type follows the license, shows Save As, and picks its icon by
        /// whether VMDevice finds the path on one of its current drives.
        /// </summary>
        private void UpdateLicenseAndFileTypeDependents()
        {
            ButtonTool buttonToolSaveAs = (ButtonTool)utmChild.Tools["SaveAsButton"];
            switch (_sourceFileType)
            {
                case FileType.DatabaseFile:
                    tabTabular.Visible = LicenseSettings.ViewMeasurementsEnabled;
                    labelViewDisabled.Visible =
                        LicenseSettings.ViewMeasurementsEnabled == false;
                    _databaseInformation = new DatabaseInformation(vmDataBase.FilePath);
                    this.Icon = VMM.Properties.Resources.db;
                    buttonToolSaveAs.SharedProps.Visible = false;
                    break;
                case FileType.SetupFile:
                    this.Icon = VMM.Properties.Resources.SetupFile;
                    tabTabular.Visible = false;
                    labelViewDisabled.Visible = true;
                    labelViewDisabled.Text = "Setup files contain no measurement data.";
                    buttonToolSaveAs.SharedProps.Visible = true;
                    break;
                default:
                    tabTabular.Visible = LicenseSettings.ViewMeasurementsEnabled;
                    labelViewDisabled.Visible =
                        LicenseSettings.ViewMeasurementsEnabled == false;
                    if (VMDevice.IsFileLocatedOnCurrentSelmetraDrives(vmDataBase.FilePath) == true)
                    {
                        this.Icon = VMM.Properties.Resources._805database;
                    }
                    else
                    {
                        this.Icon = VMM.Properties.Resources.document_chart;
                    }
                    buttonToolSaveAs.SharedProps.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Stores the chosen route as a string, so the combo values are expected to be strings or
        /// null, then refreshes the route controls.
        /// </summary>
        private void uwtbComboRoutes_ToolValueChanged(object sender, ToolEventArgs e)
        {
            ComboBoxTool _uwtbComboRoutes = (ComboBoxTool)utmChild.Tools["RouteSelect"];
            _selectedRoute = (string)_uwtbComboRoutes.Value;
            updateRouteControlStates();
        }

        #endregion

        #region Control Event Procedures
        
        /// <summary>
        /// A database without a file path, for example one that has not been saved yet, is titled
        /// by its Name instead.
        /// </summary>
        private void UpdateWindowTitle()
        {
            if (string.IsNullOrEmpty(vmDataBase.FilePath) == true)
            {
                this.Text = vmDataBase.Name;
            }
            else
            {
                this.Text = vmDataBase.FilePath;
            }
        }

        /// <summary>
        /// New machines are always added directly under the root node, whatever grouping is active,
        /// and the first added machine is then selected by its Description key. Only Add and Remove
        /// are handled; other actions such as Reset leave the tree unchanged.
        /// </summary>
        private void Machines_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            VMMachine machine;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (VMMachine vmMachine in e.NewItems)
                    {                        
                        AddMachineNode(vmMachine, treeViewDatabase.Nodes[0]);
                    }
                    machine = (VMMachine)e.NewItems[0];
                    treeViewDatabase.SelectedNode = treeViewDatabase.Nodes[0].Nodes[machine.Description];
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (VMMachine vmMachine in e.OldItems)
                    {
                        RemoveMachineNode(vmMachine);
                    }
                    break;
            }
        }

        /// <summary>
        /// The machine's node, found by its Tag under the root or, when grouping is on, under a
        /// group node. A machine the filter hides has none.
        /// </summary>
        private TreeNode FindMachineNode(VMMachine machine)
        {
            foreach (TreeNode node in treeViewDatabase.Nodes[0].Nodes)
            {
                if (node.Tag == machine) return node;
                foreach (TreeNode child in node.Nodes)
                    if (child.Tag == machine) return child;
            }
            return null;
        }

        /// <summary>
        /// The sender is the machine whose location list changed, and after an add the first new
        /// location is selected by its Description key. A machine the filter hides has no node to
        /// update.
        /// </summary>
        private void machineLocation_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            VMMachine machine = (VMMachine)sender;
            TreeNode machineNode = FindMachineNode(machine);
            if (machineNode == null) return;
            VMLocation location;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (VMLocation vmLocation in e.NewItems)
                    {
                        AddLocationNode(machineNode, vmLocation);
                    }
                    location = (VMLocation)e.NewItems[0];
                    treeViewDatabase.SelectedNode = machineNode.Nodes[location.Description];
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (VMLocation vmLocation in e.OldItems)
                    {
                        RemoveLocationNode(machineNode, vmLocation);
                    }
                    break;
            }
        }
        
        /// <summary>
        /// The sender is the location whose reading list changed, and its node is the one under its
        /// Description key that carries it, wherever grouping put its machine. A location whose
        /// machine the filter hides has no node to update. After an add, the first new measurement
        /// is selected by a key built from its long date and long time.
        /// </summary>
        private void locationMeasurement_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            VMLocation location = (VMLocation)sender;
            TreeNode locationNode = treeViewDatabase.Nodes.Find(location.Description, true).FirstOrDefault(n => n.Tag == location);
            if (locationNode == null) return;
            VMMeasurement measurement;
            string nodeName;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (VMMeasurement vmMeasurement in e.NewItems)
                    {
                        AddMeasurementNode(locationNode, vmMeasurement);
                    }
                    measurement = (VMMeasurement)e.NewItems[0];
                    nodeName = string.Format("{0} {1}",
                        measurement.TimeStamp.ToLongDateString(),
                        measurement.TimeStamp.ToLongTimeString());
                    treeViewDatabase.SelectedNode = locationNode.Nodes[nodeName];
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (VMMeasurement vmMeasurement in e.OldItems)
                    {
                        RemoveMeasurementNode(locationNode, vmMeasurement);
                    }
                    break;
            }
        }

        /// <summary>
        /// Clears and rebuilds the whole tree, so expansion and selection are lost and only the
        /// root is expanded again. Machines come already filtered and sorted from
        /// GetFilteredMachines and are then placed according to the GroupBy combo text.
        /// </summary>
        private void UpdateDatabaseView()
        {
            treeViewDatabase.Nodes.Clear();

            TreeNode rootNode;
            switch (_sourceFileType)
            {
                case FileType.SetupFile:
                    rootNode = treeViewDatabase.Nodes.Add("Setup", "Setup", 15, 15);
                    break;
                case FileType.DatabaseFile:
                    rootNode = treeViewDatabase.Nodes.Add("Database", "Database", 17, 17);
                    break;
                default:
                    if (VMDevice.IsFileLocatedOnCurrentSelmetraDrives(vmDataBase.FilePath) == true)
                    {
                        rootNode = treeViewDatabase.Nodes.Add("Data File", "Data File", EZF_DATABASE, EZF_DATABASE);
                    }
                    else
                    {
                        rootNode = treeViewDatabase.Nodes.Add("Data File", "Data File", 16, 16);
                    }
                    break;
            }
            // The database in the root's Tag lets ShowProperties open the device settings dialog
            // when the root is selected.
            rootNode.Tag = vmDataBase;

            List<VMMachine> filteredMachines =
                Database.GetFilteredMachines(FilterMachineCategories, FilterSeverityLevels, SortBy);

            ComboBoxTool _uwtbComboGroupBy = (ComboBoxTool)utmChild.Tools["GroupBy"];
            switch (_uwtbComboGroupBy.Text)
            {
                case "None":
                    foreach (VMMachine machine in filteredMachines)
                    {
                        AddMachineNode(machine, treeViewDatabase.Nodes[0]);
                    }
                    break;
                // Categories with no matching machines get no node. Each group icon reflects the
                // highest severity ID among its machines, starting from Good; for example,
                // machines with severity values 1 and 3 give image index 3 + 1 = 4.
                case "Machine Category":
                    foreach (MachineCategorySetting categorySetting in MachineCategorySetting.Settings)
                    {
                        IEnumerable<VMMachine> categoryMachines =
                            filteredMachines.Where(m => m.CategoryID == categorySetting.ID);
                        if (categoryMachines.Count() > 0)
                        {
                            // Created from text alone, these group nodes have no key and no Tag,
                            // so the Tag checks in ShowProperties and InsertLocation ignore them.
                            TreeNode categoryNode = new TreeNode(categorySetting.Description);
                            SeverityLevelSetting highestSeverity = SeverityLevelSetting.Settings[SeverityLevel.Good];
                            foreach (VMMachine machine in categoryMachines)
                            {
                                AddMachineNode(machine, categoryNode);
                                SeverityLevelSetting machineSeverity =
                                    SeverityLevelSetting.Settings[machine.GetCompositeSeverityLevel()];
                                if (machineSeverity.ID > highestSeverity.ID)
                                {
                                    highestSeverity = machineSeverity;
                                }
                            }
                            int severityImageIndex = (int)highestSeverity.ID + MACHINE_BLUE;
                            categoryNode.ImageIndex = severityImageIndex;
                            categoryNode.SelectedImageIndex = severityImageIndex;
                            treeViewDatabase.Nodes[0].Nodes.Add(categoryNode);
                        }
                    }
                    break;
                // Unlike category grouping, every severity level gets a node, even when no machine
                // has that level.
                case "Machine Severity":
                    foreach (SeverityLevelSetting severitySetting in SeverityLevelSetting.Settings)
                    {
                        TreeNode severityNode = AddMachineSeverityLevelNode(severitySetting, treeViewDatabase.Nodes[0]);
                        foreach (VMMachine machine in filteredMachines)
                        {
                            if (machine.GetCompositeSeverityLevel() == severitySetting.ID)
                            {
                                AddMachineNode(machine, severityNode);
                            }
                        }
                    }
                    break;
            }

            rootNode.Expand();
        }

        /// <summary>
        /// Creates a node keyed and labelled by the category description, using image 6, and keeps
        /// the setting in Tag.
        /// </summary>
        private TreeNode AddMachineCategoryNode(MachineCategorySetting machineCategorySetting, TreeNode parentNode)
        {
            TreeNode categoryNode = parentNode.Nodes.Add(
                machineCategorySetting.Description, machineCategorySetting.Description, 6, 6);
            categoryNode.Tag = machineCategorySetting;
            return categoryNode;
        }

        /// <summary>
        /// Uses the same +1 image offset as machine nodes, so a severity group shows the same icon
        /// as the machines inside it.
        /// </summary>
        private TreeNode AddMachineSeverityLevelNode(SeverityLevelSetting machineSeveritySetting, TreeNode parentNode)
        {
            int severityImageIndex = (int)machineSeveritySetting.ID + MACHINE_BLUE;
            TreeNode severityNode = parentNode.Nodes.Add(
                machineSeveritySetting.Description, machineSeveritySetting.Description,
                severityImageIndex, severityImageIndex);
            severityNode.Tag = machineSeveritySetting;
            return severityNode;
        }

        /// <summary>
        /// The image index is the severity value plus 1; for example, a severity value of 2 shows
        /// image 3.
        /// </summary>
        private void AddMachineNode(VMMachine machine, TreeNode parentNode)
        {
            SeverityLevel severityLevel = machine.GetCompositeSeverityLevel();
            int severityImageIndex = (int)severityLevel + MACHINE_BLUE;
            TreeNode machineNode = parentNode.Nodes.Add(
                machine.Description, machine.Description, severityImageIndex, severityImageIndex);
            machineNode.Tag = machine;
            // Removing the handler before adding it keeps exactly one subscription per machine,
            // even though every rebuild calls this again for the same objects. Removing a handler
            // that was never attached is harmless.
            machine.CollectionChanged -= new NotifyCollectionChangedEventHandler(machineLocation_CollectionChanged);
            machine.CollectionChanged += new NotifyCollectionChangedEventHandler(machineLocation_CollectionChanged);
            foreach (VMLocation location in machine.Locations)
            {
                AddLocationNode(machineNode, location);
            }
        }

        /// <summary>
        /// Location icons start at offset 8; for example, a severity value of 2 shows image 10.
        /// </summary>
        private void AddLocationNode(TreeNode machineNode, VMLocation location)
        {
            SeverityLevel severityLevel = location.GetCompositeSeverityLevel();
            int severityImageIndex = (int)severityLevel + PIN_BLUE;
            TreeNode locationNode = machineNode.Nodes.Add(
                location.Description, location.Description, severityImageIndex, severityImageIndex);
            locationNode.Tag = location;
            location.CollectionChanged -= new NotifyCollectionChangedEventHandler(locationMeasurement_CollectionChanged);
            location.CollectionChanged += new NotifyCollectionChangedEventHandler(locationMeasurement_CollectionChanged);
            // Measurement nodes are listed only for non-setup files, and only when the license
            // allows viewing measurements.
            if (_sourceFileType != FileType.SetupFile && LicenseSettings.ViewMeasurementsEnabled)
            {
                foreach (VMMeasurement measurement in location.Measurements)
                {
                    AddMeasurementNode(locationNode, measurement);
                }
            }
        }

        /// <summary>
        /// The node is labelled by the short date only, and keyed by the long date plus long time,
        /// the key that the selection after an add and RemoveMeasurementNode look up. DATE_TIME is
        /// used as the image index.
        /// </summary>
        private static void AddMeasurementNode(TreeNode locationNode, VMMeasurement measurement)
        {
            TreeNode measurementNode = locationNode.Nodes.Add(
                string.Format("{0} {1}", measurement.TimeStamp.ToLongDateString(), measurement.TimeStamp.ToLongTimeString()),
                measurement.TimeStamp.ToShortDateString(),
                DATE_TIME, DATE_TIME);
            measurementNode.Tag = measurement;
        }

        /// <summary>
        /// The handler is detached before the lookup, so the machine stops sending location events
        /// even when its node is not found.
        /// </summary>
        private void RemoveMachineNode(VMMachine machine)
        {
            machine.CollectionChanged -= new NotifyCollectionChangedEventHandler(machineLocation_CollectionChanged);
            // The node may sit under a group node when grouping is on. The null check covers a
            // machine the filter hides.
            TreeNode machineNode = FindMachineNode(machine);
            if (machineNode != null)
            {
                foreach (VMLocation location in machine.Locations)
                {
                    RemoveLocationNode(machineNode, location);
                }
                machineNode.Remove();
            }
        }

        private void RemoveLocationNode(TreeNode machineNode, VMLocation location)
        {
            // Detaching first means the location stops sending measurement events even when no
            // node with its Description exists.
            location.CollectionChanged -= new NotifyCollectionChangedEventHandler(locationMeasurement_CollectionChanged);
            TreeNode locationNode = machineNode.Nodes[location.Description];
            if (locationNode != null)
            {
                locationNode.Remove();
            }
        }

        private void RemoveMeasurementNode(TreeNode locationNode, VMMeasurement measurement)
        {
            // Builds the same long date plus long time key that
            // locationMeasurement_CollectionChanged uses for selection.
            string nodeName = string.Format("{0} {1}",
                measurement.TimeStamp.ToLongDateString(),
                measurement.TimeStamp.ToLongTimeString());
            locationNode.Nodes[nodeName].Remove();
        }

        /// <summary>
        /// On the eject path, Eject has already asked about saving, so this only unregisters the
        /// database, ejects and refreshes the device controls. The first two characters of the root
        /// are passed, so "E:\" becomes "E:".
        /// </summary>
        private void VMFileView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (string.IsNullOrEmpty(_ejectDrive) == false)
            {
                Program.Databases.Remove(Database);
                VMDevice.Eject(_ejectDrive.Substring(0, 2));
                Program.UpdateDeviceControlState();
            }
            else
            {
                if (Database.IsDirty == true)
                {
                    string text = string.Format(
                        "Do you wish to save changes to: {0}?", Database.Name);
                    // Yes saves and then continues closing, and No continues without saving.
                    // Cancel stops the close and returns before the database is unregistered.
                    switch (System.Windows.Forms.MessageBox.Show(text,
                        "Selmetra 805 Explorer", MessageBoxButtons.YesNoCancel))
                    {
                        case DialogResult.Yes:
                            Program.SaveDatabase(vmDataBase,_sourceFileType);                            
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            return;
                    }
                }

                Program.Databases.Remove(Database);
                //Free the lock on the file so other apps can get to the file.  See VMMeterEventLog.InitializeVibrationMeterTable();
                string extention = System.IO.Path.GetExtension(Database.FilePath).ToUpper();
                if (extention.Contains(".EDB"))
                    VMDatabase.DestroyLockFile(Database.FilePath);
                Program.UpdateDeviceControlState();
                
            }
        }
        
        /// <summary>
        /// The drive root is recorded before the prompt. Yes saves and No discards; either way,
        /// Close then raises FormClosing, which takes the eject branch without asking again.
        /// Cancel forgets the drive root, so a later close asks as usual.
        /// </summary>
        public void Eject()
        {
            _ejectDrive = System.IO.Path.GetPathRoot(vmDataBase.FilePath);

            if (Database.IsDirty == true)
            {
                string text = string.Format(
                    "Do you wish to save changes to: {0}?", Database.Name);
                switch (System.Windows.Forms.MessageBox.Show(text,
                    "Selmetra 805 Explorer", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        Program.SaveDatabase(vmDataBase,_sourceFileType);                        
                        break;
                    case DialogResult.Cancel:                        
                        _ejectDrive = string.Empty;
                        return;
                }
            }
            Close();
        }
        
        /// <summary>
        /// Chooses the dialog by the type of the selected node's Tag. Nodes with no Tag, such as
        /// category group nodes, and measurement nodes open nothing.
        /// </summary>
        private void ShowProperties()
        {
            if (treeViewDatabase.SelectedNode != null)
            {
                if (treeViewDatabase.SelectedNode.Tag is VMMachine)
                {
                    #region When instance is a MachineDialog
                    VMMachine machine = (VMMachine)treeViewDatabase.SelectedNode.Tag;
                    MachineDialog machineDialog = new MachineDialog(machine);                    
                    DialogResult dialogResult = machineDialog.ShowDialog(this);
                    if (dialogResult == DialogResult.OK)
                    {
                        RefreshDataGraphs(null);
                        // Editing can change the description and the severity, so the machine's
                        // text and icon are refreshed. Its child nodes' icons are refreshed too,
                        // using the same MACHINE_BLUE and PIN_BLUE offsets as AddMachineNode and
                        // AddLocationNode.
                        treeViewDatabase.SelectedNode.Text = machine.Description;
                        treeViewDatabase.SelectedNode.Name = machine.Description;

                        SeverityLevel severityLevel = machine.GetCompositeSeverityLevel();
                        int severityImageIndex = (int)severityLevel + MACHINE_BLUE;
                        treeViewDatabase.SelectedNode.ImageIndex = severityImageIndex;
                        treeViewDatabase.SelectedNode.SelectedImageIndex = severityImageIndex;

                        foreach (TreeNode locationNode in treeViewDatabase.SelectedNode.Nodes)
                        {
                            // Every child of a machine node is expected to be a location node
                            // carrying a VMLocation in its Tag.
                            VMLocation location = (VMLocation)locationNode.Tag;
                            severityLevel = location.GetCompositeSeverityLevel();
                            severityImageIndex = (int)severityLevel + PIN_BLUE;
                            locationNode.ImageIndex = severityImageIndex;
                            locationNode.SelectedImageIndex = severityImageIndex;
                        }
                    }
                    #endregion
                }
                else if (treeViewDatabase.SelectedNode.Tag is VMLocation)
                {
                    #region When instance is a LocationDialog
                    VMLocation location = (VMLocation)treeViewDatabase.SelectedNode.Tag;
                    // A location node's parent always holds its machine, so the dialog receives
                    // the sibling locations of that machine.
                    VMMachine machine = (VMMachine)treeViewDatabase.SelectedNode.Parent.Tag;
                    LocationDialog locationDialog = new LocationDialog(location, machine.Locations);                    
                    DialogResult dialogResult = locationDialog.ShowDialog(this);
                    if (dialogResult == DialogResult.OK)
                    {                        
                        treeViewDatabase.SelectedNode.Text = location.Description;
                        treeViewDatabase.SelectedNode.Name = location.Description;
                    }    
                    #endregion
                }
                else if (treeViewDatabase.SelectedNode.Tag is VMDatabase)
                {
                    #region When instance is a DeviceSettingsDialog
                    VMDatabase db = (VMDatabase)treeViewDatabase.SelectedNode.Tag;
                    DeviceSettingsDialog devSettingsDialog = new DeviceSettingsDialog(db);                    
                    DialogResult dialogResult = devSettingsDialog.ShowDialog(this);
                    #endregion
                }
            }
        }
       
        /// <summary>
        /// The new machine starts with the Unassigned category and the LessThan600rpm range. It joins
        /// the database only when the dialog returns OK, and that Add raises CollectionChanged,
        /// which adds its tree node and selects it.
        /// </summary>
        private void InsertMachine()
        {
            string name = GetNextMachineName();
            VMMachine machine = new VMMachine(
                name, VMMachineCategory.Unassigned, VMRpmRange.LessThan600rpm);
            
            
            MachineDialog machineDialog = new MachineDialog(machine, vmDataBase.Machines);            
            
            DialogResult dialogResult = machineDialog.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                vmDataBase.Machines.Add(machine);
            }
        }

        /// <summary>
        /// When a machine or location is selected, the name is derived from that machine's
        /// description through SuggestNextName. Otherwise "Machine N" is tried with a counter that
        /// lives as long as the form; for example, with "Machine 1" and "Machine 2" taken and the
        /// counter at 1, this returns "Machine 3" and leaves the counter at 4.
        /// </summary>
        private string GetNextMachineName()
        {
            string name = string.Empty;
            VMMachine parentMachine = null;
            if (treeViewDatabase.SelectedNode != null)
            {
                object tag = treeViewDatabase.SelectedNode.Tag;
                if (tag is VMMachine)
                {
                    parentMachine = (VMMachine)treeViewDatabase.SelectedNode.Tag;
                }
                else if (tag is VMLocation)
                {
                    parentMachine = (VMMachine)treeViewDatabase.SelectedNode.Parent.Tag;
                }
            }

            if (parentMachine != null)
            {
                name = SuggestNextName(parentMachine.Description);
            }
            else
            {
                do
                {
                    name = string.Format("Machine {0}", nextMachineNumber++);
                }
                while (vmDataBase.Machines.Contains(name) == true);            
            }
            return name;
        }

        /// <summary>
        /// Increments the last run of digits and keeps the text around it; for example, "Fan 9"
        /// matches "9" at index 4, has no trailing text, and gives "Fan 10". Text with no digits
        /// gets "2" appended instead.
        /// </summary>
        private string SuggestNextName(string text)
        {
            string name = string.Empty;
            System.Text.RegularExpressions.Regex regEx;
            System.Text.RegularExpressions.MatchCollection collection;
            
            // Extract last numeric values closest to end of string
            regEx = new System.Text.RegularExpressions.Regex(@"([0-9])+");
            collection = regEx.Matches(text);
            if (collection.Count > 0)
            {
                #region Numbers present in name
                System.Text.RegularExpressions.Match match;
                match = collection[collection.Count - 1];
                string startText = string.Empty;
                if (match.Index > 0)
                {
                    startText = text.Substring(0, match.Index);                    
                }
                string endText = string.Empty;
                // Trailing text after the number is kept only when the number starts before index
                // DATE_TIME; otherwise it is dropped.
                if (match.Index < DATE_TIME)
                {
                    int endTextLength = text.Length - startText.Length - match.Length;
                    if (endTextLength > 0)
                    {
                        endText = text.Substring(match.Index + match.Length, endTextLength);
                    }
                }

                // A digit run too large for an int, such as "99999999999", makes Int32.Parse throw
                // an OverflowException.
                int number = Int32.Parse(match.Value);
                number++;

                string numberText = number.ToString();

                int length = startText.Length + numberText.Length + endText.Length;
                // The name is shortened only when it is longer than 15 characters and has trailing
                // text: the trailing text loses as many characters as the new number has digits.
                if(length > 15 && endText.Length > 0)
                {
                    int endLength = endText.Length - numberText.Length;
                    if (endLength >= 0)
                    {
                        // 55 machine -> 56 machine -> 57 machin
                        endText = endText.Substring(0, endLength);
                    }
                    else
                    {
                        // 9 -> 10 -> 11 -> 12 -> 13
                        endText = string.Empty;
                        // When the trailing text is shorter than the new number, it is dropped,
                        // and startText keeps only its first -endLength characters.
                        startText = startText.Substring(0, -endLength);
                    }
                }

                name = string.Format("{0}{1}{2}", startText, numberText, endText);
                #endregion
            }
            else
            {
                #region No numbers present in name
                // Text longer than DATE_TIME characters is cut to that length before "2" is
                // appended with no space.
                if (text.Length > DATE_TIME)
                {
                    name = text.Substring(0, DATE_TIME);
                }
                else
                {
                    name = text.Substring(0, text.Length);
                }
                name = string.Format("{0}2", name);
                #endregion
            }      
            return name;
        }  
      
        /// <summary>
        /// SelectedNode must not be null here, because its Tag is read without a check. Only
        /// machine and location nodes go on; any other selection returns.
        /// </summary>
        private void InsertLocation()
        {
            VMMachine machine;
            if (treeViewDatabase.SelectedNode.Tag is VMMachine)
            {
                machine = (VMMachine)treeViewDatabase.SelectedNode.Tag;
            }
            else if (treeViewDatabase.SelectedNode.Tag is VMLocation)
            {
                machine = (VMMachine)treeViewDatabase.SelectedNode.Parent.Tag;
            }
            else
            {
                return;
            }

            LocationDialog locationDialog = new LocationDialog("New Location", machine.Locations);
            // The dialog result is ignored. A new location reaches the tree only if it is added to
            // machine.Locations, which raises the machine's CollectionChanged event.
            locationDialog.ShowDialog(this);
        }
       
        #endregion       
    }
}
