/*
 * Stores the settings for one report: the output format, title page text, client and
 * service-provider details, machine filters, sort order, which sections and graphs to include, the
 * measurement range and the axis limits for each graph. The private fields marked DataMember are
 * what gets saved, and the public properties are thin wrappers over them. Description is the only
 * setting tied to outside state: changing it re-keys the owning collection before the value is
 * stored, and then raises PropertyChanged. Copy builds a separate definition from the current
 * field values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using VibrationMeter;

namespace VMM
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so an instance
    /// reached twice in one graph is written once and restored as one shared object. Note that
    /// DataContractSerializer creates instances without running the constructor or field
    /// initializers, so any member missing from stored data comes back as its type's default, not
    /// the initializer value shown below.
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    public class ReportDefinition : INotifyPropertyChanged
    {
        /// <summary>
        /// Not a DataMember, so it is null after deserialization and on every new instance until
        /// the owning collection assigns it through ParentCollection. While it is null, Description
        /// changes do not reach any collection.
        /// </summary>
        private ReportDefinitionCollection _parentCollection;

        #region Data Fields

        //options
        [DataMember] private string _description = "New Report Definition";
        /// <summary>
        /// These two defaults are read from the static Options class each time an instance is
        /// constructed, so changing those options only affects definitions created afterwards.
        /// </summary>
        [DataMember] private ReportFileFormat _reportFileFormat = Options.DefaultReportFileFormat;
        [DataMember] private bool _showInViewer = Options.DefaultShowInViewer;
        [DataMember] private string _author = string.Empty;
        /// <summary>
        /// Filled by the constructor with fresh, empty objects, so the ServiceProvider and
        /// ClientInformation getters return a non-null value on a newly constructed instance.
        /// </summary>
        [DataMember] private CompanyInformation _serviceProviderInformation;
        [DataMember] private CompanyInformation _clientInformation;


        //Filters
        [DataMember] private List<VMMachineCategory> _filterMachineCategories = new List<VMMachineCategory>();
        /// <summary>
        /// An empty list is the starting value for both filter lists; the shown code gives no
        /// meaning to an empty filter.
        /// </summary>
        [DataMember] private List<SeverityLevel> _filterSeverityLevels = new List<SeverityLevel>();
        [DataMember] private VMSortMachines _sortBy = VMSortMachines.ByDescription;
        /// <summary>
        /// Defaults to true, so new definitions start with this exclusion switched on.
        /// </summary>
        [DataMember] private bool _excludeLocationsWithNoData = true;

        //Layout
        [DataMember] private bool _includeTableOfContents = true;
        [DataMember] private bool _includeReferenceSection = true;
        [DataMember] private bool _includeSeverityActionTable = true;
        [DataMember] private bool _includeSeverityCFTable = true;
        [DataMember] private bool _includeSeverityVibTable = true;
        [DataMember] private bool _includeMeasurementSection = true;
        [DataMember] private bool _includeTemperatureGraph = true;
        [DataMember] private bool _includeCrestFactorGraph = true;
        [DataMember] private bool _includeVibrationGraph = true;
        [DataMember] private bool _includeTitlePage = true;
        [DataMember] private string _title = "Report Title";
        [DataMember] private string _subTitle = "Report SubTitle";
        [DataMember] private DataDisplayRange _measurementDisplayRange;
        /// <summary>
        /// LastNMeasurementCount starts at 1 and LastNDays at 30. Neither setter checks its value,
        /// so zero or negative numbers are stored as given.
        /// </summary>
        [DataMember] private int _lastNMeasurementCount = 1;
        [DataMember] private int _lastNDays = 30;
        [DataMember] private bool _includeComments = true;
        [DataMember] private bool _includeActions = true;

        //Properties
        [DataMember] private GraphSeverityCriteriaDisplayMode _vibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.ColorBands;
        /// <summary>
        /// No initializer, so each YAxisScaleMode field starts at the enum's zero value.
        /// </summary>
        [DataMember] private YAxisScaleMode _vibrationGraphYScaleMode;
        /// <summary>
        /// The float literal 25f widens exactly to the double 25.0. Likewise 20f becomes 20.0 for
        /// crest factor, and 200f and 30f become 200.0 and 30.0 for temperature.
        /// </summary>
        [DataMember] private double _vibrationGraphYMax = 25f;
        /// <summary>
        /// Left at 0.0 by default. No setter compares a minimum against its maximum, so a YMin
        /// larger than its YMax is accepted.
        /// </summary>
        [DataMember] private double _vibrationGraphYMin;
        [DataMember] private TableSeverityCriteriaDisplayMode _vibrationTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;

        [DataMember] private GraphSeverityCriteriaDisplayMode _crestFactorPlusGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.ColorBands;
        [DataMember] private YAxisScaleMode _crestFactorPlusGraphYScaleMode;
        [DataMember] private double _crestFactorPlusGraphYMax = 20f;
        [DataMember] private double _crestFactorPlusGraphYMin = 0f;
        [DataMember] private TableSeverityCriteriaDisplayMode _crestFactorPlusTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;

        [DataMember] private YAxisScaleMode _temperatureGraphYScaleMode;
        [DataMember] private double _temperatureGraphYMax = 200f;
        [DataMember] private double _temperatureGraphYMin = 30f;
        /// <summary>
        /// No initializer, so it takes the enum's zero value whatever that unit is.
        /// </summary>
        [DataMember] private VMTemperatureUnit _temperatureUnit;
        #endregion

        /// <summary>
        /// Field initializers have already run when this body executes. Only the two company
        /// objects need explicit construction.
        /// </summary>
        public ReportDefinition()
        {
            this._serviceProviderInformation = new CompanyInformation();
            this._clientInformation = new CompanyInformation();
        }
        #region Properties

        /// <summary>
        /// Internal, so only code in this assembly can attach a definition to a collection or
        /// detach it.
        /// </summary>
        internal ReportDefinitionCollection ParentCollection
        {
            get { return this._parentCollection; }
            set { this._parentCollection = value; }
        }

        //options
        public string Description
        {
            get { return this._description; }
            // Calls ChangeKey before the field is updated, so during that call this object still
            // reports its old Description while value carries the new one. If ChangeKey throws,
            // _description stays as it was and no notification is raised.
            set
            {
                if (this.ParentCollection != null)
                {
                    this.ParentCollection.ChangeKey(this, value);
                }
                this._description = value;
                // This is the only setter in the class that raises PropertyChanged; listeners see
                // no change to any other setting.
                this.NotifyPropertyChanged("Description");
            }
        }
        public ReportFileFormat ReportFileFormat
        {
            get { return this._reportFileFormat; }
            set { this._reportFileFormat = value; }
        }
        public bool ShowInViewer
        {
            get { return this._showInViewer; }
            set { this._showInViewer = value; }
        }
        public string Author
        {
            get { return this._author; }
            set { this._author = value; }
        }

        /// <summary>
        /// The internal setter stops code outside the assembly from swapping in a different object.
        /// That code can still change the existing object's contents through the getter.
        /// </summary>
        public CompanyInformation ServiceProvider
        {
            get { return this._serviceProviderInformation; }
            internal set { this._serviceProviderInformation = value; }
        }

        public CompanyInformation ClientInformation
        {
            get { return this._clientInformation; }
            internal set { this._clientInformation = value; }
        }

        //Filters
        public List<VMMachineCategory> FilterMachineCategories
        {
            // Returns the live list rather than a snapshot, so callers who add or remove
            // categories change this definition directly.
            get { return this._filterMachineCategories; }
            set { this._filterMachineCategories = value; }
        }
        public List<SeverityLevel> FilterSeverityLevels
        {
            get { return this._filterSeverityLevels; }
            set
            {
                // The != compares list references, not contents. Assigning the same instance does
                // nothing, while assigning a different list with equal items still replaces it;
                // the end state matches a plain assignment.
                if (this._filterSeverityLevels != value)
                {
                    this._filterSeverityLevels = value;
                }
            }
        }
        public VMSortMachines SortBy
        {
            get { return this._sortBy; }
            set { this._sortBy = value; }
        }
        public bool ExcludeLocationsWithNoData
        {
            get { return this._excludeLocationsWithNoData; }
            set { this._excludeLocationsWithNoData = value; }
        }

        //Layout
        public bool IncludeTableOfContents
        {
            get { return this._includeTableOfContents; }
            set { this._includeTableOfContents = value; }
        }
        public bool IncludeReferenceSection
        {
            get { return this._includeReferenceSection; }
            set { this._includeReferenceSection = value; }
        }
        public bool IncludeSeverityActionTable
        {
            get { return this._includeSeverityActionTable; }
            set { this._includeSeverityActionTable = value; }
        }
        public bool IncludeSeverityCFTable
        {
            get { return this._includeSeverityCFTable; }
            set { this._includeSeverityCFTable = value; }
        }
        public bool IncludeSeverityVibTable
        {
            get { return this._includeSeverityVibTable; }
            set { this._includeSeverityVibTable = value; }
        }
        public bool IncludeMeasurementSection
        {
            get { return this._includeMeasurementSection; }
            set { this._includeMeasurementSection = value; }
        }
        public bool IncludeTemperatureGraph
        {
            get { return this._includeTemperatureGraph; }
            set { this._includeTemperatureGraph = value; }
        }
        public bool IncludeCrestFactorGraph
        {
            get { return this._includeCrestFactorGraph; }
            set { this._includeCrestFactorGraph = value; }
        }
        public bool IncludeVibrationGraph
        {
            get { return this._includeVibrationGraph; }
            set { this._includeVibrationGraph = value; }
        }
        public bool IncludeTitlePage
        {
            get { return this._includeTitlePage; }
            set { this._includeTitlePage = value; }
        }
        public string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }
        public string SubTitle
        {
            get { return this._subTitle; }
            set { this._subTitle = value; }
        }

        /// <summary>
        /// Plain stored value with no check against LastNMeasurementCount or LastNDays; any link
        /// between them lies outside this class.
        /// </summary>
        public DataDisplayRange MeasurementDisplayRange
        {
            get { return this._measurementDisplayRange; }
            set { this._measurementDisplayRange = value; }
        }

        public int LastNMeasurementCount
        {
            get { return this._lastNMeasurementCount; }
            set { this._lastNMeasurementCount = value; }
        }

        public int LastNDays
        {
            get { return this._lastNDays; }
            set { this._lastNDays = value; }
        }

        public bool IncludeComments
        {
            get { return this._includeComments; }
            set { this._includeComments = value; }
        }

        public bool IncludeActions
        {
            get { return this._includeActions; }
            set { this._includeActions = value; }
        }

        //Properties
        public GraphSeverityCriteriaDisplayMode VibrationGraphSeverityDisplay
        {
            get { return this._vibrationGraphSeverityDisplay; }
            set { this._vibrationGraphSeverityDisplay = value; }
        }
        public YAxisScaleMode VibrationGraphYScaleMode
        {
            get { return this._vibrationGraphYScaleMode; }
            set { this._vibrationGraphYScaleMode = value; }
        }
        public double VibrationGraphYMax
        {
            get { return this._vibrationGraphYMax; }
            set { this._vibrationGraphYMax = value; }
        }
        public double VibrationGraphYMin
        {
            get { return this._vibrationGraphYMin; }
            set { this._vibrationGraphYMin = value; }
        }
        public TableSeverityCriteriaDisplayMode VibrationTableSeverityDisplay
        {
            get { return this._vibrationTableSeverityDisplay; }
            set { this._vibrationTableSeverityDisplay = value; }
        }


        public GraphSeverityCriteriaDisplayMode CrestFactorPlusGraphSeverityDisplay
        {
            get { return this._crestFactorPlusGraphSeverityDisplay; }
            set { this._crestFactorPlusGraphSeverityDisplay = value; }
        }
        public YAxisScaleMode CrestFactorPlusGraphYScaleMode
        {
            get { return this._crestFactorPlusGraphYScaleMode; }
            set { this._crestFactorPlusGraphYScaleMode = value; }
        }
        public double CrestFactorPlusGraphYMax
        {
            get { return this._crestFactorPlusGraphYMax; }
            set { this._crestFactorPlusGraphYMax = value; }
        }
        public double CrestFactorPlusGraphYMin
        {
            get { return this._crestFactorPlusGraphYMin; }
            set { this._crestFactorPlusGraphYMin = value; }
        }
        public TableSeverityCriteriaDisplayMode CrestFactorPlusTableSeverityDisplay
        {
            get { return this._crestFactorPlusTableSeverityDisplay; }
            set { this._crestFactorPlusTableSeverityDisplay = value; }
        }


        public YAxisScaleMode TemperatureGraphYScaleMode
        {
            get { return this._temperatureGraphYScaleMode; }
            set { this._temperatureGraphYScaleMode = value; }
        }
        public double TemperatureGraphYMax
        {
            get { return this._temperatureGraphYMax; }
            set { this._temperatureGraphYMax = value; }
        }
        public double TemperatureGraphYMin
        {
            get { return this._temperatureGraphYMin; }
            set { this._temperatureGraphYMin = value; }
        }

        public VMTemperatureUnit TemperatureUnit
        {
            get { return this._temperatureUnit; }
            set { this._temperatureUnit = value; }
        }

        #endregion

        /// <summary>
        /// Every setting is set on the new instance through its public or internal setter. The new
        /// instance's ParentCollection stays null, so the caller must attach it to a collection.
        /// </summary>
        public ReportDefinition Copy()
        {
            ReportDefinition reportDefinition = new ReportDefinition();

            reportDefinition.Author = this._author;
            // The copy receives the result of CompanyInformation.Copy, not the source's own
            // instance, so the two definitions hold different company objects.
            reportDefinition.ClientInformation = this._clientInformation.Copy();
            reportDefinition.CrestFactorPlusGraphSeverityDisplay = this._crestFactorPlusGraphSeverityDisplay;
            reportDefinition.CrestFactorPlusGraphYMax = this._crestFactorPlusGraphYMax;
            reportDefinition.CrestFactorPlusGraphYMin = this._crestFactorPlusGraphYMin;
            reportDefinition.CrestFactorPlusGraphYScaleMode = this._crestFactorPlusGraphYScaleMode;
            reportDefinition.CrestFactorPlusTableSeverityDisplay = this._crestFactorPlusTableSeverityDisplay;
            // Because ParentCollection is still null, this assignment skips ChangeKey. The
            // PropertyChanged it raises has no subscribers yet, so it only writes the console
            // line.
            reportDefinition.Description = this._description;
            reportDefinition.ExcludeLocationsWithNoData = this._excludeLocationsWithNoData;
            // Both filter lists are assigned by reference, so the copy and the original share the
            // same List instances. Adding a category or severity to one changes the other too;
            // build new lists here if they must be independent.
            reportDefinition.FilterMachineCategories = this._filterMachineCategories;
            reportDefinition.FilterSeverityLevels = this._filterSeverityLevels;
            reportDefinition.IncludeActions = this._includeActions;
            reportDefinition.IncludeComments = this._includeComments;
            reportDefinition.IncludeCrestFactorGraph = this._includeCrestFactorGraph;
            reportDefinition.IncludeMeasurementSection = this._includeMeasurementSection;
            reportDefinition.IncludeReferenceSection = this._includeReferenceSection;
            reportDefinition.IncludeSeverityActionTable = this._includeSeverityActionTable;
            reportDefinition.IncludeSeverityCFTable = this._includeSeverityCFTable;
            reportDefinition.IncludeSeverityVibTable = this._includeSeverityVibTable;
            reportDefinition.IncludeTableOfContents = this._includeTableOfContents;
            reportDefinition.IncludeTemperatureGraph = this._includeTemperatureGraph;
            reportDefinition.IncludeTitlePage = this._includeTitlePage;
            reportDefinition.IncludeVibrationGraph = this._includeVibrationGraph;
            reportDefinition.LastNDays = this._lastNDays;
            reportDefinition.LastNMeasurementCount = this._lastNMeasurementCount;
            reportDefinition.MeasurementDisplayRange = this._measurementDisplayRange;
            reportDefinition.ReportFileFormat = this._reportFileFormat;
            reportDefinition.ServiceProvider = this._serviceProviderInformation.Copy();
            reportDefinition.ShowInViewer = this._showInViewer;
            reportDefinition.SortBy = this._sortBy;
            reportDefinition.SubTitle = this._subTitle;
            reportDefinition.TemperatureGraphYMax = this._temperatureGraphYMax;
            reportDefinition.TemperatureGraphYMin = this._temperatureGraphYMin;
            reportDefinition.TemperatureGraphYScaleMode = this._temperatureGraphYScaleMode;
            reportDefinition.TemperatureUnit = this._temperatureUnit;
            reportDefinition.Title = this._title;
            reportDefinition.VibrationGraphSeverityDisplay = this._vibrationGraphSeverityDisplay;
            reportDefinition.VibrationGraphYMax = this._vibrationGraphYMax;
            reportDefinition.VibrationGraphYMin = this._vibrationGraphYMin;
            reportDefinition.VibrationGraphYScaleMode = this._vibrationGraphYScaleMode;
            reportDefinition.VibrationTableSeverityDisplay = this._vibrationTableSeverityDisplay;

            return reportDefinition;
        }

        #region Event
        /// <summary>
        /// Copying the delegate into a local first means a subscriber removed on another thread
        /// between the null check and the call cannot cause a null invocation. Every call also
        /// writes a fixed line to the console, whether or not anyone is subscribed.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            System.Console.WriteLine("ReportDefinition :: Property Changed");
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // Listeners receive this instance as the sender, and the name passed in is sent as
                // PropertyName.
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion


        #region INotifyPropertyChanged Members

        /// <summary>
        /// Marks the compiler-generated delegate field as non-serialized, so formatters that honor
        /// SerializableAttribute skip subscribers. The data contract serializer already skips it
        /// because it has no DataMember.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
