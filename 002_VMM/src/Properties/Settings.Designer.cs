namespace VMM.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowCursors {
            get {
                return ((bool)(this["ShowCursors"]));
            }
            set {
                this["ShowCursors"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LastNMeasurements")]
        public DataDisplayRange MeasurementDisplayRange {
            get {
                return ((DataDisplayRange)(this["MeasurementDisplayRange"]));
            }
            set {
                this["MeasurementDisplayRange"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int LastNMeasurementCount {
            get {
                return ((int)(this["LastNMeasurementCount"]));
            }
            set {
                this["LastNMeasurementCount"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int LastNDays {
            get {
                return ((int)(this["LastNDays"]));
            }
            set {
                this["LastNDays"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Descending")]
        public TableSortOrder TableSortOrder {
            get {
                return ((TableSortOrder)(this["TableSortOrder"]));
            }
            set {
                this["TableSortOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ColorBands")]
        public GraphSeverityCriteriaDisplayMode VibrationGraphSeverityDisplay {
            get {
                return ((GraphSeverityCriteriaDisplayMode)(this["VibrationGraphSeverityDisplay"]));
            }
            set {
                this["VibrationGraphSeverityDisplay"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public YAxisScaleMode VibrationGraphYScaleMode {
            get {
                return ((YAxisScaleMode)(this["VibrationGraphYScaleMode"]));
            }
            set {
                this["VibrationGraphYScaleMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public double VibrationGraphYMax {
            get {
                return ((double)(this["VibrationGraphYMax"]));
            }
            set {
                this["VibrationGraphYMax"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double VibrationGraphYMin {
            get {
                return ((double)(this["VibrationGraphYMin"]));
            }
            set {
                this["VibrationGraphYMin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ColorCells")]
        public TableSeverityCriteriaDisplayMode VibrationTableSeverityDisplay {
            get {
                return ((TableSeverityCriteriaDisplayMode)(this["VibrationTableSeverityDisplay"]));
            }
            set {
                this["VibrationTableSeverityDisplay"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ColorBands")]
        public GraphSeverityCriteriaDisplayMode CrestFactorPlusGraphSeverityDisplay {
            get {
                return ((GraphSeverityCriteriaDisplayMode)(this["CrestFactorPlusGraphSeverityDisplay"]));
            }
            set {
                this["CrestFactorPlusGraphSeverityDisplay"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public YAxisScaleMode CrestFactorPlusGraphYScaleMode {
            get {
                return ((YAxisScaleMode)(this["CrestFactorPlusGraphYScaleMode"]));
            }
            set {
                this["CrestFactorPlusGraphYScaleMode"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public double CrestFactorPlusGraphYMax {
            get {
                return ((double)(this["CrestFactorPlusGraphYMax"]));
            }
            set {
                this["CrestFactorPlusGraphYMax"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CrestFactorPlusGraphYMin {
            get {
                return ((double)(this["CrestFactorPlusGraphYMin"]));
            }
            set {
                this["CrestFactorPlusGraphYMin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ColorCells")]
        public TableSeverityCriteriaDisplayMode CrestFactorPlusTableSeverityDisplay {
            get {
                return ((TableSeverityCriteriaDisplayMode)(this["CrestFactorPlusTableSeverityDisplay"]));
            }
            set {
                this["CrestFactorPlusTableSeverityDisplay"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public YAxisScaleMode TemperatureGraphYScaleMode {
            get {
                return ((YAxisScaleMode)(this["TemperatureGraphYScaleMode"]));
            }
            set {
                this["TemperatureGraphYScaleMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public double TemperatureGraphYMax {
            get {
                return ((double)(this["TemperatureGraphYMax"]));
            }
            set {
                this["TemperatureGraphYMax"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double TemperatureGraphYMin {
            get {
                return ((double)(this["TemperatureGraphYMin"]));
            }
            set {
                this["TemperatureGraphYMin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultDataFolder {
            get {
                return ((string)(this["DefaultDataFolder"]));
            }
            set {
                this["DefaultDataFolder"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultReportFolder {
            get {
                return ((string)(this["DefaultReportFolder"]));
            }
            set {
                this["DefaultReportFolder"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Fahrenheit")]
        public global::VibrationMeter.VMTemperatureUnit TemperatureUnits {
            get {
                return ((global::VibrationMeter.VMTemperatureUnit)(this["TemperatureUnits"]));
            }
            set {
                this["TemperatureUnits"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultReportDefinition {
            get {
                return ((string)(this["DefaultReportDefinition"]));
            }
            set {
                this["DefaultReportDefinition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PDF")]
        public ReportFileFormat DefaultReportFileFormat {
            get {
                return ((ReportFileFormat)(this["DefaultReportFileFormat"]));
            }
            set {
                this["DefaultReportFileFormat"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DefaultShowInViewer {
            get {
                return ((bool)(this["DefaultShowInViewer"]));
            }
            set {
                this["DefaultShowInViewer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultDatabaseFolder {
            get {
                return ((string)(this["DefaultDatabaseFolder"]));
            }
            set {
                this["DefaultDatabaseFolder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PDF")]
        public ReportFileFormat DefaultCheckListFileFormat {
            get {
                return ((ReportFileFormat)(this["DefaultCheckListFileFormat"]));
            }
            set {
                this["DefaultCheckListFileFormat"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool InvertRouteRPM {
            get {
                return ((bool)(this["InvertRouteRPM"]));
            }
            set {
                this["InvertRouteRPM"] = value;
            }
        }

        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
