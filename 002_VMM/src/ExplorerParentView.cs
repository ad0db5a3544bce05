/*
 * Hosts the MDI main window and keeps its ribbon in step with connected meters and the licence.
 * WndProc hands Windows device-change messages to VMDevice. The VMDevice connection event,
 * subscribed in the constructor, opens or closes the meter's MAIN_DB.TXT, rebuilds the Device
 * combo and refreshes the device tools through UpdateDeviceControlState. Tool clicks are routed by
 * tool key in one switch, and device actions read the selected drive from the Device combo. On
 * load the licence is validated, and then SetLicenseLevel shows or enables the licence-dependent
 * tools.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using VibrationMeter;
using System.Collections.Generic;
using VMM.Properties;

namespace VMM
{
	public class ExplorerParentView : Form
	{
		/// <summary>
		/// Windows WM_DEVICECHANGE message number (0x219), sent when devices or drives are added or
		/// removed.
		/// </summary>
		private const int WM_DEVICECHANGE = 537;
		private IContainer components;
		private UltraToolbarsManager utmParent;
		private UltraToolbarsDockArea _ExplorerParentView_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _ExplorerParentView_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _ExplorerParentView_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _ExplorerParentView_Toolbars_Dock_Area_Top;

		protected override void Dispose(bool disposing)
		{
			// The container owns utmParent and the other designer components, so disposing it
			// releases them together.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonMain");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupFile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("DataFile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Database");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupDevice");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Connected");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Device");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenDevice");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Upload");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EjectDevice");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupOptions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Preferences");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("License");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("DataFile");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Setup");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("DataFileMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewFile");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenFile");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddMachine");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddLocation");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Preferences");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Connected");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Device");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenDevice");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EjectDevice");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("License");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveButton");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAsButton");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CloseButton");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Database");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DatabaseManager");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewDatabase");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenDatabase");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DatabaseManager");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Setup");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewSetup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenSetup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewSetup");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenSetup");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("DataFileMenu");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenFile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Upload");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UploadSetup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UploadRoute");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UploadSetup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UploadRoute");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerParentView));
            this._ExplorerParentView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utmParent = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ExplorerParentView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ExplorerParentView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.utmParent)).BeginInit();
            this.SuspendLayout();
            // 
            // _ExplorerParentView_Toolbars_Dock_Area_Left
            // 
            this._ExplorerParentView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerParentView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ExplorerParentView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ExplorerParentView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerParentView_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ExplorerParentView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 189);
            this._ExplorerParentView_Toolbars_Dock_Area_Left.Name = "_ExplorerParentView_Toolbars_Dock_Area_Left";
            this._ExplorerParentView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 357);
            this._ExplorerParentView_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmParent;
            // 
            // utmParent
            // 
            this.utmParent.DesignerFlags = 1;
            this.utmParent.DockWithinContainer = this;
            this.utmParent.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.utmParent.Office2007UICompatibility = false;
            this.utmParent.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.Default;
            ribbonTab1.Caption = "Main";
            ribbonGroup1.Caption = "File";
            popupMenuTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            popupMenuTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2});
            ribbonGroup2.Caption = "Device";
            ribbonGroup2.LayoutAlignment = Infragistics.Win.UltraWinToolbars.RibbonGroupLayoutAlignment.Center;
            ribbonGroup2.LayoutDirection = Infragistics.Win.UltraWinToolbars.RibbonGroupToolLayoutDirection.Horizontal;
            labelTool1.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            comboBoxTool1,
            buttonTool1,
            popupMenuTool3,
            buttonTool2});
            ribbonGroup3.Caption = "Tools";
            ribbonGroup3.MergeOrder = 1;
            buttonTool3.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.ImageOnly;
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3});
            this.utmParent.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.utmParent.Ribbon.TabItemToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6});
            this.utmParent.Ribbon.Visible = true;
            this.utmParent.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            appearance1.Image = global::VMM.Properties.Resources.FileOpen;
            popupMenuTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            popupMenuTool4.SharedPropsInternal.Caption = "File";
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool5,
            popupMenuTool6});
            appearance2.Image = global::VMM.Properties.Resources.document_plain_new16;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool7.SharedPropsInternal.Caption = "New";
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance3.Image = global::VMM.Properties.Resources.OpenDataFile16;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool8.SharedPropsInternal.Caption = "Open";
            buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool9.SharedPropsInternal.Caption = "Paste";
            buttonTool10.SharedPropsInternal.Caption = "Copy";
            buttonTool11.SharedPropsInternal.Caption = "Cut";
            buttonTool12.SharedPropsInternal.Caption = "Machine";
            buttonTool13.SharedPropsInternal.Caption = "Location";
            buttonTool14.SharedPropsInternal.Caption = "Generate";
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            appearance5.Image = global::VMM.Properties.Resources.preferences16;
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool15.SharedPropsInternal.Caption = "Options";
            appearance6.Image = global::VMM.Properties.Resources._805transparent;
            labelTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            labelTool2.SharedPropsInternal.Caption = "None";
            labelTool2.SharedPropsInternal.Enabled = false;
            comboBoxTool2.SharedPropsInternal.Caption = "Device";
            comboBoxTool2.SharedPropsInternal.Enabled = false;
            comboBoxTool2.ValueList = valueList1;
            appearance7.Image = global::VMM.Properties.Resources.help16;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool16.SharedPropsInternal.Caption = "Help";
            appearance8.Image = global::VMM.Properties.Resources.folder16;
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool17.SharedPropsInternal.Caption = "Open";
            buttonTool17.SharedPropsInternal.Enabled = false;
            appearance9.Image = global::VMM.Properties.Resources.Eject16;
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool18.SharedPropsInternal.Caption = "Eject";
            buttonTool18.SharedPropsInternal.Enabled = false;
            appearance10.Image = global::VMM.Properties.Resources.key16;
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool19.SharedPropsInternal.Caption = "License";
            appearance11.Image = global::VMM.Properties.Resources.about16;
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool20.SharedPropsInternal.Caption = "About";
            appearance12.Image = global::VMM.Properties.Resources.disk_blue16;
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool21.SharedPropsInternal.Caption = "Save";
            appearance13.Image = global::VMM.Properties.Resources.save_as16;
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool22.SharedPropsInternal.Caption = "Save As";
            appearance14.Image = global::VMM.Properties.Resources.folder_closed16;
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool23.SharedPropsInternal.Caption = "Close";
            appearance15.Image = global::VMM.Properties.Resources.Database32;
            popupMenuTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            popupMenuTool7.SharedPropsInternal.Caption = "Database";
            popupMenuTool7.SharedPropsInternal.Visible = false;
            popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool24,
            buttonTool25,
            buttonTool26});
            appearance16.Image = global::VMM.Properties.Resources.NewDatabase32;
            buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool27.SharedPropsInternal.Caption = "New";
            appearance17.Image = global::VMM.Properties.Resources.OpenDatabase32;
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool28.SharedPropsInternal.Caption = "Open";
            buttonTool29.SharedPropsInternal.Caption = "Manager";
            appearance18.Image = global::VMM.Properties.Resources.SetupFile16;
            popupMenuTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            popupMenuTool8.SharedPropsInternal.Caption = "Setup";
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool30,
            buttonTool31});
            appearance19.Image = global::VMM.Properties.Resources.NewSetupFile16;
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool32.SharedPropsInternal.Caption = "New";
            appearance20.Image = global::VMM.Properties.Resources.OpenSetupFile16;
            buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool33.SharedPropsInternal.Caption = "Open";
            appearance21.Image = global::VMM.Properties.Resources.dataFile16;
            popupMenuTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            popupMenuTool9.SharedPropsInternal.Caption = "Data File";
            popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool34});
            popupMenuTool10.SharedPropsInternal.Caption = "Upload";
            popupMenuTool10.SharedPropsInternal.Enabled = false;
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool35,
            buttonTool36});
            buttonTool37.SharedPropsInternal.Caption = "Setup";
            buttonTool38.SharedPropsInternal.Caption = "Route";
            this.utmParent.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool4,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            labelTool2,
            comboBoxTool2,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            popupMenuTool7,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            popupMenuTool8,
            buttonTool32,
            buttonTool33,
            popupMenuTool9,
            popupMenuTool10,
            buttonTool37,
            buttonTool38});
            this.utmParent.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _ExplorerParentView_Toolbars_Dock_Area_Right
            // 
            this._ExplorerParentView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerParentView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ExplorerParentView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ExplorerParentView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerParentView_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ExplorerParentView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1077, 189);
            this._ExplorerParentView_Toolbars_Dock_Area_Right.Name = "_ExplorerParentView_Toolbars_Dock_Area_Right";
            this._ExplorerParentView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 357);
            this._ExplorerParentView_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmParent;
            // 
            // _ExplorerParentView_Toolbars_Dock_Area_Top
            // 
            this._ExplorerParentView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerParentView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ExplorerParentView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ExplorerParentView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerParentView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ExplorerParentView_Toolbars_Dock_Area_Top.Name = "_ExplorerParentView_Toolbars_Dock_Area_Top";
            this._ExplorerParentView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1085, 189);
            this._ExplorerParentView_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmParent;
            // 
            // _ExplorerParentView_Toolbars_Dock_Area_Bottom
            // 
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 546);
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.Name = "_ExplorerParentView_Toolbars_Dock_Area_Bottom";
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1085, 8);
            this._ExplorerParentView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmParent;
            // 
            // ExplorerParentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1085, 554);
            this.Controls.Add(this._ExplorerParentView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ExplorerParentView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ExplorerParentView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ExplorerParentView_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "ExplorerParentView";
            this.Text = "Northwind Instruments - Selmetra 805 Explorer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ExplorerParentView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utmParent)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Exposes the ribbon manager so other code can reach its tools by key.
		/// </summary>
		public UltraToolbarsManager UtmParent
		{
			get
			{
				return this.utmParent;
			}
		}

		protected override void WndProc(ref Message m)
		{
			// The wait cursor covers the drive processing in VMDevice. base.WndProc still runs for
			// every message, this one included, so default handling is kept.
			if (m.Msg == WM_DEVICECHANGE)
			{
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				VMDevice.ProcessDeviceChange(m.WParam.ToInt32());
                System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			base.WndProc(ref m);
		}

		private void OnDeviceConnectionChanged(object sender, DeviceConnectionEventArgs e)
		{
			// DriveInfo.Name is the drive root, such as "E:\", so this yields "E:\MAIN_DB.TXT". On
			// arrival the file opens only if it exists. On removal the close is requested for the
			// same path whether or not that file was opened.
			string mainDbFilePath = Path.Combine(e.DeviceDriveInfo.Name, "MAIN_DB.TXT");
			if (e.ConnectionEvent == DeviceConnectionEvent.Connected && File.Exists(mainDbFilePath))
			{
				Program.OpenDataFile(mainDbFilePath, FileType.DataFile);
			}
			if (e.ConnectionEvent == DeviceConnectionEvent.Disconnected)
			{
				Program.CloseDatabase(mainDbFilePath);
			}
			// The combo is rebuilt from scratch from the current drive list on every event, so its
			// items always mirror that list.
			ComboBoxTool comboBoxTool = (ComboBoxTool)this.utmParent.Tools["Device"];
			comboBoxTool.ValueList.ValueListItems.Clear();
			comboBoxTool.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			// index counts the entries before the one whose serial matches the event. For drives
			// A, B and C with B's serial, A raises index to 1 and B sets selectedIndex to 1. With
			// no match, as for a removed meter, it stays -1 and nothing is selected.
			int selectedIndex = -1;
			int index = 0;
			foreach (VibrationMeter.VMDevice.SelmetraDriveInfo current in VibrationMeter.VMDevice.curSelmetraDrives)
			{
				if (current.DeviceSerialNumber == e.DeviceSerialNumber)
				{
					selectedIndex = index;
				}
				else
				{
					index++;
				}
				// Shows the serial with the drive letter, e.g. "E:" taken from "E:\".
				string displayText = string.Format("{0} ({1})", current.DeviceSerialNumber, current.DeviceDriveInfo.Name.Substring(0, 2));
				comboBoxTool.ValueList.ValueListItems.Add(current, displayText);
			}
			comboBoxTool.SelectedIndex = selectedIndex;
			this.UpdateDeviceControlState();
		}

		/// <summary>
		/// Enables the open, eject, upload, combo and status label tools together when at least one
		/// meter drive is listed, and disables them otherwise. The label caption switches between
		/// "Connected" and "None", which matches its designer default.
		/// </summary>
		public void UpdateDeviceControlState()
		{
			if (VibrationMeter.VMDevice.curSelmetraDrives.Count > 0)
			{
				((ButtonTool)this.utmParent.Tools["OpenDevice"]).SharedProps.Enabled = true;
				((ButtonTool)this.utmParent.Tools["EjectDevice"]).SharedProps.Enabled = true;
				((PopupMenuTool)this.utmParent.Tools["Upload"]).SharedProps.Enabled = true;
				((ComboBoxTool)this.utmParent.Tools["Device"]).SharedProps.Enabled = true;
				LabelTool labelTool = (LabelTool)this.utmParent.Tools["Connected"];
				labelTool.SharedProps.Enabled = true;
				labelTool.SharedProps.Caption = "Connected";
				return;
			}
			((ButtonTool)this.utmParent.Tools["OpenDevice"]).SharedProps.Enabled = false;
			((ButtonTool)this.utmParent.Tools["EjectDevice"]).SharedProps.Enabled = false;
			((PopupMenuTool)this.utmParent.Tools["Upload"]).SharedProps.Enabled = false;
			((ComboBoxTool)this.utmParent.Tools["Device"]).SharedProps.Enabled = false;
			LabelTool labelTool2 = (LabelTool)this.utmParent.Tools["Connected"];
			labelTool2.SharedProps.Enabled = false;
			labelTool2.SharedProps.Caption = "None";
		}

		public ExplorerParentView()
		{
			this.InitializeComponent();
			// The Eject tool is shown only on 32-bit Windows.
			if (Environment.Is64BitOperatingSystem)
			{
				this.utmParent.Tools["EjectDevice"].SharedProps.Visible = false;
			}
			else
			{
				this.utmParent.Tools["EjectDevice"].SharedProps.Visible = true;
			}
			// The handler is attached to a static event on VMDevice, so device changes reach this
			// form without any instance being passed around.
			VMDevice.OnDeviceConnectionChanged += new VMDevice.DeviceConnectionEventHandler(this.OnDeviceConnectionChanged);
			// Off Windows no WM_DEVICECHANGE arrives, so a timer passes the arrival (0x8000) and
			// removal (0x8004) codes to VMDevice instead, which rescans the drives for each.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				System.Windows.Forms.Timer deviceTimer = new System.Windows.Forms.Timer(this.components);
				deviceTimer.Interval = 2000;
				deviceTimer.Tick += delegate { VMDevice.ProcessDeviceChange(0x8000); VMDevice.ProcessDeviceChange(0x8004); };
				deviceTimer.Start();
			}
			base.MdiChildActivate += new EventHandler(this.ExplorerParentView_MdiChildActivate);
		}

		/// <summary>
		/// DatabaseEnabled switches between two modes: either the Database menu with route upload,
		/// or the DataFile menu with setup upload. Exactly one tool of each pair is visible.
		/// </summary>
		internal void SetLicenseLevel()
		{
			this.utmParent.Tools["Database"].SharedProps.Visible = LicenseSettings.DatabaseEnabled;
			this.utmParent.Tools["OpenDatabase"].SharedProps.Enabled = LicenseSettings.DatabaseEnabled;
			this.utmParent.Tools["NewDatabase"].SharedProps.Enabled = LicenseSettings.DatabaseEnabled;
			this.utmParent.Tools["DataFile"].SharedProps.Visible = !LicenseSettings.DatabaseEnabled;
			this.utmParent.Tools["NewSetup"].SharedProps.Enabled = LicenseSettings.EditSetupsEnabled;
			this.utmParent.Tools["OpenSetup"].SharedProps.Enabled = LicenseSettings.EditSetupsEnabled;
			this.utmParent.Tools["OpenFile"].SharedProps.Enabled = LicenseSettings.ViewMeasurementsEnabled;
			this.utmParent.Tools["UploadSetup"].SharedProps.Visible = !LicenseSettings.DatabaseEnabled;
			this.utmParent.Tools["UploadRoute"].SharedProps.Visible = LicenseSettings.DatabaseEnabled;
		}

		private void ExplorerParentView_MdiChildActivate(object sender, EventArgs e)
		{
			VMFileView activeView = (VMFileView)ActiveMdiChild;
		}

		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			ComboBoxTool comboBoxTool = (ComboBoxTool)this.utmParent.Tools["Device"];
			// Value is the drive object stored as item data in OnDeviceConnectionChanged, or null
			// when nothing is selected. Each device case checks for null before using it.
			VibrationMeter.VMDevice.SelmetraDriveInfo selmetraDriveInfo = (VibrationMeter.VMDevice.SelmetraDriveInfo)comboBoxTool.Value;
			switch (e.Tool.Key)
			{
			case "NewSetup":
				Program.CreateNewDataFile(FileType.SetupFile);
				break;
			case "OpenSetup":
				Program.PromptOpenDataFile("Setup Files (*.esu)|*.esu|All Files (*.*)|*.*");
				break;
			case "NewFile":
				Program.CreateNewDataFile(FileType.DataFile);
				break;
			case "OpenFile":
				Program.PromptOpenDataFile("Text Files (*.txt)|*.txt|All Files (*.*)|*.*");
				break;
			case "NewDatabase":
				Program.ShowNewDatabase();
				break;
			case "OpenDatabase":
				Program.ShowOpenDatabase();
				break;
			case "DatabaseManager":
				Program.ShowDatabaseManager();
				break;
			case "Preferences":
				Program.ShowOptionsDialog(this);
				break;
			case "OpenDevice":
				if (selmetraDriveInfo != null)
				{
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					string dbfilename = Path.Combine(selmetraDriveInfo.DeviceDriveInfo.Name, "MAIN_DB.TXT");
					Program.OpenDataFile(dbfilename, FileType.DataFile);
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
				break;
			case "EjectDevice":
				if (selmetraDriveInfo != null)
				{
					string databaseName;
					// If an open database lives on this drive, the eject goes through that
					// database's view. Otherwise the drive is ejected by its letter, e.g. "E:".
					if (Program.Databases.ContainsDatabaseOnDrive(selmetraDriveInfo.DeviceDriveInfo.Name, out databaseName))
					{
						VMFileView databaseView = Program.GetDatabaseView(databaseName);
						databaseView.Eject();
					}
					else
					{
						VibrationMeter.VMDevice.Eject(selmetraDriveInfo.DeviceDriveInfo.Name.Substring(0, 2));
					}
				}
				break;
			case "UploadSetup":
				if (selmetraDriveInfo != null)
				{
					VMDatabase setupDatabase = Program.PromptGetDatabaseFromFile("Setup Files (*.esu)|*.esu|All Files (*.*)|*.*");
					if (setupDatabase != null)
					{
						// The chosen setup is written as setup.csv at the drive root, e.g.
						// "E:\setup.csv". Cancelling the prompt returns null, which skips both the
						// write and the message.
						string filename = Path.Combine(selmetraDriveInfo.DeviceDriveInfo.Name, "setup.csv");
						setupDatabase.SaveSetupFile(filename);
						System.Windows.Forms.MessageBox.Show(this, "Upload Complete!", Application.ProductName, MessageBoxButtons.OK);
					}
				}
				break;
			case "UploadRoute":
				if (selmetraDriveInfo != null)
				{
					Program.UploadSelectedRouteToDevice(selmetraDriveInfo);
				}
				break;
			case "License":
			{
				LicenseAndSupport licenseAndSupport = new LicenseAndSupport(LicenseAndSupport.ShowTab.License);
				licenseAndSupport.ShowDialog(this);
				break;
			}
			case "About":
			{
				LicenseAndSupport licenseAndSupport2 = new LicenseAndSupport(LicenseAndSupport.ShowTab.Support);
				licenseAndSupport2.ShowDialog(this);
				break;
			}
			case "Help":
			{
				// Help is a local HTML file under the application's startup folder.
				string url = System.IO.Path.Combine(Application.StartupPath, "help", "index.html");
				Program.ShowWeb(url);
				break;
			}
			}
		}

		private void ExplorerParentView_Load(object sender, EventArgs e)
		{
			// LicenseSettings is read only after ValidateLicense has run, both for the evaluation
			// message and for the tool states set by SetLicenseLevel.
			Program.ValidateLicense();
			if (LicenseSettings.IsEvaluation)
			{
				string text = string.Format("Evaluation License ({0} of {1} days remaining)", LicenseSettings.RemainingEvaluationDays, LicenseSettings.MaxEvaluationDays);
				System.Windows.Forms.MessageBox.Show(this, text, Application.ProductName, MessageBoxButtons.OK);
			}
			this.SetLicenseLevel();
		}
	}
}
