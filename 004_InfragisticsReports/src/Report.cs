namespace Infragistics.Reports
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic.Reactive;
    using System.Linq;
    using Infragistics;
    using Infragistics.Models.Data;
    using Infragistics.Models.Data.Bindings;
    using Infragistics.Models.Data.Bindings.Evaluation;
    using Infragistics.Models.Data.Serialization;
    
    /// <summary>
    /// Represents a report.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class Report : ReportItem, ILocalizableItem, IHierarchy
    {
        #region Fields
            private string _version;
            private Language _language;
            private CalendarType _calendar;
            private DesignTimeSettings _designTimeSettings;
            private PageSettings _pageSettings;
            private DataPropertyReadWriteExpression<Report, Margin> _margin;
            private DataCollection<Parameter> _parameters;
            private DataCollection<DataSource> _dataSources;
            private DataCollection<SectionElement> _sections;
            private DataCollection<EmbeddedImage> _embeddedImages;
        #endregion
        #region Initialize
            public Report()
            {
                this.Initialize();
                this.OnInitialized();
            }
        #endregion
        #region Type Loaders
            private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
            {
                collection.Capacity = 10;
                collection.Add(VersionProperty);
                collection.Add(LanguageProperty);
                collection.Add(CalendarProperty);
                collection.Add(DesignTimeSettingsProperty);
                collection.Add(PageSettingsProperty);
                collection.Add(MarginProperty);
                collection.Add(ParametersProperty);
                collection.Add(DataSourcesProperty);
                collection.Add(SectionsProperty);
                collection.Add(EmbeddedImagesProperty);
            }
        #endregion
        #region Type Overrides
            public override DataType GetDataType()
            {
                return DataTypeInstance;
            }
        #endregion
        #region Serialization
            protected override void WriteValues(IDataPropertyWriter writer)
            {
                writer.WriteString(VersionProperty, this._version);
                writer.WriteObject(LanguageProperty, this._language);
                writer.WriteEnum(CalendarProperty, (int)this._calendar, CalendarTypeDataType.Instance.Flags);
                writer.WriteDataObject(DesignTimeSettingsProperty, this._designTimeSettings);
                writer.WriteDataObject(PageSettingsProperty, this._pageSettings);
                if (this._parameters != null) { writer.WriteDataObject(ParametersProperty, this._parameters); }
                if (this._dataSources != null) { writer.WriteDataObject(DataSourcesProperty, this._dataSources); }
                if (this._sections != null) { writer.WriteDataObject(SectionsProperty, this._sections); }
                if (this._embeddedImages != null) { writer.WriteDataObject(EmbeddedImagesProperty, this._embeddedImages); }
                base.WriteValues(writer);
            }
        #endregion
        #region Getters & Setters
            protected override object GetValue(DataProperty prop, bool createDefaultInstance)
            {
                DataMember currentIdentifier = prop;
                if (currentIdentifier.Name.Length == 6)
                {
                    if (prop == MarginProperty) { return this.Margin; }
                }
                else if (currentIdentifier.Name.Length == 7)
                {
                    if (prop == VersionProperty) { return this.Version; }
                }
                else if (currentIdentifier.Name.Length == 8)
                {
                    if (prop == LanguageProperty) { return this.Language; }
                    if (prop == CalendarProperty) { return this.Calendar; }
                    if (prop == SectionsProperty) { return this.Sections; }
                }
                else if (currentIdentifier.Name.Length == 10)
                {
                    if (prop == ParametersProperty) { return this.Parameters; }
                }
                else if (currentIdentifier.Name.Length == 11)
                {
                    if (prop == DataSourcesProperty) { return this.DataSources; }
                }
                else if (currentIdentifier.Name.Length == 12)
                {
                    if (prop == PageSettingsProperty) { return this.PageSettings; }
                }
                else if (currentIdentifier.Name.Length == 14)
                {
                    if (prop == EmbeddedImagesProperty) { return this.EmbeddedImages; }
                }
                else if (currentIdentifier.Name.Length == 18)
                {
                    if (prop == DesignTimeSettingsProperty) { return this.DesignTimeSettings; }
                }
                return base.GetValue(prop, createDefaultInstance);
            }
            protected override void SetValue(DataProperty prop, object value)
            {
                DataMember currentIdentifier = prop;
                if (currentIdentifier.Name.Length == 6)
                {
                    if (prop == MarginProperty) { this.Margin = (Margin)value; return; }
                }
                else if (currentIdentifier.Name.Length == 7)
                {
                    if (prop == VersionProperty) { this.Version = (System.String)value; return; }
                }
                else if (currentIdentifier.Name.Length == 8)
                {
                    if (prop == LanguageProperty) { this.Language = (Language)value; return; }
                    if (prop == CalendarProperty) { this.Calendar = (CalendarType)value; return; }
                    if (prop == SectionsProperty) { DataObjectImpl.ThrowCannotSetCollectionProperty("Sections"); }
                }
                else if (currentIdentifier.Name.Length == 10)
                {
                    if (prop == ParametersProperty) { DataObjectImpl.ThrowCannotSetCollectionProperty("Parameters"); }
                }
                else if (currentIdentifier.Name.Length == 11)
                {
                    if (prop == DataSourcesProperty) { DataObjectImpl.ThrowCannotSetCollectionProperty("DataSources"); }
                }
                else if (currentIdentifier.Name.Length == 12)
                {
                    if (prop == PageSettingsProperty) { this.PageSettings = (PageSettings)value; return; }
                }
                else if (currentIdentifier.Name.Length == 14)
                {
                    if (prop == EmbeddedImagesProperty) { DataObjectImpl.ThrowCannotSetCollectionProperty("EmbeddedImages"); }
                }
                else if (currentIdentifier.Name.Length == 18)
                {
                    if (prop == DesignTimeSettingsProperty) { this.DesignTimeSettings = (DesignTimeSettings)value; return; }
                }
                base.SetValue(prop, value);
            }
        #endregion
        #region Properties
            #region Invoice Mode
                public bool InvoiceMode { get; set; }
            #endregion

            #region ReportItem
                public ReportItem ReportItem
                {
                    get 
                    { 
                        return this; 
                    }
                }
            #endregion

            #region ValidateSectionsSize
                public bool ValidateSectionsSize()
                {
                    PageHeaderSection header = Sections.OfType<PageHeaderSection>().FirstOrDefault();
                    PageFooterSection footer = Sections.OfType<PageFooterSection>().FirstOrDefault();

                    double headerHeight = header != null && header.Visible ? header.Height.InPixels : 0;
                    double footerHeight = footer != null && footer.Visible ? footer.Height.InPixels : 0;

                    var settings = this.PageSettings;
                    var contentHeight = settings != null ? settings.OrientedHeight.InPixels - settings.Margin.Top.InPixels - settings.Margin.Bottom.InPixels : 0;
                    var space = contentHeight - headerHeight - footerHeight;
                    return space > 0;
                }
            #endregion

            #region GetReportDataSource
                public DataSource GetReportDataSource(string dataSourceName)
                {
                    return this.DataSources.Find(x => x.Name == dataSourceName);
                }
            #endregion

            #region GetEmbeddedImage
                public EmbeddedImage GetEmbeddedImage(string imageKey)
                {
                    return this.EmbeddedImages.FirstOrDefault(x => x.Name == imageKey);
                }
            #endregion

            #region UpdateFixedPaperSize
                public void UpdateFixedPaperSize(Measure previousWidth, Measure previousHeight, bool previousLandscape)
                {
                    if (this.DesignTimeSettings != null && this.DesignTimeSettings.FixedPaper)
                    {
                        if (this.PageSettings.Landscape)
                        {
                            this.DesignTimeSettings.DesignSurfaceHeight = this.PageSettings.PaperSize.Width;
                            this.DesignTimeSettings.DesignSurfaceWidth = this.PageSettings.PaperSize.Height;
                        }
                        else
                        {
                            this.DesignTimeSettings.DesignSurfaceHeight = this.PageSettings.PaperSize.Height;
                            this.DesignTimeSettings.DesignSurfaceWidth = this.PageSettings.PaperSize.Width;
                        }

                        double pixelPreviousHeight = previousLandscape ? previousWidth.InPixels : previousHeight.InPixels;
                        double pixelCurrentHeight = this.DesignTimeSettings.DesignSurfaceHeight.InPixels;
                        double pixelCurrentWidth = this.DesignTimeSettings.DesignSurfaceWidth.InPixels;
                        
                        this.TraverseSections(section =>
                        {
                            section.Height = new Measure(pixelCurrentHeight * section.Height.InPixels / pixelPreviousHeight, Unit.Pixels);
                            section.Width = new Measure(pixelCurrentWidth, Unit.Pixels);
                        }, true);

                    }
                }
            #endregion

            #region Initialize
                private void Initialize()
                {
                    this.Version = string.Empty;
                    this._margin = new DataPropertyReadWriteExpression<Report, Margin>(this, MarginProperty, 
                        (Report o, DataEvaluation e) =>
                        {
                            return e.Validate<Report, Margin>
                            (
                                o != null && e.RegisterDependency(o, "PageSettings").PageSettings != null,
                                o,
                                (o_1, e_1) => 
                                { 
                                    return e_1.RegisterDependency(o_1.PageSettings, "Margin").Margin; 
                                }
                            );
                        }, 
                        (Report o, Margin v) =>
                        {
                            o.PageSettings.Margin = v;
                        }
                    );
                }
            #endregion
            #region OnInitialized
                private void OnInitialized()
                {
                    HierarchyChildren = new CastReadOnlyObservableCollection<SectionElement, ModelItem>(Sections);
                }
            #endregion
            
            /// <summary>
            /// Gets or sets the version of the report.
            /// </summary>
            public String Version
            {
                get
                {
                    return this._version;
                } 
                set
                {
                    if (this._version != value)
                    {
                        DataObjectImpl.ValidateStringValue(value, "Version");
                        DataObjectImpl.SetValue(this, VersionProperty, value, null, ref this._version);
                    }
                }
            }
            
            /// <summary>
            /// Gets or sets a value indicating which language settings to use in rendering the report.
            /// </summary>
             public Language Language
            {
                get
                {
                    return this._language;
                } 
                set
                {
                    if (this._language != value)
                    {
                        DataObjectImpl.SetValue(this, LanguageProperty, value, null, ref this._language);
                    }
                }
            }

            /// <summary>
            /// Gets or sets the type of the calendar to be used with date-based values.
            /// </summary>
            public CalendarType Calendar
            {
                get
                {
                    return this._calendar;
                } 
                set
                {
                    if (this._calendar != value)
                    {
                        DataObjectImpl.SetValue(this, CalendarProperty, value, null, ref this._calendar);
                    }
                }
            }
            
            /// <summary>
            /// Gets or sets design-time related settings.
            /// </summary>
            public DesignTimeSettings DesignTimeSettings
            {
                get
                {
                    return this._designTimeSettings;
                } 
                set
                {
                    if (this._designTimeSettings != value)
                    {
                        DataObjectImpl.SetDataObjectValue(this, DesignTimeSettingsProperty, value, null, ref this._designTimeSettings);
                    }
                }
            }
            
            /// <summary>
            /// Gets or sets the settings that determine page formatting for the report.
            /// </summary>
            public PageSettings PageSettings
            {
                get
                {
                    return this._pageSettings;
                } 
                set
                {
                    if (this._pageSettings != value)
                    {
                        DataObjectImpl.SetDataObjectValue(this, PageSettingsProperty, value, null, ref this._pageSettings);
                    }
                }
            }

            /// <summary>
            /// Gets or sets the margin taken from the corresponding PageSettings property.
            /// </summary>
            [ModelPropertyValidator(typeof(MarginWidthValidator))]
            [ModelPropertyValidator(typeof(NotNegativeMarginValidator))]
            [ModelPropertyValidator(typeof(MarginHeightValidator))]
            public Margin Margin
            {
                get
                {
                    return this._margin.Evaluate();
                }
                set
                {
                    this._margin.SetValue(value);
                }
            }

            /// <summary>
            /// Gets the parameters of the report.
            /// </summary>
            public DataCollection<Parameter> Parameters
            {
                get
                {
                    if (this._parameters == null)
                    {
                        this._parameters = new DataCollection<Parameter>(this, ParametersProperty);
                        DataObjectImpl.NotifyCollectionCreated(this, ParametersProperty, this._parameters);
                    }
                    return this._parameters;
                }
            }

            /// <summary>
            /// Gets the data sources of the report.
            /// </summary>
            public DataCollection<DataSource> DataSources
            {
                get
                {
                    if (this._dataSources == null)
                    {
                        this._dataSources = new DataCollection<DataSource>(this, DataSourcesProperty);
                        DataObjectImpl.NotifyCollectionCreated(this, DataSourcesProperty, this._dataSources);
                    }
                    return this._dataSources;
                }
            }

            /// <summary>
            /// Gets the sections of the report.
            /// </summary>
            public DataCollection<SectionElement> Sections
            {
                get
                {
                    if (this._sections == null)
                    {
                        this._sections = new DataCollection<SectionElement>(this, SectionsProperty);
                        DataObjectImpl.NotifyCollectionCreated(this, SectionsProperty, this._sections);
                    }
                    return this._sections;
                }
            }

            /// <summary>
            /// Gets the images embedded in the report.
            /// </summary>
            public DataCollection<EmbeddedImage> EmbeddedImages
            {
                get
                {
                    if (this._embeddedImages == null)
                    {
                        this._embeddedImages = new DataCollection<EmbeddedImage>(this, EmbeddedImagesProperty);
                        DataObjectImpl.NotifyCollectionCreated(this, EmbeddedImagesProperty, this._embeddedImages);
                    }
                    return this._embeddedImages;
                }
            }

            /// <summary>
            /// Gets or sets the page content background color taken from the corresponding PageSettings property.
            /// </summary>
            public Color PageContentBackground
            {
                get { return this.PageSettings.ContentBackground; }
                set { this.PageSettings.ContentBackground = value;}
            }

            public string DataContext
            {
                get 
                {
                    SectionScope section = GetIterator(this);
                    if (section != null)
                        return section.DataContext;

                    return string.Empty;
                }
                set
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!HasIterator(this))
                            this.AddIterator();

                        var section = GetIterator(this);

                        if (section.DataContext != value)
                            section.DataContext = value;
                    }
                    else
                    {
                        if (!HasIterator(this))
                            return;

                        if (HasOnlyOneSectionIterator(this))
                            this.RemoveIterator(GetIterator(this));
                        else
                        {
                            var section = GetIterator(this);
                            section.DataContext = value;
                        }
                    }
                }
            }

            private static bool HasIterator(Report report)
            {
                return report.Sections.OfType<SectionScope>().Any();
            }

            private static SectionScope GetIterator(Report report)
            {
                return report.Sections.OfType<SectionScope>().FirstOrDefault();
            }

            //This is used to determine if the report starts with an iterator and there aren't nested iterators
            private bool HasOnlyOneSectionIterator(Report report)
            {
                SectionScope sectionScope = report.Sections.FirstOrDefault(section => section is SectionScope) as SectionScope;
                if (sectionScope != null && sectionScope.Children.Count == 1 && sectionScope.Children[0].GetType() == typeof(Section))
                    return true;

                return false;
            }

            /// <summary>
            /// Gets the maximal nesting levels for the report.
            /// </summary>
            public int Depth
            {
                get
                {
                    int depth = 0;
                    foreach (SectionElement section in this.Sections)
                    {
                        SectionScope scope = section as SectionScope;
                        if (scope != null)
                        {
                            int current = scope.Depth;
                            if (current > depth)
                                depth = current;
                        }
                    }

                    return depth + 1;
                }
            }

            /// <summary>
            /// Gets the parent containing this instance in the object hierarchy.
            /// </summary>
            public IHierarchy HierarchyParent
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Gets the ordered list of child objects that are contained in this instance in the object hierarchy.
            /// </summary>
            public IReadOnlyObservableCollection<ModelItem> HierarchyChildren { get; private set; }

        #endregion
        #region Data Type
            public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Report", DataTypeKind.Class, typeof(Report), typeof(ReportItem), null, (t) => new Report(), LoadTypeMembers, null);
        #endregion
        #region Members
            public static readonly DataProperty VersionProperty = DataProperty.Create(DataTypeInstance, "Version", typeof(System.String), string.Empty, DataPropertyFlags.None);
            
            public static readonly DataProperty LanguageProperty = DataProperty.Create(DataTypeInstance, "Language", LanguageDataType.Instance, default(Language), DataPropertyFlags.None);
            
            public static readonly DataProperty CalendarProperty = DataProperty.Create(DataTypeInstance, "Calendar", CalendarTypeDataType.Instance, CalendarType.Gregorian, DataPropertyFlags.None);
            
            public static readonly DataProperty DesignTimeSettingsProperty = DataProperty.Create(DataTypeInstance, "DesignTimeSettings", typeof(DesignTimeSettings), null, DataPropertyFlags.None);
            
            public static readonly DataProperty PageSettingsProperty = DataProperty.Create(DataTypeInstance, "PageSettings", typeof(PageSettings), null, DataPropertyFlags.None);
            
            public static readonly DataProperty MarginProperty = DataProperty.Create(DataTypeInstance, "Margin", typeof(Margin), null, DataPropertyFlags.ReadWriteExpression);
            
            public static readonly DataProperty ParametersProperty = DataProperty.Create(DataTypeInstance, "Parameters", typeof(DataCollection<Parameter>), null, DataPropertyFlags.None);
            
            public static readonly DataProperty DataSourcesProperty = DataProperty.Create(DataTypeInstance, "DataSources", typeof(DataCollection<DataSource>), null, DataPropertyFlags.None);
            
            public static readonly DataProperty SectionsProperty = DataProperty.Create(DataTypeInstance, "Sections", typeof(DataCollection<SectionElement>), null, DataPropertyFlags.None);
            
            public static readonly DataProperty EmbeddedImagesProperty = DataProperty.Create(DataTypeInstance, "EmbeddedImages", typeof(DataCollection<EmbeddedImage>), null, DataPropertyFlags.None);
        #endregion
    }
}
