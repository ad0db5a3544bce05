using System;
using System.Collections.Generic;
using System.ComponentModel;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Infragistics.Win.UltraWinGrid.WordWriter;
using System.Windows.Forms;

namespace VMM {
	public partial class VMFileView : Form {
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMFileView));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Location");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LocName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonMain");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveButton");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAsButton");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseButton");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generate");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteReport");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab2 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonEdit");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupClipboard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupInsert");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddMachine");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddLocation");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupRoutes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewRoute");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditRoute");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyRoute");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteRoute");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChecklistReport");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("RouteSelect");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab3 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonView");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup6 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupSort");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowFilterDialog");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("GroupBy");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool4 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("SortBy");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup7 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupWindow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cascade");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tile Horizontal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tile Vertical");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddMachine");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddLocation");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generate");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cascade");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tile Horizontal");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tile Vertical");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Group");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SortContainer");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("GroupListContainer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GroupUp");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GroupDown");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GroupApply");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerTool1");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SortRadioButtons");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SortByGroup");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("By Route", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("By Severity", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("By Machine Name", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("By Machine Category", "");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool5 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Sort By");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool6 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Group By");
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool7 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("GroupBy");
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool8 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("SortBy");
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool9 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboReport");
            Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerTool2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewReport");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditReport");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyReport");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteReport");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowFilterDialog");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool10 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("RouteSelect");
            Infragistics.Win.ValueList valueList6 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewRoute");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditRoute");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteRoute");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyRoute");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveButton");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAsButton");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseButton");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChecklistReport");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            this.imageListVMTree = new System.Windows.Forms.ImageList(this.components);
            this.cmsPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.popUpProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.popUpSeperatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.popUpCut = new System.Windows.Forms.ToolStripMenuItem();
            this.popUpCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.popUpPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.popUpDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.popUpSeperatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.popUpInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.popUpInsertMachine = new System.Windows.Forms.ToolStripMenuItem();
            this.popUpInsertLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewDatabase = new System.Windows.Forms.TreeView();
            this.labelViewDisabled = new System.Windows.Forms.Label();
            this.tabTabular = new System.Windows.Forms.TabControl();
            this.tabGraph = new System.Windows.Forms.TabPage();
            this.labelMachineCategory = new System.Windows.Forms.Label();
            this.labelMachineDescription = new System.Windows.Forms.Label();
            this.scatterGraphOverallVibration = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xyRangeVibGood = new NationalInstruments.UI.XYRangeAnnotation();
            this.xAxisMeasurementTime = new NationalInstruments.UI.XAxis();
            this.yAxisOverallVibration = new NationalInstruments.UI.YAxis();
            this.xyRangeVibSatisfactory = new NationalInstruments.UI.XYRangeAnnotation();
            this.xyRangeVibUnsatisfactory = new NationalInstruments.UI.XYRangeAnnotation();
            this.xyRangeVibUnacceptable = new NationalInstruments.UI.XYRangeAnnotation();
            this.scatterPlotOverallVibration = new NationalInstruments.UI.ScatterPlot();
            this.scatterGraphCrestFactorPlus = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xyRangeCFPGood = new NationalInstruments.UI.XYRangeAnnotation();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.xyRangeCFPSatisfactory = new NationalInstruments.UI.XYRangeAnnotation();
            this.xyRangeCFPUnsatisfactory = new NationalInstruments.UI.XYRangeAnnotation();
            this.xyRangeCFPUnacceptable = new NationalInstruments.UI.XYRangeAnnotation();
            this.scatterPlotCrestFactorPlus = new NationalInstruments.UI.ScatterPlot();
            this.scatterGraphTemperature = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlotTemperature = new NationalInstruments.UI.ScatterPlot();
            this.xAxis2 = new NationalInstruments.UI.XAxis();
            this.yAxis2 = new NationalInstruments.UI.YAxis();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ugridTabularData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udsTabularData = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ugwwExportWord = new Infragistics.Win.UltraWinGrid.WordWriter.UltraGridWordWriter(this.components);
            this._ExplorerParentView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ExplorerParentView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ExplorerParentView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.groupBoxSort = new System.Windows.Forms.GroupBox();
            this.radButtonCategory = new System.Windows.Forms.RadioButton();
            this.radButtonMachineName = new System.Windows.Forms.RadioButton();
            this.radButtonSeverity = new System.Windows.Forms.RadioButton();
            this.radButtonByRoute = new System.Windows.Forms.RadioButton();
            this.utmChild = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.cmsPopupMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabTabular.SuspendLayout();
            this.tabGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraphOverallVibration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraphCrestFactorPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraphTemperature)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTabularData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsTabularData)).BeginInit();
            this.groupBoxSort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utmChild)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListVMTree
            // 
            this.imageListVMTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListVMTree.ImageStream")));
            this.imageListVMTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListVMTree.Images.SetKeyName(0, "805database.ico");
            this.imageListVMTree.Images.SetKeyName(1, "machine_blue.ico");
            this.imageListVMTree.Images.SetKeyName(2, "machine_green.ico");
            this.imageListVMTree.Images.SetKeyName(3, "machine_yellow.ico");
            this.imageListVMTree.Images.SetKeyName(4, "machine_orange.ico");
            this.imageListVMTree.Images.SetKeyName(5, "machine_red.ico");
            this.imageListVMTree.Images.SetKeyName(6, "location.png");
            this.imageListVMTree.Images.SetKeyName(7, "805measurement.ico");
            this.imageListVMTree.Images.SetKeyName(8, "pin_blue.png");
            this.imageListVMTree.Images.SetKeyName(9, "pin_green.png");
            this.imageListVMTree.Images.SetKeyName(PIN_YELLOW, "pin_yellow.png");
            this.imageListVMTree.Images.SetKeyName(PIN_ORANGE, "pin_orange.png");
            this.imageListVMTree.Images.SetKeyName(PIN_RED, "pin_red.png");
            this.imageListVMTree.Images.SetKeyName(PIN_GREY, "pin_grey.png");
            this.imageListVMTree.Images.SetKeyName(DATE_TIME, "date-time.png");
            this.imageListVMTree.Images.SetKeyName(15, "SetupFile32.png");
            this.imageListVMTree.Images.SetKeyName(16, "dataFile32.png");
            this.imageListVMTree.Images.SetKeyName(17, "Database32.png");
            // 
            // cmsPopupMenu
            // 
            this.cmsPopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popUpProperties,
            this.popUpSeperatorOne,
            this.popUpCut,
            this.popUpCopy,
            this.popUpPaste,
            this.popUpDelete,
            this.popUpSeperatorTwo,
            this.popUpInsert});
            this.cmsPopupMenu.Name = "cmsPopupMenu";
            this.cmsPopupMenu.Size = new System.Drawing.Size(145, 148);
            // 
            // popUpProperties
            // 
            this.popUpProperties.Name = "popUpProperties";
            this.popUpProperties.Size = new System.Drawing.Size(144, 22);
            this.popUpProperties.Text = "Properties";
            this.popUpProperties.Click += new System.EventHandler(this.tsmiProperties_Click);
            // 
            // popUpSeperatorOne
            // 
            this.popUpSeperatorOne.Name = "popUpSeperatorOne";
            this.popUpSeperatorOne.Size = new System.Drawing.Size(141, 6);
            // 
            // popUpCut
            // 
            this.popUpCut.ImageTransparentColor = System.Drawing.Color.Black;
            this.popUpCut.Name = "popUpCut";
            this.popUpCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.popUpCut.Size = new System.Drawing.Size(144, 22);
            this.popUpCut.Text = "Cu&t";
            this.popUpCut.Click += new System.EventHandler(this.tsmiCut_Click);
            // 
            // popUpCopy
            // 
            this.popUpCopy.ImageTransparentColor = System.Drawing.Color.Black;
            this.popUpCopy.Name = "popUpCopy";
            this.popUpCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.popUpCopy.Size = new System.Drawing.Size(144, 22);
            this.popUpCopy.Text = "&Copy";
            this.popUpCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // popUpPaste
            // 
            this.popUpPaste.ImageTransparentColor = System.Drawing.Color.Black;
            this.popUpPaste.Name = "popUpPaste";
            this.popUpPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.popUpPaste.Size = new System.Drawing.Size(144, 22);
            this.popUpPaste.Text = "&Paste";
            this.popUpPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // popUpDelete
            // 
            this.popUpDelete.Name = "popUpDelete";
            this.popUpDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.popUpDelete.Size = new System.Drawing.Size(144, 22);
            this.popUpDelete.Text = "Delete";
            this.popUpDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // popUpSeperatorTwo
            // 
            this.popUpSeperatorTwo.Name = "popUpSeperatorTwo";
            this.popUpSeperatorTwo.Size = new System.Drawing.Size(141, 6);
            // 
            // popUpInsert
            // 
            this.popUpInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popUpInsertMachine,
            this.popUpInsertLocation});
            this.popUpInsert.Name = "popUpInsert";
            this.popUpInsert.Size = new System.Drawing.Size(144, 22);
            this.popUpInsert.Text = "Insert";
            // 
            // popUpInsertMachine
            // 
            this.popUpInsertMachine.Name = "popUpInsertMachine";
            this.popUpInsertMachine.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.popUpInsertMachine.Size = new System.Drawing.Size(165, 22);
            this.popUpInsertMachine.Text = "Machine";
            this.popUpInsertMachine.Click += new System.EventHandler(this.tsmiInsertMachine_Click);
            // 
            // popUpInsertLocation
            // 
            this.popUpInsertLocation.Name = "popUpInsertLocation";
            this.popUpInsertLocation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.popUpInsertLocation.Size = new System.Drawing.Size(165, 22);
            this.popUpInsertLocation.Text = "Location";
            this.popUpInsertLocation.Click += new System.EventHandler(this.tsmiInsertLocation_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(8, 162);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewDatabase);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelViewDisabled);
            this.splitContainer1.Panel2.Controls.Add(this.tabTabular);
            this.splitContainer1.Panel2.ClientSizeChanged += new System.EventHandler(this.splitContainer1_Panel2_ClientSizeChanged);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(1208, 530);
            this.splitContainer1.SplitterDistance = 193;
            this.splitContainer1.TabIndex = 5;
            // 
            // treeViewDatabase
            // 
            this.treeViewDatabase.AllowDrop = true;
            this.treeViewDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewDatabase.HideSelection = false;
            this.treeViewDatabase.ImageIndex = 0;
            this.treeViewDatabase.ImageList = this.imageListVMTree;
            this.treeViewDatabase.Location = new System.Drawing.Point(0, 0);
            this.treeViewDatabase.Name = "treeViewDatabase";
            this.treeViewDatabase.SelectedImageIndex = 0;
            this.treeViewDatabase.Size = new System.Drawing.Size(193, 530);
            this.treeViewDatabase.TabIndex = 1;
            this.treeViewDatabase.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewDatabase_ItemDrag);
            this.treeViewDatabase.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDatabase_AfterSelect);
            this.treeViewDatabase.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewDatabase_DragDrop);
            this.treeViewDatabase.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewDatabase_DragEnter);
            // 
            // labelViewDisabled
            // 
            this.labelViewDisabled.AutoSize = true;
            this.labelViewDisabled.Location = new System.Drawing.Point(284, 85);
            this.labelViewDisabled.Name = "labelViewDisabled";
            this.labelViewDisabled.Size = new System.Drawing.Size(268, 13);
            this.labelViewDisabled.TabIndex = 4;
            this.labelViewDisabled.Text = "Measurement View Not Enabled Under Current License";
            // 
            // tabTabular
            // 
            this.tabTabular.Controls.Add(this.tabGraph);
            this.tabTabular.Controls.Add(this.tabPage2);
            this.tabTabular.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTabular.Location = new System.Drawing.Point(0, 0);
            this.tabTabular.Name = "tabTabular";
            this.tabTabular.SelectedIndex = 0;
            this.tabTabular.Size = new System.Drawing.Size(1011, 530);
            this.tabTabular.TabIndex = 3;
            // 
            // tabGraph
            // 
            this.tabGraph.Controls.Add(this.labelMachineCategory);
            this.tabGraph.Controls.Add(this.labelMachineDescription);
            this.tabGraph.Controls.Add(this.scatterGraphOverallVibration);
            this.tabGraph.Controls.Add(this.scatterGraphCrestFactorPlus);
            this.tabGraph.Controls.Add(this.scatterGraphTemperature);
            this.tabGraph.Location = new System.Drawing.Point(4, 22);
            this.tabGraph.Name = "tabGraph";
            this.tabGraph.Padding = new System.Windows.Forms.Padding(3);
            this.tabGraph.Size = new System.Drawing.Size(1003, 504);
            this.tabGraph.TabIndex = 0;
            this.tabGraph.Text = "Graphical";
            this.tabGraph.UseVisualStyleBackColor = true;
            this.tabGraph.Resize += new System.EventHandler(this.tabGraph_Resize);
            // 
            // labelMachineCategory
            // 
            this.labelMachineCategory.AutoSize = true;
            this.labelMachineCategory.Location = new System.Drawing.Point(290, 12);
            this.labelMachineCategory.Name = "labelMachineCategory";
            this.labelMachineCategory.Size = new System.Drawing.Size(52, 13);
            this.labelMachineCategory.TabIndex = 16;
            this.labelMachineCategory.Text = "Category:";
            this.labelMachineCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMachineDescription
            // 
            this.labelMachineDescription.AutoSize = true;
            this.labelMachineDescription.Location = new System.Drawing.Point(20, 12);
            this.labelMachineDescription.Name = "labelMachineDescription";
            this.labelMachineDescription.Size = new System.Drawing.Size(51, 13);
            this.labelMachineDescription.TabIndex = 15;
            this.labelMachineDescription.Text = "Machine:";
            this.labelMachineDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // scatterGraphOverallVibration
            // 
            this.scatterGraphOverallVibration.Annotations.AddRange(new NationalInstruments.UI.XYAnnotation[] {
            this.xyRangeVibGood,
            this.xyRangeVibSatisfactory,
            this.xyRangeVibUnsatisfactory,
            this.xyRangeVibUnacceptable});
            this.scatterGraphOverallVibration.BackColor = System.Drawing.Color.White;
            this.scatterGraphOverallVibration.Border = NationalInstruments.UI.Border.None;
            this.scatterGraphOverallVibration.Caption = "Overall Vibration";
            this.scatterGraphOverallVibration.CaptionPosition = NationalInstruments.UI.CaptionPosition.LeftTop;
            this.scatterGraphOverallVibration.Location = new System.Drawing.Point(6, 37);
            this.scatterGraphOverallVibration.Name = "scatterGraphOverallVibration";
            this.scatterGraphOverallVibration.PlotAreaColor = System.Drawing.Color.White;
            this.scatterGraphOverallVibration.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlotOverallVibration});
            this.scatterGraphOverallVibration.Size = new System.Drawing.Size(727, 184);
            this.scatterGraphOverallVibration.TabIndex = 12;
            this.scatterGraphOverallVibration.UseColorGenerator = true;
            this.scatterGraphOverallVibration.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxisMeasurementTime});
            this.scatterGraphOverallVibration.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxisOverallVibration});
            // 
            // xyRangeVibGood
            // 
            this.xyRangeVibGood.ArrowVisible = false;
            this.xyRangeVibGood.Caption = "Good";
            this.xyRangeVibGood.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.TopLeft, 0F, 0F);
            this.xyRangeVibGood.CaptionVisible = false;
            this.xyRangeVibGood.InteractionMode = NationalInstruments.UI.AnnotationInteractionMode.None;
            this.xyRangeVibGood.RangeFillColor = System.Drawing.Color.LawnGreen;
            this.xyRangeVibGood.RangeLineColor = System.Drawing.Color.LawnGreen;
            this.xyRangeVibGood.Visible = false;
            this.xyRangeVibGood.XAxis = this.xAxisMeasurementTime;
            this.xyRangeVibGood.XRange = NationalInstruments.UI.Range.All;
            this.xyRangeVibGood.YAxis = this.yAxisOverallVibration;
            this.xyRangeVibGood.YRange = new NationalInstruments.UI.Range(0D, 0.25D);
            // 
            // xAxisMeasurementTime
            // 
            this.xAxisMeasurementTime.Caption = "Time";
            this.xAxisMeasurementTime.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "M/d/yy h:mm");
            // 
            // yAxisOverallVibration
            // 
            this.yAxisOverallVibration.Caption = "in/s (peak)";
            this.yAxisOverallVibration.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // 
            // xyRangeVibSatisfactory
            // 
            this.xyRangeVibSatisfactory.ArrowVisible = false;
            this.xyRangeVibSatisfactory.Caption = "Satisfactory";
            this.xyRangeVibSatisfactory.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.TopLeft, 0F, 111F);
            this.xyRangeVibSatisfactory.CaptionVisible = false;
            this.xyRangeVibSatisfactory.InteractionMode = NationalInstruments.UI.AnnotationInteractionMode.None;
            this.xyRangeVibSatisfactory.RangeFillColor = System.Drawing.Color.Yellow;
            this.xyRangeVibSatisfactory.RangeLineColor = System.Drawing.Color.Yellow;
            this.xyRangeVibSatisfactory.Visible = false;
            this.xyRangeVibSatisfactory.XAxis = this.xAxisMeasurementTime;
            this.xyRangeVibSatisfactory.XRange = NationalInstruments.UI.Range.All;
            this.xyRangeVibSatisfactory.YAxis = this.yAxisOverallVibration;
            this.xyRangeVibSatisfactory.YRange = new NationalInstruments.UI.Range(0.25D, 1D);
            // 
            // xyRangeVibUnsatisfactory
            // 
            this.xyRangeVibUnsatisfactory.ArrowVisible = false;
            this.xyRangeVibUnsatisfactory.Caption = "Unsatisfactory";
            this.xyRangeVibUnsatisfactory.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.TopRight, -150F, 75F);
            this.xyRangeVibUnsatisfactory.CaptionVisible = false;
            this.xyRangeVibUnsatisfactory.InteractionMode = NationalInstruments.UI.AnnotationInteractionMode.None;
            this.xyRangeVibUnsatisfactory.RangeFillColor = System.Drawing.Color.Orange;
            this.xyRangeVibUnsatisfactory.RangeLineColor = System.Drawing.Color.Orange;
            this.xyRangeVibUnsatisfactory.Visible = false;
            this.xyRangeVibUnsatisfactory.XAxis = this.xAxisMeasurementTime;
            this.xyRangeVibUnsatisfactory.XRange = NationalInstruments.UI.Range.All;
            this.xyRangeVibUnsatisfactory.YAxis = this.yAxisOverallVibration;
            this.xyRangeVibUnsatisfactory.YRange = new NationalInstruments.UI.Range(1D, 2D);
            // 
            // xyRangeVibUnacceptable
            // 
            this.xyRangeVibUnacceptable.ArrowVisible = false;
            this.xyRangeVibUnacceptable.Caption = "Unacceptable";
            this.xyRangeVibUnacceptable.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.TopRight, -150F, 75F);
            this.xyRangeVibUnacceptable.CaptionVisible = false;
            this.xyRangeVibUnacceptable.InteractionMode = NationalInstruments.UI.AnnotationInteractionMode.None;
            this.xyRangeVibUnacceptable.RangeFillColor = System.Drawing.Color.Red;
            this.xyRangeVibUnacceptable.RangeLineColor = System.Drawing.Color.Red;
            this.xyRangeVibUnacceptable.Visible = false;
            this.xyRangeVibUnacceptable.XAxis = this.xAxisMeasurementTime;
            this.xyRangeVibUnacceptable.XRange = NationalInstruments.UI.Range.All;
            this.xyRangeVibUnacceptable.YAxis = this.yAxisOverallVibration;
            this.xyRangeVibUnacceptable.YRange = new NationalInstruments.UI.Range(2D, double.PositiveInfinity);
            // 
            // scatterPlotOverallVibration
            // 
            this.scatterPlotOverallVibration.FillMode = NationalInstruments.UI.PlotFillMode.CloseToBase;
            this.scatterPlotOverallVibration.LineToBaseWidth = 3F;
            this.scatterPlotOverallVibration.PointStyle = NationalInstruments.UI.PointStyle.SolidCircle;
            this.scatterPlotOverallVibration.ToolTipsEnabled = true;
            this.scatterPlotOverallVibration.XAxis = this.xAxisMeasurementTime;
            this.scatterPlotOverallVibration.YAxis = this.yAxisOverallVibration;
            // 
            // scatterGraphCrestFactorPlus
            // 
            this.scatterGraphCrestFactorPlus.Annotations.AddRange(new NationalInstruments.UI.XYAnnotation[] {
            this.xyRangeCFPGood,
            this.xyRangeCFPSatisfactory,
            this.xyRangeCFPUnsatisfactory,
            this.xyRangeCFPUnacceptable});
            this.scatterGraphCrestFactorPlus.BackColor = System.Drawing.Color.White;
            this.scatterGraphCrestFactorPlus.Border = NationalInstruments.UI.Border.None;
            this.scatterGraphCrestFactorPlus.Caption = "Crest Factor +";
            this.scatterGraphCrestFactorPlus.CaptionPosition = NationalInstruments.UI.CaptionPosition.LeftTop;
            this.scatterGraphCrestFactorPlus.Location = new System.Drawing.Point(6, 227);
            this.scatterGraphCrestFactorPlus.Name = "scatterGraphCrestFactorPlus";
            this.scatterGraphCrestFactorPlus.PlotAreaColor = System.Drawing.Color.White;
            this.scatterGraphCrestFactorPlus.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlotCrestFactorPlus});
            this.scatterGraphCrestFactorPlus.Size = new System.Drawing.Size(702, 200);
            this.scatterGraphCrestFactorPlus.TabIndex = 13;
            this.scatterGraphCrestFactorPlus.UseColorGenerator = true;
            this.scatterGraphCrestFactorPlus.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.scatterGraphCrestFactorPlus.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            // 
            // xyRangeCFPGood
            // 
            this.xyRangeCFPGood.ArrowVisible = false;
            this.xyRangeCFPGood.Caption = "Good";
            this.xyRangeCFPGood.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.TopLeft, 0F, 0F);
            this.xyRangeCFPGood.CaptionVisible = false;
            this.xyRangeCFPGood.InteractionMode = NationalInstruments.UI.AnnotationInteractionMode.None;
            this.xyRangeCFPGood.RangeFillColor = System.Drawing.Color.LawnGreen;
            this.xyRangeCFPGood.RangeLineColor = System.Drawing.Color.LawnGreen;
            this.xyRangeCFPGood.Visible = false;
            this.xyRangeCFPGood.XAxis = this.xAxis1;
            this.xyRangeCFPGood.XRange = NationalInstruments.UI.Range.All;
            this.xyRangeCFPGood.YAxis = this.yAxis1;
            this.xyRangeCFPGood.YRange = new NationalInstruments.UI.Range(0D, 0.25D);
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "Time";
            this.xAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "M/d/yy h:mm");
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "CF+";
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // 
            // xyRangeCFPSatisfactory
            // 
            this.xyRangeCFPSatisfactory.ArrowVisible = false;
            this.xyRangeCFPSatisfactory.Caption = "Satisfactory";
            this.xyRangeCFPSatisfactory.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.TopLeft, 0F, 111F);
            this.xyRangeCFPSatisfactory.CaptionVisible = false;
            this.xyRangeCFPSatisfactory.InteractionMode = NationalInstruments.UI.AnnotationInteractionMode.None;
            this.xyRangeCFPSatisfactory.RangeFillColor = System.Drawing.Color.Yellow;
            this.xyRangeCFPSatisfactory.RangeLineColor = System.Drawing.Color.Yellow;
            this.xyRangeCFPSatisfactory.Visible = false;
            this.xyRangeCFPSatisfactory.XAxis = this.xAxis1;
            this.xyRangeCFPSatisfactory.XRange = NationalInstruments.UI.Range.All;
            this.xyRangeCFPSatisfactory.YAxis = this.yAxis1;
            this.xyRangeCFPSatisfactory.YRange = new NationalInstruments.UI.Range(0.25D, 1D);
            // 
            // xyRangeCFPUnsatisfactory
            // 
            this.xyRangeCFPUnsatisfactory.ArrowVisible = false;
            this.xyRangeCFPUnsatisfactory.Caption = "Unsatisfactory";
            this.xyRangeCFPUnsatisfactory.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.TopRight, -150F, 75F);
            this.xyRangeCFPUnsatisfactory.CaptionVisible = false;
            this.xyRangeCFPUnsatisfactory.InteractionMode = NationalInstruments.UI.AnnotationInteractionMode.None;
            this.xyRangeCFPUnsatisfactory.RangeFillColor = System.Drawing.Color.Orange;
            this.xyRangeCFPUnsatisfactory.RangeLineColor = System.Drawing.Color.Orange;
            this.xyRangeCFPUnsatisfactory.Visible = false;
            this.xyRangeCFPUnsatisfactory.XAxis = this.xAxis1;
            this.xyRangeCFPUnsatisfactory.XRange = NationalInstruments.UI.Range.All;
            this.xyRangeCFPUnsatisfactory.YAxis = this.yAxis1;
            this.xyRangeCFPUnsatisfactory.YRange = new NationalInstruments.UI.Range(1D, 2D);
            // 
            // xyRangeCFPUnacceptable
            // 
            this.xyRangeCFPUnacceptable.ArrowVisible = false;
            this.xyRangeCFPUnacceptable.Caption = "Unacceptable";
            this.xyRangeCFPUnacceptable.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.TopRight, -150F, 75F);
            this.xyRangeCFPUnacceptable.CaptionVisible = false;
            this.xyRangeCFPUnacceptable.InteractionMode = NationalInstruments.UI.AnnotationInteractionMode.None;
            this.xyRangeCFPUnacceptable.RangeFillColor = System.Drawing.Color.Red;
            this.xyRangeCFPUnacceptable.RangeLineColor = System.Drawing.Color.Red;
            this.xyRangeCFPUnacceptable.Visible = false;
            this.xyRangeCFPUnacceptable.XAxis = this.xAxis1;
            this.xyRangeCFPUnacceptable.XRange = NationalInstruments.UI.Range.All;
            this.xyRangeCFPUnacceptable.YAxis = this.yAxis1;
            this.xyRangeCFPUnacceptable.YRange = new NationalInstruments.UI.Range(2D, double.PositiveInfinity);
            // 
            // scatterPlotCrestFactorPlus
            // 
            this.scatterPlotCrestFactorPlus.FillMode = NationalInstruments.UI.PlotFillMode.CloseToBase;
            this.scatterPlotCrestFactorPlus.LineToBaseWidth = 3F;
            this.scatterPlotCrestFactorPlus.PointStyle = NationalInstruments.UI.PointStyle.SolidCircle;
            this.scatterPlotCrestFactorPlus.ToolTipsEnabled = true;
            this.scatterPlotCrestFactorPlus.XAxis = this.xAxis1;
            this.scatterPlotCrestFactorPlus.YAxis = this.yAxis1;
            // 
            // scatterGraphTemperature
            // 
            this.scatterGraphTemperature.BackColor = System.Drawing.Color.White;
            this.scatterGraphTemperature.Border = NationalInstruments.UI.Border.None;
            this.scatterGraphTemperature.Caption = "Temperature";
            this.scatterGraphTemperature.CaptionPosition = NationalInstruments.UI.CaptionPosition.LeftTop;
            this.scatterGraphTemperature.Location = new System.Drawing.Point(6, 431);
            this.scatterGraphTemperature.Name = "scatterGraphTemperature";
            this.scatterGraphTemperature.PlotAreaColor = System.Drawing.Color.White;
            this.scatterGraphTemperature.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlotTemperature});
            this.scatterGraphTemperature.Size = new System.Drawing.Size(702, 223);
            this.scatterGraphTemperature.TabIndex = 14;
            this.scatterGraphTemperature.UseColorGenerator = true;
            this.scatterGraphTemperature.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis2});
            this.scatterGraphTemperature.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis2});
            // 
            // scatterPlotTemperature
            // 
            this.scatterPlotTemperature.FillMode = NationalInstruments.UI.PlotFillMode.CloseToBase;
            this.scatterPlotTemperature.LineToBaseWidth = 3F;
            this.scatterPlotTemperature.PointStyle = NationalInstruments.UI.PointStyle.SolidCircle;
            this.scatterPlotTemperature.ToolTipsEnabled = true;
            this.scatterPlotTemperature.XAxis = this.xAxis2;
            this.scatterPlotTemperature.YAxis = this.yAxis2;
            // 
            // xAxis2
            // 
            this.xAxis2.Caption = "Time";
            this.xAxis2.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "M/d/yy h:mm");
            // 
            // yAxis2
            // 
            this.yAxis2.Caption = "F";
            this.yAxis2.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ugridTabularData);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1003, 477);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Tabular";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ugridTabularData
            // 
            appearance.BackColor = System.Drawing.SystemColors.Window;
            appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugridTabularData.DisplayLayout.Appearance = appearance;
            this.ugridTabularData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridTabularData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridTabularData.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridTabularData.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.ugridTabularData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridTabularData.DisplayLayout.GroupByBox.Hidden = true;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridTabularData.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.ugridTabularData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugridTabularData.DisplayLayout.MaxRowScrollRegions = 1;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugridTabularData.DisplayLayout.Override.ActiveCellAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugridTabularData.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.ugridTabularData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ugridTabularData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTabularData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTabularData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugridTabularData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.ugridTabularData.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.AlphaLevel = ((short)(128));
            appearance7.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.ForegroundAlpha = Infragistics.Win.Alpha.Opaque;
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            this.ugridTabularData.DisplayLayout.Override.CellAppearance = appearance7;
            this.ugridTabularData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugridTabularData.DisplayLayout.Override.CellPadding = 0;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridTabularData.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            appearance9.TextHAlignAsString = "Left";
            this.ugridTabularData.DisplayLayout.Override.HeaderAppearance = appearance9;
            this.ugridTabularData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugridTabularData.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.ugridTabularData.DisplayLayout.Override.RowAppearance = appearance10;
            this.ugridTabularData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTabularData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugridTabularData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugridTabularData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugridTabularData.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.ugridTabularData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugridTabularData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugridTabularData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugridTabularData.Location = new System.Drawing.Point(3, 3);
            this.ugridTabularData.Name = "ugridTabularData";
            this.ugridTabularData.Size = new System.Drawing.Size(997, 471);
            this.ugridTabularData.TabIndex = 0;
            this.ugridTabularData.Text = "ultraGrid1";
            // 
            // udsTabularData
            // 
            ultraDataBand1.Columns.AddRange(new object[] {
            ultraDataColumn1});
            this.udsTabularData.Band.ChildBands.AddRange(new object[] {
            ultraDataBand1});
            this.udsTabularData.Band.Columns.AddRange(new object[] {
            ultraDataColumn2});
            this.udsTabularData.Band.Key = "Machine";
            // 
            // _ExplorerParentView_Toolbars_Dock_Area_Top
            // 
            this._ExplorerParentView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerParentView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ExplorerParentView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ExplorerParentView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerParentView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ExplorerParentView_Toolbars_Dock_Area_Top.Name = "_ExplorerParentView_Toolbars_Dock_Area_Top";
            this._ExplorerParentView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1224, 162);
            this._ExplorerParentView_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmChild;
            // 
            // _ExplorerParentView_Toolbars_Dock_Area_Bottom
            // 
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.Name = "_ExplorerParentView_Toolbars_Dock_Area_Bottom";
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1224, 8);
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmChild;
            // 
            // _ExplorerParentView_Toolbars_Dock_Area_Left
            // 
            this._ExplorerParentView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerParentView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ExplorerParentView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ExplorerParentView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerParentView_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ExplorerParentView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 162);
            this._ExplorerParentView_Toolbars_Dock_Area_Left.Name = "_ExplorerParentView_Toolbars_Dock_Area_Left";
            this._ExplorerParentView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 530);
            this._ExplorerParentView_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmChild;
            // 
            // _ExplorerParentView_Toolbars_Dock_Area_Right
            // 
            this._ExplorerParentView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerParentView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ExplorerParentView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ExplorerParentView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerParentView_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ExplorerParentView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1216, 162);
            this._ExplorerParentView_Toolbars_Dock_Area_Right.Name = "_ExplorerParentView_Toolbars_Dock_Area_Right";
            this._ExplorerParentView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 530);
            this._ExplorerParentView_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmChild;
            // 
            // groupBoxSort
            // 
            this.groupBoxSort.Controls.Add(this.radButtonCategory);
            this.groupBoxSort.Controls.Add(this.radButtonMachineName);
            this.groupBoxSort.Controls.Add(this.radButtonSeverity);
            this.groupBoxSort.Controls.Add(this.radButtonByRoute);
            this.groupBoxSort.Location = new System.Drawing.Point(1373, 63);
            this.groupBoxSort.Name = "groupBoxSort";
            this.groupBoxSort.Size = new System.Drawing.Size(173, 73);
            this.groupBoxSort.TabIndex = 19;
            this.groupBoxSort.TabStop = false;
            // 
            // radButtonCategory
            // 
            this.radButtonCategory.AutoSize = true;
            this.radButtonCategory.Location = new System.Drawing.Point(6, 88);
            this.radButtonCategory.Name = "radButtonCategory";
            this.radButtonCategory.Size = new System.Drawing.Size(111, 17);
            this.radButtonCategory.TabIndex = 3;
            this.radButtonCategory.TabStop = true;
            this.radButtonCategory.Text = "Machine Category";
            this.radButtonCategory.UseVisualStyleBackColor = true;
            // 
            // radButtonMachineName
            // 
            this.radButtonMachineName.AutoSize = true;
            this.radButtonMachineName.Location = new System.Drawing.Point(6, 65);
            this.radButtonMachineName.Name = "radButtonMachineName";
            this.radButtonMachineName.Size = new System.Drawing.Size(97, 17);
            this.radButtonMachineName.TabIndex = 2;
            this.radButtonMachineName.TabStop = true;
            this.radButtonMachineName.Text = "Machine Name";
            this.radButtonMachineName.UseVisualStyleBackColor = true;
            // 
            // radButtonSeverity
            // 
            this.radButtonSeverity.AutoSize = true;
            this.radButtonSeverity.Location = new System.Drawing.Point(6, 42);
            this.radButtonSeverity.Name = "radButtonSeverity";
            this.radButtonSeverity.Size = new System.Drawing.Size(63, 17);
            this.radButtonSeverity.TabIndex = 1;
            this.radButtonSeverity.TabStop = true;
            this.radButtonSeverity.Text = "Severity";
            this.radButtonSeverity.UseVisualStyleBackColor = true;
            // 
            // radButtonByRoute
            // 
            this.radButtonByRoute.AutoSize = true;
            this.radButtonByRoute.Location = new System.Drawing.Point(6, 19);
            this.radButtonByRoute.Name = "radButtonByRoute";
            this.radButtonByRoute.Size = new System.Drawing.Size(106, 17);
            this.radButtonByRoute.TabIndex = 0;
            this.radButtonByRoute.TabStop = true;
            this.radButtonByRoute.Text = "Route Sequence";
            this.radButtonByRoute.UseVisualStyleBackColor = true;
            // 
            // utmChild
            // 
            this.utmChild.DesignerFlags = 1;
            this.utmChild.DockWithinContainer = this;
            this.utmChild.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.utmChild.Office2007UICompatibility = false;
            this.utmChild.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.None;
            ribbonTab1.Caption = "Main";
            ribbonGroup1.Caption = "File";
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            ribbonGroup2.Caption = "Report";
            ribbonGroup2.LayoutAlignment = Infragistics.Win.UltraWinToolbars.RibbonGroupLayoutAlignment.Left;
            ribbonGroup2.LayoutDirection = Infragistics.Win.UltraWinToolbars.RibbonGroupToolLayoutDirection.LeftToRight;
            buttonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            comboBoxTool1.InstanceProps.Width = 244;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            comboBoxTool1,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            ribbonTab2.Caption = "Edit";
            ribbonGroup3.Caption = "Clipboard";
            buttonTool9.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11});
            ribbonGroup4.Caption = "Insert";
            buttonTool12.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool13.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool12,
            buttonTool13});
            ribbonGroup5.Caption = "Routes";
            ribbonGroup5.LayoutDirection = Infragistics.Win.UltraWinToolbars.RibbonGroupToolLayoutDirection.LeftToRight;
            comboBoxTool2.InstanceProps.Width = 370;
            ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            comboBoxTool2});
            ribbonTab2.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup3,
            ribbonGroup4,
            ribbonGroup5});
            ribbonTab3.Caption = "View";
            ribbonGroup6.Caption = "Filter, Group, Sort";
            ribbonGroup6.LayoutAlignment = Infragistics.Win.UltraWinToolbars.RibbonGroupLayoutAlignment.Right;
            ribbonGroup6.LayoutDirection = Infragistics.Win.UltraWinToolbars.RibbonGroupToolLayoutDirection.LeftToRight;
            buttonTool19.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            comboBoxTool3.InstanceProps.Width = 175;
            comboBoxTool4.InstanceProps.Width = 174;
            ribbonGroup6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19,
            comboBoxTool3,
            comboBoxTool4});
            ribbonGroup7.Caption = "Window";
            buttonTool20.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            buttonTool21.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            buttonTool22.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            ribbonGroup7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool20,
            buttonTool21,
            buttonTool22});
            ribbonTab3.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup6,
            ribbonGroup7});
            this.utmChild.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1,
            ribbonTab2,
            ribbonTab3});
            this.utmChild.Ribbon.Visible = true;
            this.utmChild.ShowFullMenusDelay = 500;
            this.utmChild.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            appearance12.Image = global::VMM.Properties.Resources.paste32;
            buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            appearance13.Image = global::VMM.Properties.Resources.paste16;
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool23.SharedPropsInternal.Caption = "Paste";
            appearance14.Image = global::VMM.Properties.Resources.copy16;
            buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool24.SharedPropsInternal.Caption = "Copy";
            appearance15.Image = global::VMM.Properties.Resources.cut16;
            buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool25.SharedPropsInternal.Caption = "Cut";
            appearance16.Image = ((object)(resources.GetObject("appearance17.Image")));
            buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            buttonTool26.SharedPropsInternal.Caption = "Machine";
            appearance17.Image = global::VMM.Properties.Resources.pin_grey32;
            buttonTool27.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            buttonTool27.SharedPropsInternal.Caption = "Location";
            appearance18.Image = global::VMM.Properties.Resources.report;
            buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            buttonTool28.SharedPropsInternal.Caption = "Generate";
            buttonTool28.SharedPropsInternal.Enabled = false;
            appearance19.Image = global::VMM.Properties.Resources.windows16;
            buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool29.SharedPropsInternal.Caption = "Cascade";
            appearance20.Image = global::VMM.Properties.Resources.window_split_ver16;
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool30.SharedPropsInternal.Caption = "Tile Horizontal";
            appearance21.Image = global::VMM.Properties.Resources.window_split_hor16;
            buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool31.SharedPropsInternal.Caption = "Tile Vertical";
            buttonTool32.SharedPropsInternal.Caption = "Group";
            appearance22.Image = global::VMM.Properties.Resources.sort_descending32;
            buttonTool33.SharedPropsInternal.AppearancesLarge.Appearance = appearance22;
            buttonTool33.SharedPropsInternal.Caption = "Sort";
            controlContainerTool1.SharedPropsInternal.Width = 123;
            controlContainerTool2.SharedPropsInternal.Width = 131;
            appearance23.Image = global::VMM.Properties.Resources.nav_up_blue16;
            buttonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            appearance24.Image = global::VMM.Properties.Resources.nav_down_blue16;
            buttonTool35.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            appearance25.Image = global::VMM.Properties.Resources.GroupBy16;
            buttonTool36.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool36.SharedPropsInternal.Caption = "Apply";
            controlContainerTool3.SharedPropsInternal.Caption = "ControlContainerTool1";
            controlContainerTool5.ControlName = "groupBoxSort";
            controlContainerTool5.SharedPropsInternal.Width = 173;
            stateButtonTool1.SharedPropsInternal.Caption = "By Route";
            stateButtonTool2.SharedPropsInternal.Caption = "By Severity";
            stateButtonTool3.SharedPropsInternal.Caption = "By Machine Name";
            stateButtonTool4.SharedPropsInternal.Caption = "By Machine Category";
            comboBoxTool5.SharedPropsInternal.Caption = "Sort By:";
            comboBoxTool5.ValueList = valueList1;
            comboBoxTool6.SharedPropsInternal.Caption = "Group By:";
            comboBoxTool6.ValueList = valueList2;
            comboBoxTool7.SharedPropsInternal.Caption = "Group:";
            comboBoxTool7.ValueList = valueList3;
            comboBoxTool8.SharedPropsInternal.Caption = "Sort:";
            comboBoxTool8.ValueList = valueList4;
            comboBoxTool9.SharedPropsInternal.Caption = "Report:";
            comboBoxTool9.ValueList = valueList5;
            controlContainerTool6.SharedPropsInternal.Caption = "ControlContainerTool2";
            appearance26.Image = global::VMM.Properties.Resources.document_new;
            buttonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            buttonTool37.SharedPropsInternal.Caption = "New";
            appearance27.Image = global::VMM.Properties.Resources.document_edit;
            buttonTool38.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            buttonTool38.SharedPropsInternal.Caption = "Edit";
            buttonTool38.SharedPropsInternal.Enabled = false;
            appearance28.Image = global::VMM.Properties.Resources.documents;
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            buttonTool39.SharedPropsInternal.Caption = "Copy";
            buttonTool39.SharedPropsInternal.Enabled = false;
            appearance29.Image = global::VMM.Properties.Resources.document_delete;
            buttonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool40.SharedPropsInternal.Caption = "Delete";
            buttonTool40.SharedPropsInternal.Enabled = false;
            appearance30.Image = global::VMM.Properties.Resources.funnel32;
            buttonTool41.SharedPropsInternal.AppearancesLarge.Appearance = appearance30;
            buttonTool41.SharedPropsInternal.Caption = "Filter";
            comboBoxTool10.SharedPropsInternal.Caption = "Routes:";
            comboBoxTool10.ValueList = valueList6;
            appearance31.Image = global::VMM.Properties.Resources.document_new;
            buttonTool42.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            buttonTool42.SharedPropsInternal.Caption = "New";
            appearance32.Image = global::VMM.Properties.Resources.document_edit;
            buttonTool43.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            buttonTool43.SharedPropsInternal.Caption = "Edit";
            appearance33.Image = global::VMM.Properties.Resources.document_delete;
            buttonTool44.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
            buttonTool44.SharedPropsInternal.Caption = "Delete";
            appearance34.Image = global::VMM.Properties.Resources.documents;
            buttonTool45.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonTool45.SharedPropsInternal.Caption = "Copy";
            appearance35.Image = global::VMM.Properties.Resources.disk_blue16;
            buttonTool46.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
            buttonTool46.SharedPropsInternal.Caption = "Save";
            appearance36.Image = global::VMM.Properties.Resources.save_as16;
            buttonTool47.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            buttonTool47.SharedPropsInternal.Caption = "Save As";
            appearance37.Image = global::VMM.Properties.Resources.folder_closed16;
            buttonTool48.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
            buttonTool48.SharedPropsInternal.Caption = "Close";
            appearance38.Image = global::VMM.Properties.Resources.documents_preferences;
            buttonTool49.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            buttonTool49.SharedPropsInternal.Caption = "Checklist";
            buttonTool50.SharedPropsInternal.Caption = "ButtonTool1";
            this.utmChild.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            controlContainerTool1,
            controlContainerTool2,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            controlContainerTool3,
            controlContainerTool4,
            controlContainerTool5,
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            comboBoxTool5,
            comboBoxTool6,
            comboBoxTool7,
            comboBoxTool8,
            comboBoxTool9,
            controlContainerTool6,
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            comboBoxTool10,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            buttonTool46,
            buttonTool47,
            buttonTool48,
            buttonTool49,
            buttonTool50});
            this.utmChild.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utmChild_ToolClick);
            // 
            // VMFileView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1224, 700);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._ExplorerParentView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ExplorerParentView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ExplorerParentView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ExplorerParentView_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VMFileView";
            this.ShowInTaskbar = false;
            this.Text = "805 Database File";
            this.Activated += new System.EventHandler(this.VMFileView_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VMFileView_FormClosing);
            this.cmsPopupMenu.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabTabular.ResumeLayout(false);
            this.tabGraph.ResumeLayout(false);
            this.tabGraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraphOverallVibration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraphCrestFactorPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraphTemperature)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugridTabularData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsTabularData)).EndInit();
            this.groupBoxSort.ResumeLayout(false);
            this.groupBoxSort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utmChild)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
