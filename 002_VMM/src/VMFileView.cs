/*
 * Holds the fields behind a Windows Forms window that shows vibration readings: a fixed set of
 * integer indices, the control references for its tree, popup menu, toolbars, graphs and grid, and
 * a few values for the open data. Only Dispose has a body here. It releases the component
 * container and then the form itself.
 */
using System;
using System.Windows.Forms;
using VibrationMeter;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Infragistics.Win.UltraWinGrid;

namespace VMM
{
    /// <summary>
    /// This is the class representing VMFileView data structure.
    /// </summary>
    public partial class VMFileView : Form
    {
        # region Enumerations
        /// <summary>
        /// These enumerations are used as indices in the treeview control.
        /// </summary>
     
        private const int EZF_DATABASE = 0;
        /// <summary>
        /// Indices 1 to 5 are one unbroken run in the order blue, green, yellow, orange, red. Pins
        /// use the same order at 8 to 12, so a colour's offset from blue carries over between the
        /// runs. For example, orange is blue plus 3 in both (4 = 1 + 3, 11 = 8 + 3).
        /// </summary>
        private const int MACHINE_BLUE = 1;
        private const int MACHINE_GREEN = 2;
        private const int MACHINE_YELLOW = 3;
        private const int MACHINE_ORANGE = 4;
        private const int MACHINE_RED = 5;
        private const int LOCATION = 6;
        private const int MEASUREMENT = 7;
        private const int PIN_BLUE = 8;
        private const int PIN_GREEN = 9;
        private const int PIN_YELLOW = 10;
        private const int PIN_ORANGE = 11;
        private const int PIN_RED = 12;
        /// <summary>
        /// Grey, at 13, lies just past the five-colour pin run and has no machine counterpart, so
        /// offset arithmetic between the runs must not reach it.
        /// </summary>
        private const int PIN_GREY = 13;
        /// <summary>
        /// 14 is the highest value, so a list indexed by these constants needs at least 15 entries
        /// for every value to resolve.
        /// </summary>
        private const int DATE_TIME = 14;
        # endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These fields make up the right-click menu. Its Insert entry holds separate Machine and
        /// Location sub-entries.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsPopupMenu;
        private System.Windows.Forms.ToolStripMenuItem popUpProperties;
        private System.Windows.Forms.ToolStripSeparator popUpSeperatorOne;
        private System.Windows.Forms.ToolStripMenuItem popUpCut;
        private System.Windows.Forms.ToolStripMenuItem popUpCopy;
        private System.Windows.Forms.ToolStripMenuItem popUpPaste;
        private System.Windows.Forms.ToolStripMenuItem popUpDelete;
        private System.Windows.Forms.ToolStripSeparator popUpSeperatorTwo;
        private System.Windows.Forms.ToolStripMenuItem popUpInsert;
        private System.Windows.Forms.ToolStripMenuItem popUpInsertMachine;
        private System.Windows.Forms.ToolStripMenuItem popUpInsertLocation;
        private System.Windows.Forms.ImageList imageListVMTree;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewDatabase;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsTabularData;
        private Infragistics.Win.UltraWinGrid.WordWriter.UltraGridWordWriter ugwwExportWord;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmChild;
        /// <summary>
        /// The four dock areas belong to utmChild and cover the left, right, bottom and top edges
        /// of the form.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ExplorerParentView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ExplorerParentView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ExplorerParentView_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ExplorerParentView_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.TabControl tabTabular;
        private System.Windows.Forms.TabPage tabGraph;
        private System.Windows.Forms.Label labelMachineCategory;
        private System.Windows.Forms.Label labelMachineDescription;
        /// <summary>
        /// The overall-vibration and crest-factor graphs each carry four range annotations for the
        /// good, satisfactory, unsatisfactory and unacceptable bands, plus their own axes. The
        /// temperature graph has axes and a plot but no band annotations.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphOverallVibration;
        private NationalInstruments.UI.XYRangeAnnotation xyRangeVibGood;
        private NationalInstruments.UI.XAxis xAxisMeasurementTime;
        private NationalInstruments.UI.YAxis yAxisOverallVibration;
        private NationalInstruments.UI.XYRangeAnnotation xyRangeVibSatisfactory;
        private NationalInstruments.UI.XYRangeAnnotation xyRangeVibUnsatisfactory;
        private NationalInstruments.UI.XYRangeAnnotation xyRangeVibUnacceptable;
        private NationalInstruments.UI.ScatterPlot scatterPlotOverallVibration;
        private NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphCrestFactorPlus;
        private NationalInstruments.UI.XYRangeAnnotation xyRangeCFPGood;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.XYRangeAnnotation xyRangeCFPSatisfactory;
        private NationalInstruments.UI.XYRangeAnnotation xyRangeCFPUnsatisfactory;
        private NationalInstruments.UI.XYRangeAnnotation xyRangeCFPUnacceptable;
        private NationalInstruments.UI.ScatterPlot scatterPlotCrestFactorPlus;
        private NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraphTemperature;
        private NationalInstruments.UI.ScatterPlot scatterPlotTemperature;
        private NationalInstruments.UI.XAxis xAxis2;
        private NationalInstruments.UI.YAxis yAxis2;
        private System.Windows.Forms.TabPage tabPage2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridTabularData;
        private System.Windows.Forms.GroupBox groupBoxSort;
        /// <summary>
        /// The four radio buttons offer the sort choices by category, machine name, severity and
        /// route.
        /// </summary>
        private System.Windows.Forms.RadioButton radButtonCategory;
        private System.Windows.Forms.RadioButton radButtonMachineName;
        private System.Windows.Forms.RadioButton radButtonSeverity;
        private System.Windows.Forms.RadioButton radButtonByRoute;
        private System.Windows.Forms.Label labelViewDisabled;

        private bool isDirty;
        private VibrationMeter.VMDatabase vmDataBase;
        private ReportDefinition _currentReportDefinition;
        private FileType _sourceFileType;
        private DatabaseInformation _databaseInformation;
        private string _selectedRoute;
        /// <summary>
        /// There is one Range per graph y-axis (vibration, crest factor, temperature). Each can be
        /// set independently of the others.
        /// </summary>
        private NationalInstruments.UI.Range yAxisVib;
        private NationalInstruments.UI.Range yAxisCF;
        private NationalInstruments.UI.Range yAxisTemp;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only when disposing is true, which is the path
            // from an explicit Dispose call. On the finalizer path, managed objects must not be
            // touched. The null check covers a form that never created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs on both paths, so the base Form always releases its own window handle and
            // child controls, whether or not the container existed.
            base.Dispose(disposing);
        }
    }
}
