using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Microsoft.VisualBasic.PowerPacks;
using VibrationMeter;

namespace VMM
{
partial class ReportDefinitionEditor
{
	#region Designer Generated Code
	private System.ComponentModel.IContainer components;
	private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
	private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
	private System.Windows.Forms.GroupBox groupBox18;
	private System.Windows.Forms.Label label7;
	private NumericEdit numEditLastNDays;
	private System.Windows.Forms.Label label13;
	private NumericEdit numEditLastNMeasurements;
	private System.Windows.Forms.RadioButton radButtonLastNMeasurements;
	private System.Windows.Forms.RadioButton radButtonAllMeasurements;
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.GroupBox groupBox4;
	private System.Windows.Forms.PictureBox pictureBox4;
	private System.Windows.Forms.PictureBox pictureBox5;
	private System.Windows.Forms.PictureBox pictureBox6;
	private System.Windows.Forms.RadioButton radButtonVibTableSeverityDisplayColorCells;
	private System.Windows.Forms.RadioButton radButtonVibTableSeverityDisplayColorText;
	private System.Windows.Forms.RadioButton radButtonVibTableSeverityDisplayNone;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.GroupBox groupBox5;
	private System.Windows.Forms.PictureBox pictureBox3;
	private System.Windows.Forms.PictureBox pictureBox2;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.RadioButton radButtonVibGraphSeverityDisplayBands;
	private System.Windows.Forms.RadioButton radButtonVibGraphSeverityDisplayLines;
	private System.Windows.Forms.RadioButton radButtonVibGraphSeverityDisplayNone;
	private System.Windows.Forms.GroupBox groupBoxYAxis;
	private System.Windows.Forms.Label label3;
	private NumericEdit numEditVibYAxisMin;
	private System.Windows.Forms.Label label2;
	private NumericEdit numEditVibYAxisMax;
	private System.Windows.Forms.ComboBox comboBoxVibYAxisScaleMode;
	private System.Windows.Forms.Label label1;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
	private System.Windows.Forms.GroupBox groupBox3;
	private System.Windows.Forms.GroupBox groupBox6;
	private System.Windows.Forms.PictureBox pictureBox7;
	private System.Windows.Forms.PictureBox pictureBox8;
	private System.Windows.Forms.PictureBox pictureBox9;
	private System.Windows.Forms.RadioButton radButtonCFTableSeverityDisplayColorCells;
	private System.Windows.Forms.RadioButton radButtonCFTableSeverityDisplayColorText;
	private System.Windows.Forms.RadioButton radButtonCFTableSeverityDisplayNone;
	private System.Windows.Forms.GroupBox groupBox7;
	private System.Windows.Forms.GroupBox groupBox8;
	private System.Windows.Forms.PictureBox pictureBox10;
	private System.Windows.Forms.PictureBox pictureBox11;
	private System.Windows.Forms.PictureBox pictureBox12;
	private System.Windows.Forms.RadioButton radButtonCFGraphSeverityDisplayBands;
	private System.Windows.Forms.RadioButton radButtonCFGraphSeverityDisplayLines;
	private System.Windows.Forms.RadioButton radButtonCFGraphSeverityDisplayNone;
	private System.Windows.Forms.GroupBox groupBox9;
	private System.Windows.Forms.Label label4;
	private NumericEdit numEditCFYAxisMin;
	private System.Windows.Forms.Label label5;
	private NumericEdit numEditCFYAxisMax;
	private System.Windows.Forms.ComboBox comboBoxCFYAxisScaleMode;
	private System.Windows.Forms.Label label6;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
	private System.Windows.Forms.GroupBox groupBox13;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.ComboBox comboBoxTemperatureUnits;
	private System.Windows.Forms.GroupBox groupBox15;
	private System.Windows.Forms.GroupBox groupBox17;
	private System.Windows.Forms.Label label10;
	private NumericEdit numEditTemperatureYAxisMin;
	private System.Windows.Forms.Label label11;
	private NumericEdit numEditTemperatureYAxisMax;
	private System.Windows.Forms.ComboBox comboBoxTemperatureYAxisScaleMode;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.Button buttonOK;
	private System.Windows.Forms.Button buttonCancel;
	private System.Windows.Forms.TextBox textBoxProviderCompany;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.TextBox textBoxProviderAddressFive;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.TextBox textBoxProviderAddressFour;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.TextBox textBoxProviderAddressThree;
	private System.Windows.Forms.Label label18;
	private System.Windows.Forms.TextBox textBoxProviderAddressTwo;
	private System.Windows.Forms.Label label17;
	private System.Windows.Forms.TextBox textBoxProviderAddressOne;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.TextBox textBoxProviderContact;
	private System.Windows.Forms.Label label21;
	private System.Windows.Forms.TextBox textBoxProviderWebSite;
	private System.Windows.Forms.Label label24;
	private System.Windows.Forms.TextBox textBoxProviderFax;
	private System.Windows.Forms.Label label23;
	private System.Windows.Forms.TextBox textBoxProviderTelephone;
	private System.Windows.Forms.Label label22;
	private System.Windows.Forms.TextBox textBoxClientWebSite;
	private System.Windows.Forms.Label label25;
	private System.Windows.Forms.TextBox textBoxClientFax;
	private System.Windows.Forms.Label label26;
	private System.Windows.Forms.TextBox textBoxClientTelephone;
	private System.Windows.Forms.Label label27;
	private System.Windows.Forms.TextBox textBoxClientContact;
	private System.Windows.Forms.Label label28;
	private System.Windows.Forms.TextBox textBoxClientAddressFive;
	private System.Windows.Forms.TextBox textBoxClientAddressFour;
	private System.Windows.Forms.TextBox textBoxClientAddressThree;
	private System.Windows.Forms.TextBox textBoxClientAddressTwo;
	private System.Windows.Forms.Label label32;
	private System.Windows.Forms.TextBox textBoxClientAddressOne;
	private System.Windows.Forms.Label label33;
	private System.Windows.Forms.TextBox textBoxClientCompany;
	private System.Windows.Forms.Label label34;
	private System.Windows.Forms.TextBox textBoxProviderLogoImage;
	private System.Windows.Forms.Label label35;
	private System.Windows.Forms.Button buttonProviderBrowseImages;
	private System.Windows.Forms.Button buttonClientBrowseImages;
	private System.Windows.Forms.TextBox textBoxClientLogoImage;
	private System.Windows.Forms.Label label36;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
	private System.Windows.Forms.CheckBox checkBoxIncludeTemperatureGraph;
	private System.Windows.Forms.CheckBox checkBoxIncludeCrestFactorGraph;
	private System.Windows.Forms.CheckBox checkBoxIncludeVibrationGraph;
	private System.Windows.Forms.CheckBox checkBoxIncludeMeasurementData;
	private System.Windows.Forms.CheckBox checkBoxIncludeTOC;
	private System.Windows.Forms.Label labelReportSubTitle;
	private System.Windows.Forms.Label labelReportTitle;
	private System.Windows.Forms.CheckBox checkBoxIncludeTitlePage;
	private System.Windows.Forms.CheckBox checkBoxIncludeRecommendedActions;
	private System.Windows.Forms.CheckBox checkBoxIncludeComments;
	private System.Windows.Forms.TextBox textBoxReportSubTitle;
	private System.Windows.Forms.TextBox textBoxReportTitle;
	private System.Windows.Forms.ComboBox comboBoxReportFileFormatDefault;
	private System.Windows.Forms.Label label39;
	private System.Windows.Forms.CheckBox checkBoxAutoOpenReportFile;
	private System.Windows.Forms.CheckBox checkBoxIncludeVibrationSeverityTables;
	private System.Windows.Forms.CheckBox checkBoxIncludeCrestFactorySevrityTable;
	private System.Windows.Forms.CheckBox checkBoxIncludeSeverityAction;
	private System.Windows.Forms.CheckBox checkBoxIncludeReferenceSection;
	private System.Windows.Forms.CheckBox checkBoxExcludeNoData;
	private System.Windows.Forms.Button buttonUnselecteAllSeverity;
	private System.Windows.Forms.Button buttonSelecteAllSeverity;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.CheckedListBox chkLstBoxSeverity;
	private System.Windows.Forms.Button buttonUnselecteAllCategories;
	private System.Windows.Forms.Button buttonSelecteAllCategories;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.CheckedListBox chkLstBoxMachineCategories;
	private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
	private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
	private System.Windows.Forms.ComboBox comboBoxSortBy;
	private System.Windows.Forms.Label label37;
        private RadioButton radButtonMeasurementsInRange;
        private TextBox textBoxDescription;
        private Label label38;
        private Label label40;
        private Label label41;
        private Label label42;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDefinitionEditor));
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.textBoxDescription = new System.Windows.Forms.TextBox();
		this.label38 = new System.Windows.Forms.Label();
		this.comboBoxReportFileFormatDefault = new System.Windows.Forms.ComboBox();
		this.label39 = new System.Windows.Forms.Label();
		this.checkBoxAutoOpenReportFile = new System.Windows.Forms.CheckBox();
		this.checkBoxIncludeVibrationSeverityTables = new System.Windows.Forms.CheckBox();
		this.checkBoxIncludeCrestFactorySevrityTable = new System.Windows.Forms.CheckBox();
		this.checkBoxIncludeSeverityAction = new System.Windows.Forms.CheckBox();
		this.checkBoxIncludeReferenceSection = new System.Windows.Forms.CheckBox();
		this.textBoxReportSubTitle = new System.Windows.Forms.TextBox();
		this.textBoxReportTitle = new System.Windows.Forms.TextBox();
		this.checkBoxIncludeRecommendedActions = new System.Windows.Forms.CheckBox();
		this.checkBoxIncludeComments = new System.Windows.Forms.CheckBox();
		this.labelReportSubTitle = new System.Windows.Forms.Label();
		this.labelReportTitle = new System.Windows.Forms.Label();
		this.checkBoxIncludeTitlePage = new System.Windows.Forms.CheckBox();
		this.checkBoxIncludeTemperatureGraph = new System.Windows.Forms.CheckBox();
		this.checkBoxIncludeCrestFactorGraph = new System.Windows.Forms.CheckBox();
		this.checkBoxIncludeVibrationGraph = new System.Windows.Forms.CheckBox();
		this.checkBoxIncludeMeasurementData = new System.Windows.Forms.CheckBox();
		this.checkBoxIncludeTOC = new System.Windows.Forms.CheckBox();
		this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.checkBoxExcludeNoData = new System.Windows.Forms.CheckBox();
		this.groupBox18 = new System.Windows.Forms.GroupBox();
		this.radButtonMeasurementsInRange = new System.Windows.Forms.RadioButton();
		this.label7 = new System.Windows.Forms.Label();
		this.numEditLastNDays = new NationalInstruments.UI.WindowsForms.NumericEdit();
		this.label13 = new System.Windows.Forms.Label();
		this.numEditLastNMeasurements = new NationalInstruments.UI.WindowsForms.NumericEdit();
		this.radButtonLastNMeasurements = new System.Windows.Forms.RadioButton();
		this.radButtonAllMeasurements = new System.Windows.Forms.RadioButton();
		this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.buttonProviderBrowseImages = new System.Windows.Forms.Button();
		this.textBoxProviderLogoImage = new System.Windows.Forms.TextBox();
		this.label35 = new System.Windows.Forms.Label();
		this.textBoxProviderWebSite = new System.Windows.Forms.TextBox();
		this.label24 = new System.Windows.Forms.Label();
		this.textBoxProviderFax = new System.Windows.Forms.TextBox();
		this.label23 = new System.Windows.Forms.Label();
		this.textBoxProviderTelephone = new System.Windows.Forms.TextBox();
		this.label22 = new System.Windows.Forms.Label();
		this.textBoxProviderContact = new System.Windows.Forms.TextBox();
		this.label21 = new System.Windows.Forms.Label();
		this.textBoxProviderAddressFive = new System.Windows.Forms.TextBox();
		this.label20 = new System.Windows.Forms.Label();
		this.textBoxProviderAddressFour = new System.Windows.Forms.TextBox();
		this.label19 = new System.Windows.Forms.Label();
		this.textBoxProviderAddressThree = new System.Windows.Forms.TextBox();
		this.label18 = new System.Windows.Forms.Label();
		this.textBoxProviderAddressTwo = new System.Windows.Forms.TextBox();
		this.label17 = new System.Windows.Forms.Label();
		this.textBoxProviderAddressOne = new System.Windows.Forms.TextBox();
		this.label16 = new System.Windows.Forms.Label();
		this.textBoxProviderCompany = new System.Windows.Forms.TextBox();
		this.label15 = new System.Windows.Forms.Label();
		this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.label40 = new System.Windows.Forms.Label();
		this.label41 = new System.Windows.Forms.Label();
		this.label42 = new System.Windows.Forms.Label();
		this.buttonClientBrowseImages = new System.Windows.Forms.Button();
		this.textBoxClientLogoImage = new System.Windows.Forms.TextBox();
		this.label36 = new System.Windows.Forms.Label();
		this.textBoxClientWebSite = new System.Windows.Forms.TextBox();
		this.label25 = new System.Windows.Forms.Label();
		this.textBoxClientFax = new System.Windows.Forms.TextBox();
		this.label26 = new System.Windows.Forms.Label();
		this.textBoxClientTelephone = new System.Windows.Forms.TextBox();
		this.label27 = new System.Windows.Forms.Label();
		this.textBoxClientContact = new System.Windows.Forms.TextBox();
		this.label28 = new System.Windows.Forms.Label();
		this.textBoxClientAddressFive = new System.Windows.Forms.TextBox();
		this.textBoxClientAddressFour = new System.Windows.Forms.TextBox();
		this.textBoxClientAddressThree = new System.Windows.Forms.TextBox();
		this.textBoxClientAddressTwo = new System.Windows.Forms.TextBox();
		this.label32 = new System.Windows.Forms.Label();
		this.textBoxClientAddressOne = new System.Windows.Forms.TextBox();
		this.label33 = new System.Windows.Forms.Label();
		this.textBoxClientCompany = new System.Windows.Forms.TextBox();
		this.label34 = new System.Windows.Forms.Label();
		this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.buttonUnselecteAllSeverity = new System.Windows.Forms.Button();
		this.buttonSelecteAllSeverity = new System.Windows.Forms.Button();
		this.label14 = new System.Windows.Forms.Label();
		this.chkLstBoxSeverity = new System.Windows.Forms.CheckedListBox();
		this.buttonUnselecteAllCategories = new System.Windows.Forms.Button();
		this.buttonSelecteAllCategories = new System.Windows.Forms.Button();
		this.label9 = new System.Windows.Forms.Label();
		this.chkLstBoxMachineCategories = new System.Windows.Forms.CheckedListBox();
		this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
		this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
		this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.comboBoxSortBy = new System.Windows.Forms.ComboBox();
		this.label37 = new System.Windows.Forms.Label();
		this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.groupBox4 = new System.Windows.Forms.GroupBox();
		this.pictureBox4 = new System.Windows.Forms.PictureBox();
		this.pictureBox5 = new System.Windows.Forms.PictureBox();
		this.pictureBox6 = new System.Windows.Forms.PictureBox();
		this.radButtonVibTableSeverityDisplayColorCells = new System.Windows.Forms.RadioButton();
		this.radButtonVibTableSeverityDisplayColorText = new System.Windows.Forms.RadioButton();
		this.radButtonVibTableSeverityDisplayNone = new System.Windows.Forms.RadioButton();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.groupBox5 = new System.Windows.Forms.GroupBox();
		this.pictureBox3 = new System.Windows.Forms.PictureBox();
		this.pictureBox2 = new System.Windows.Forms.PictureBox();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.radButtonVibGraphSeverityDisplayBands = new System.Windows.Forms.RadioButton();
		this.radButtonVibGraphSeverityDisplayLines = new System.Windows.Forms.RadioButton();
		this.radButtonVibGraphSeverityDisplayNone = new System.Windows.Forms.RadioButton();
		this.groupBoxYAxis = new System.Windows.Forms.GroupBox();
		this.label3 = new System.Windows.Forms.Label();
		this.numEditVibYAxisMin = new NationalInstruments.UI.WindowsForms.NumericEdit();
		this.label2 = new System.Windows.Forms.Label();
		this.numEditVibYAxisMax = new NationalInstruments.UI.WindowsForms.NumericEdit();
		this.comboBoxVibYAxisScaleMode = new System.Windows.Forms.ComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.groupBox6 = new System.Windows.Forms.GroupBox();
		this.pictureBox7 = new System.Windows.Forms.PictureBox();
		this.pictureBox8 = new System.Windows.Forms.PictureBox();
		this.pictureBox9 = new System.Windows.Forms.PictureBox();
		this.radButtonCFTableSeverityDisplayColorCells = new System.Windows.Forms.RadioButton();
		this.radButtonCFTableSeverityDisplayColorText = new System.Windows.Forms.RadioButton();
		this.radButtonCFTableSeverityDisplayNone = new System.Windows.Forms.RadioButton();
		this.groupBox7 = new System.Windows.Forms.GroupBox();
		this.groupBox8 = new System.Windows.Forms.GroupBox();
		this.pictureBox10 = new System.Windows.Forms.PictureBox();
		this.pictureBox11 = new System.Windows.Forms.PictureBox();
		this.pictureBox12 = new System.Windows.Forms.PictureBox();
		this.radButtonCFGraphSeverityDisplayBands = new System.Windows.Forms.RadioButton();
		this.radButtonCFGraphSeverityDisplayLines = new System.Windows.Forms.RadioButton();
		this.radButtonCFGraphSeverityDisplayNone = new System.Windows.Forms.RadioButton();
		this.groupBox9 = new System.Windows.Forms.GroupBox();
		this.label4 = new System.Windows.Forms.Label();
		this.numEditCFYAxisMin = new NationalInstruments.UI.WindowsForms.NumericEdit();
		this.label5 = new System.Windows.Forms.Label();
		this.numEditCFYAxisMax = new NationalInstruments.UI.WindowsForms.NumericEdit();
		this.comboBoxCFYAxisScaleMode = new System.Windows.Forms.ComboBox();
		this.label6 = new System.Windows.Forms.Label();
		this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.groupBox13 = new System.Windows.Forms.GroupBox();
		this.label8 = new System.Windows.Forms.Label();
		this.comboBoxTemperatureUnits = new System.Windows.Forms.ComboBox();
		this.groupBox15 = new System.Windows.Forms.GroupBox();
		this.groupBox17 = new System.Windows.Forms.GroupBox();
		this.label10 = new System.Windows.Forms.Label();
		this.numEditTemperatureYAxisMin = new NationalInstruments.UI.WindowsForms.NumericEdit();
		this.label11 = new System.Windows.Forms.Label();
		this.numEditTemperatureYAxisMax = new NationalInstruments.UI.WindowsForms.NumericEdit();
		this.comboBoxTemperatureYAxisScaleMode = new System.Windows.Forms.ComboBox();
		this.label12 = new System.Windows.Forms.Label();
		this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
		this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
		this.buttonOK = new System.Windows.Forms.Button();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.ultraTabPageControl9.SuspendLayout();
		this.ultraTabPageControl1.SuspendLayout();
		this.groupBox18.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numEditLastNDays)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numEditLastNMeasurements)).BeginInit();
		this.ultraTabPageControl2.SuspendLayout();
		this.ultraTabPageControl3.SuspendLayout();
		this.ultraTabPageControl4.SuspendLayout();
		this.ultraTabPageControl5.SuspendLayout();
		this.ultraTabPageControl6.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.groupBox4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
		this.groupBox1.SuspendLayout();
		this.groupBox5.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		this.groupBoxYAxis.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numEditVibYAxisMin)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numEditVibYAxisMax)).BeginInit();
		this.ultraTabPageControl7.SuspendLayout();
		this.groupBox3.SuspendLayout();
		this.groupBox6.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
		this.groupBox7.SuspendLayout();
		this.groupBox8.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
		this.groupBox9.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numEditCFYAxisMin)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numEditCFYAxisMax)).BeginInit();
		this.ultraTabPageControl8.SuspendLayout();
		this.groupBox13.SuspendLayout();
		this.groupBox15.SuspendLayout();
		this.groupBox17.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numEditTemperatureYAxisMin)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numEditTemperatureYAxisMax)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
		this.ultraTabControl1.SuspendLayout();
		this.SuspendLayout();
		// 
		// ultraTabPageControl9
		// 
		this.ultraTabPageControl9.Controls.Add(this.textBoxDescription);
		this.ultraTabPageControl9.Controls.Add(this.label38);
		this.ultraTabPageControl9.Controls.Add(this.comboBoxReportFileFormatDefault);
		this.ultraTabPageControl9.Controls.Add(this.label39);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxAutoOpenReportFile);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeVibrationSeverityTables);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeCrestFactorySevrityTable);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeSeverityAction);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeReferenceSection);
		this.ultraTabPageControl9.Controls.Add(this.textBoxReportSubTitle);
		this.ultraTabPageControl9.Controls.Add(this.textBoxReportTitle);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeRecommendedActions);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeComments);
		this.ultraTabPageControl9.Controls.Add(this.labelReportSubTitle);
		this.ultraTabPageControl9.Controls.Add(this.labelReportTitle);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeTitlePage);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeTemperatureGraph);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeCrestFactorGraph);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeVibrationGraph);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeMeasurementData);
		this.ultraTabPageControl9.Controls.Add(this.checkBoxIncludeTOC);
		this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabPageControl9.Name = "ultraTabPageControl9";
		this.ultraTabPageControl9.Size = new System.Drawing.Size(768, 373);
		// 
		// textBoxDescription
		// 
		this.textBoxDescription.Location = new System.Drawing.Point(104, 26);
		this.textBoxDescription.Name = "textBoxDescription";
		this.textBoxDescription.Size = new System.Drawing.Size(279, 20);
		this.textBoxDescription.TabIndex = 28;
		// 
		// label38
		// 
		this.label38.AutoSize = true;
		this.label38.BackColor = System.Drawing.Color.White;
		this.label38.Location = new System.Drawing.Point(55, 29);
		this.label38.Name = "label38";
		this.label38.Size = new System.Drawing.Size(38, 13);
		this.label38.TabIndex = 29;
		this.label38.Text = "Name:";
		// 
		// comboBoxReportFileFormatDefault
		// 
		this.comboBoxReportFileFormatDefault.FormattingEnabled = true;
		this.comboBoxReportFileFormatDefault.Location = new System.Drawing.Point(104, 69);
		this.comboBoxReportFileFormatDefault.Name = "comboBoxReportFileFormatDefault";
		this.comboBoxReportFileFormatDefault.Size = new System.Drawing.Size(279, 21);
		this.comboBoxReportFileFormatDefault.TabIndex = 1;
		// 
		// label39
		// 
		this.label39.AutoSize = true;
		this.label39.BackColor = System.Drawing.Color.White;
		this.label39.Location = new System.Drawing.Point(32, 71);
		this.label39.Name = "label39";
		this.label39.Size = new System.Drawing.Size(61, 13);
		this.label39.TabIndex = 27;
		this.label39.Text = "File Format:";
		// 
		// checkBoxAutoOpenReportFile
		// 
		this.checkBoxAutoOpenReportFile.AutoSize = true;
		this.checkBoxAutoOpenReportFile.BackColor = System.Drawing.Color.White;
		this.checkBoxAutoOpenReportFile.Location = new System.Drawing.Point(419, 71);
		this.checkBoxAutoOpenReportFile.Name = "checkBoxAutoOpenReportFile";
		this.checkBoxAutoOpenReportFile.Size = new System.Drawing.Size(260, 17);
		this.checkBoxAutoOpenReportFile.TabIndex = 11;
		this.checkBoxAutoOpenReportFile.Text = "Automatically open report file in viewer application";
		this.checkBoxAutoOpenReportFile.UseVisualStyleBackColor = false;
		// 
		// checkBoxIncludeVibrationSeverityTables
		// 
		this.checkBoxIncludeVibrationSeverityTables.AutoSize = true;
		this.checkBoxIncludeVibrationSeverityTables.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeVibrationSeverityTables.Location = new System.Drawing.Point(438, 275);
		this.checkBoxIncludeVibrationSeverityTables.Name = "checkBoxIncludeVibrationSeverityTables";
		this.checkBoxIncludeVibrationSeverityTables.Size = new System.Drawing.Size(298, 17);
		this.checkBoxIncludeVibrationSeverityTables.TabIndex = 16;
		this.checkBoxIncludeVibrationSeverityTables.Text = "Include vibration severity table for included machine types";
		this.checkBoxIncludeVibrationSeverityTables.UseVisualStyleBackColor = false;
		// 
		// checkBoxIncludeCrestFactorySevrityTable
		// 
		this.checkBoxIncludeCrestFactorySevrityTable.AutoSize = true;
		this.checkBoxIncludeCrestFactorySevrityTable.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeCrestFactorySevrityTable.Location = new System.Drawing.Point(438, 252);
		this.checkBoxIncludeCrestFactorySevrityTable.Name = "checkBoxIncludeCrestFactorySevrityTable";
		this.checkBoxIncludeCrestFactorySevrityTable.Size = new System.Drawing.Size(215, 17);
		this.checkBoxIncludeCrestFactorySevrityTable.TabIndex = 15;
		this.checkBoxIncludeCrestFactorySevrityTable.Text = "Include Crest Factor Plus Severity Table";
		this.checkBoxIncludeCrestFactorySevrityTable.UseVisualStyleBackColor = false;
		// 
		// checkBoxIncludeSeverityAction
		// 
		this.checkBoxIncludeSeverityAction.AutoSize = true;
		this.checkBoxIncludeSeverityAction.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeSeverityAction.Location = new System.Drawing.Point(438, 229);
		this.checkBoxIncludeSeverityAction.Name = "checkBoxIncludeSeverityAction";
		this.checkBoxIncludeSeverityAction.Size = new System.Drawing.Size(165, 17);
		this.checkBoxIncludeSeverityAction.TabIndex = 14;
		this.checkBoxIncludeSeverityAction.Text = "Include Severity Action Table";
		this.checkBoxIncludeSeverityAction.UseVisualStyleBackColor = false;
		// 
		// checkBoxIncludeReferenceSection
		// 
		this.checkBoxIncludeReferenceSection.AutoSize = true;
		this.checkBoxIncludeReferenceSection.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeReferenceSection.Location = new System.Drawing.Point(419, 206);
		this.checkBoxIncludeReferenceSection.Name = "checkBoxIncludeReferenceSection";
		this.checkBoxIncludeReferenceSection.Size = new System.Drawing.Size(153, 17);
		this.checkBoxIncludeReferenceSection.TabIndex = 13;
		this.checkBoxIncludeReferenceSection.Text = "Include Reference Section";
		this.checkBoxIncludeReferenceSection.UseVisualStyleBackColor = false;
		this.checkBoxIncludeReferenceSection.CheckedChanged += new System.EventHandler(this.checkBoxIncludeReferenceSection_CheckedChanged);
		// 
		// textBoxReportSubTitle
		// 
		this.textBoxReportSubTitle.Location = new System.Drawing.Point(119, 162);
		this.textBoxReportSubTitle.Name = "textBoxReportSubTitle";
		this.textBoxReportSubTitle.Size = new System.Drawing.Size(264, 20);
		this.textBoxReportSubTitle.TabIndex = 4;
		// 
		// textBoxReportTitle
		// 
		this.textBoxReportTitle.Location = new System.Drawing.Point(119, 136);
		this.textBoxReportTitle.Name = "textBoxReportTitle";
		this.textBoxReportTitle.Size = new System.Drawing.Size(264, 20);
		this.textBoxReportTitle.TabIndex = 3;
		// 
		// checkBoxIncludeRecommendedActions
		// 
		this.checkBoxIncludeRecommendedActions.AutoSize = true;
		this.checkBoxIncludeRecommendedActions.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeRecommendedActions.Location = new System.Drawing.Point(56, 321);
		this.checkBoxIncludeRecommendedActions.Name = "checkBoxIncludeRecommendedActions";
		this.checkBoxIncludeRecommendedActions.Size = new System.Drawing.Size(213, 17);
		this.checkBoxIncludeRecommendedActions.TabIndex = 10;
		this.checkBoxIncludeRecommendedActions.Text = "Include Recommended Actions Section";
		this.checkBoxIncludeRecommendedActions.UseVisualStyleBackColor = false;
		// 
		// checkBoxIncludeComments
		// 
		this.checkBoxIncludeComments.AutoSize = true;
		this.checkBoxIncludeComments.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeComments.Location = new System.Drawing.Point(56, 298);
		this.checkBoxIncludeComments.Name = "checkBoxIncludeComments";
		this.checkBoxIncludeComments.Size = new System.Drawing.Size(152, 17);
		this.checkBoxIncludeComments.TabIndex = 9;
		this.checkBoxIncludeComments.Text = "Include Comments Section";
		this.checkBoxIncludeComments.UseVisualStyleBackColor = false;
		// 
		// labelReportSubTitle
		// 
		this.labelReportSubTitle.AutoSize = true;
		this.labelReportSubTitle.BackColor = System.Drawing.Color.White;
		this.labelReportSubTitle.Location = new System.Drawing.Point(61, 165);
		this.labelReportSubTitle.Name = "labelReportSubTitle";
		this.labelReportSubTitle.Size = new System.Drawing.Size(52, 13);
		this.labelReportSubTitle.TabIndex = 15;
		this.labelReportSubTitle.Text = "Sub Title:";
		// 
		// labelReportTitle
		// 
		this.labelReportTitle.AutoSize = true;
		this.labelReportTitle.BackColor = System.Drawing.Color.White;
		this.labelReportTitle.Location = new System.Drawing.Point(48, 139);
		this.labelReportTitle.Name = "labelReportTitle";
		this.labelReportTitle.Size = new System.Drawing.Size(65, 13);
		this.labelReportTitle.TabIndex = 14;
		this.labelReportTitle.Text = "Report Title:";
		// 
		// checkBoxIncludeTitlePage
		// 
		this.checkBoxIncludeTitlePage.AutoSize = true;
		this.checkBoxIncludeTitlePage.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeTitlePage.Location = new System.Drawing.Point(35, 113);
		this.checkBoxIncludeTitlePage.Name = "checkBoxIncludeTitlePage";
		this.checkBoxIncludeTitlePage.Size = new System.Drawing.Size(107, 17);
		this.checkBoxIncludeTitlePage.TabIndex = 2;
		this.checkBoxIncludeTitlePage.Text = "Include title page";
		this.checkBoxIncludeTitlePage.UseVisualStyleBackColor = false;
		this.checkBoxIncludeTitlePage.CheckedChanged += new System.EventHandler(this.checkBoxIncludeTitlePage_CheckedChanged);
		// 
		// checkBoxIncludeTemperatureGraph
		// 
		this.checkBoxIncludeTemperatureGraph.AutoSize = true;
		this.checkBoxIncludeTemperatureGraph.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeTemperatureGraph.Location = new System.Drawing.Point(56, 275);
		this.checkBoxIncludeTemperatureGraph.Name = "checkBoxIncludeTemperatureGraph";
		this.checkBoxIncludeTemperatureGraph.Size = new System.Drawing.Size(150, 17);
		this.checkBoxIncludeTemperatureGraph.TabIndex = 8;
		this.checkBoxIncludeTemperatureGraph.Text = "Include temperature graph";
		this.checkBoxIncludeTemperatureGraph.UseVisualStyleBackColor = false;
		// 
		// checkBoxIncludeCrestFactorGraph
		// 
		this.checkBoxIncludeCrestFactorGraph.AutoSize = true;
		this.checkBoxIncludeCrestFactorGraph.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeCrestFactorGraph.Location = new System.Drawing.Point(56, 252);
		this.checkBoxIncludeCrestFactorGraph.Name = "checkBoxIncludeCrestFactorGraph";
		this.checkBoxIncludeCrestFactorGraph.Size = new System.Drawing.Size(169, 17);
		this.checkBoxIncludeCrestFactorGraph.TabIndex = 7;
		this.checkBoxIncludeCrestFactorGraph.Text = "Include crest factor plus graph";
		this.checkBoxIncludeCrestFactorGraph.UseVisualStyleBackColor = false;
		// 
		// checkBoxIncludeVibrationGraph
		// 
		this.checkBoxIncludeVibrationGraph.AutoSize = true;
		this.checkBoxIncludeVibrationGraph.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeVibrationGraph.Location = new System.Drawing.Point(56, 229);
		this.checkBoxIncludeVibrationGraph.Name = "checkBoxIncludeVibrationGraph";
		this.checkBoxIncludeVibrationGraph.Size = new System.Drawing.Size(134, 17);
		this.checkBoxIncludeVibrationGraph.TabIndex = 6;
		this.checkBoxIncludeVibrationGraph.Text = "Include vibration graph";
		this.checkBoxIncludeVibrationGraph.UseVisualStyleBackColor = false;
		// 
		// checkBoxIncludeMeasurementData
		// 
		this.checkBoxIncludeMeasurementData.AutoSize = true;
		this.checkBoxIncludeMeasurementData.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeMeasurementData.Location = new System.Drawing.Point(35, 206);
		this.checkBoxIncludeMeasurementData.Name = "checkBoxIncludeMeasurementData";
		this.checkBoxIncludeMeasurementData.Size = new System.Drawing.Size(163, 17);
		this.checkBoxIncludeMeasurementData.TabIndex = 5;
		this.checkBoxIncludeMeasurementData.Text = "Include Measurement Details";
		this.checkBoxIncludeMeasurementData.UseVisualStyleBackColor = false;
		this.checkBoxIncludeMeasurementData.CheckedChanged += new System.EventHandler(this.checkBoxIncludeMeasurementData_CheckedChanged);
		// 
		// checkBoxIncludeTOC
		// 
		this.checkBoxIncludeTOC.AutoSize = true;
		this.checkBoxIncludeTOC.BackColor = System.Drawing.Color.White;
		this.checkBoxIncludeTOC.Location = new System.Drawing.Point(419, 113);
		this.checkBoxIncludeTOC.Name = "checkBoxIncludeTOC";
		this.checkBoxIncludeTOC.Size = new System.Drawing.Size(148, 17);
		this.checkBoxIncludeTOC.TabIndex = 12;
		this.checkBoxIncludeTOC.Text = "Include Table of Contents";
		this.checkBoxIncludeTOC.UseVisualStyleBackColor = false;
		// 
		// ultraTabPageControl1
		// 
		this.ultraTabPageControl1.Controls.Add(this.checkBoxExcludeNoData);
		this.ultraTabPageControl1.Controls.Add(this.groupBox18);
		this.ultraTabPageControl1.Location = new System.Drawing.Point(102, 1);
		this.ultraTabPageControl1.Name = "ultraTabPageControl1";
		this.ultraTabPageControl1.Size = new System.Drawing.Size(768, 373);
		// 
		// checkBoxExcludeNoData
		// 
		this.checkBoxExcludeNoData.AutoSize = true;
		this.checkBoxExcludeNoData.BackColor = System.Drawing.Color.White;
		this.checkBoxExcludeNoData.Location = new System.Drawing.Point(33, 129);
		this.checkBoxExcludeNoData.Name = "checkBoxExcludeNoData";
		this.checkBoxExcludeNoData.Size = new System.Drawing.Size(304, 17);
		this.checkBoxExcludeNoData.TabIndex = 2;
		this.checkBoxExcludeNoData.Text = "Exclude Machines/Locations having no measurement data";
		this.checkBoxExcludeNoData.UseVisualStyleBackColor = false;
		// 
		// groupBox18
		// 
		this.groupBox18.BackColor = System.Drawing.Color.White;
		this.groupBox18.Controls.Add(this.radButtonMeasurementsInRange);
		this.groupBox18.Controls.Add(this.label7);
		this.groupBox18.Controls.Add(this.numEditLastNDays);
		this.groupBox18.Controls.Add(this.label13);
		this.groupBox18.Controls.Add(this.numEditLastNMeasurements);
		this.groupBox18.Controls.Add(this.radButtonLastNMeasurements);
		this.groupBox18.Controls.Add(this.radButtonAllMeasurements);
		this.groupBox18.Location = new System.Drawing.Point(19, 19);
		this.groupBox18.Name = "groupBox18";
		this.groupBox18.Size = new System.Drawing.Size(465, 93);
		this.groupBox18.TabIndex = 1;
		this.groupBox18.TabStop = false;
		this.groupBox18.Text = "Measurement Data Range";
		// 
		// radButtonMeasurementsInRange
		// 
		this.radButtonMeasurementsInRange.AutoSize = true;
		this.radButtonMeasurementsInRange.Location = new System.Drawing.Point(337, 25);
		this.radButtonMeasurementsInRange.Name = "radButtonMeasurementsInRange";
		this.radButtonMeasurementsInRange.Size = new System.Drawing.Size(83, 17);
		this.radButtonMeasurementsInRange.TabIndex = 2;
		this.radButtonMeasurementsInRange.TabStop = true;
		this.radButtonMeasurementsInRange.Text = "Last N Days";
		this.radButtonMeasurementsInRange.UseVisualStyleBackColor = true;
		// 
		// label7
		// 
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(334, 51);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(24, 13);
		this.label7.TabIndex = 6;
		this.label7.Text = "N =";
		// 
		// numEditLastNDays
		// 
		this.numEditLastNDays.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
		this.numEditLastNDays.Location = new System.Drawing.Point(363, 48);
		this.numEditLastNDays.Name = "numEditLastNDays";
		this.numEditLastNDays.Range = new NationalInstruments.UI.Range(1D, 36500D);
		this.numEditLastNDays.Size = new System.Drawing.Size(66, 20);
		this.numEditLastNDays.TabIndex = 4;
		this.numEditLastNDays.Value = 1D;
		this.numEditLastNDays.BeforeChangeValue += new NationalInstruments.UI.BeforeChangeNumericValueEventHandler(this.numEditLastNDays_BeforeChangeValue);
		// 
		// label13
		// 
		this.label13.AutoSize = true;
		this.label13.Location = new System.Drawing.Point(160, 51);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(24, 13);
		this.label13.TabIndex = 4;
		this.label13.Text = "N =";
		// 
		// numEditLastNMeasurements
		// 
		this.numEditLastNMeasurements.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
		this.numEditLastNMeasurements.Location = new System.Drawing.Point(189, 48);
		this.numEditLastNMeasurements.Name = "numEditLastNMeasurements";
		this.numEditLastNMeasurements.Range = new NationalInstruments.UI.Range(1D, 65536D);
		this.numEditLastNMeasurements.Size = new System.Drawing.Size(66, 20);
		this.numEditLastNMeasurements.TabIndex = 3;
		this.numEditLastNMeasurements.Value = 1D;
		this.numEditLastNMeasurements.BeforeChangeValue += new NationalInstruments.UI.BeforeChangeNumericValueEventHandler(this.numEditLastNMeasurements_BeforeChangeValue);
		// 
		// radButtonLastNMeasurements
		// 
		this.radButtonLastNMeasurements.AutoSize = true;
		this.radButtonLastNMeasurements.Location = new System.Drawing.Point(163, 25);
		this.radButtonLastNMeasurements.Name = "radButtonLastNMeasurements";
		this.radButtonLastNMeasurements.Size = new System.Drawing.Size(128, 17);
		this.radButtonLastNMeasurements.TabIndex = 1;
		this.radButtonLastNMeasurements.TabStop = true;
		this.radButtonLastNMeasurements.Text = "Last N Measurements";
		this.radButtonLastNMeasurements.UseVisualStyleBackColor = true;
		// 
		// radButtonAllMeasurements
		// 
		this.radButtonAllMeasurements.AutoSize = true;
		this.radButtonAllMeasurements.Location = new System.Drawing.Point(14, 25);
		this.radButtonAllMeasurements.Name = "radButtonAllMeasurements";
		this.radButtonAllMeasurements.Size = new System.Drawing.Size(108, 17);
		this.radButtonAllMeasurements.TabIndex = 0;
		this.radButtonAllMeasurements.TabStop = true;
		this.radButtonAllMeasurements.Text = "All Measurements";
		this.radButtonAllMeasurements.UseVisualStyleBackColor = true;
		// 
		// ultraTabPageControl2
		// 
		this.ultraTabPageControl2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.ultraTabPageControl2.Controls.Add(this.buttonProviderBrowseImages);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderLogoImage);
		this.ultraTabPageControl2.Controls.Add(this.label35);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderWebSite);
		this.ultraTabPageControl2.Controls.Add(this.label24);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderFax);
		this.ultraTabPageControl2.Controls.Add(this.label23);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderTelephone);
		this.ultraTabPageControl2.Controls.Add(this.label22);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderContact);
		this.ultraTabPageControl2.Controls.Add(this.label21);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderAddressFive);
		this.ultraTabPageControl2.Controls.Add(this.label20);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderAddressFour);
		this.ultraTabPageControl2.Controls.Add(this.label19);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderAddressThree);
		this.ultraTabPageControl2.Controls.Add(this.label18);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderAddressTwo);
		this.ultraTabPageControl2.Controls.Add(this.label17);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderAddressOne);
		this.ultraTabPageControl2.Controls.Add(this.label16);
		this.ultraTabPageControl2.Controls.Add(this.textBoxProviderCompany);
		this.ultraTabPageControl2.Controls.Add(this.label15);
		this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabPageControl2.Name = "ultraTabPageControl2";
		this.ultraTabPageControl2.Size = new System.Drawing.Size(768, 373);
		// 
		// buttonProviderBrowseImages
		// 
		this.buttonProviderBrowseImages.Location = new System.Drawing.Point(472, 321);
		this.buttonProviderBrowseImages.Name = "buttonProviderBrowseImages";
		this.buttonProviderBrowseImages.Size = new System.Drawing.Size(57, 23);
		this.buttonProviderBrowseImages.TabIndex = 12;
		this.buttonProviderBrowseImages.Text = "Browse";
		this.buttonProviderBrowseImages.UseVisualStyleBackColor = true;
		this.buttonProviderBrowseImages.Click += new System.EventHandler(this.buttonProviderBrowseImageFile_Click);
		// 
		// textBoxProviderLogoImage
		// 
		this.textBoxProviderLogoImage.Location = new System.Drawing.Point(79, 323);
		this.textBoxProviderLogoImage.Name = "textBoxProviderLogoImage";
		this.textBoxProviderLogoImage.Size = new System.Drawing.Size(387, 20);
		this.textBoxProviderLogoImage.TabIndex = 11;
		// 
		// label35
		// 
		this.label35.AutoSize = true;
		this.label35.BackColor = System.Drawing.Color.White;
		this.label35.Location = new System.Drawing.Point(19, 326);
		this.label35.Name = "label35";
		this.label35.Size = new System.Drawing.Size(39, 13);
		this.label35.TabIndex = 28;
		this.label35.Text = "Image:";
		// 
		// textBoxProviderWebSite
		// 
		this.textBoxProviderWebSite.Location = new System.Drawing.Point(79, 188);
		this.textBoxProviderWebSite.Name = "textBoxProviderWebSite";
		this.textBoxProviderWebSite.Size = new System.Drawing.Size(281, 20);
		this.textBoxProviderWebSite.TabIndex = 7;
		// 
		// label24
		// 
		this.label24.AutoSize = true;
		this.label24.BackColor = System.Drawing.Color.White;
		this.label24.Location = new System.Drawing.Point(19, 191);
		this.label24.Name = "label24";
		this.label24.Size = new System.Drawing.Size(54, 13);
		this.label24.TabIndex = 26;
		this.label24.Text = "Web Site:";
		// 
		// textBoxProviderFax
		// 
		this.textBoxProviderFax.Location = new System.Drawing.Point(79, 281);
		this.textBoxProviderFax.Name = "textBoxProviderFax";
		this.textBoxProviderFax.Size = new System.Drawing.Size(227, 20);
		this.textBoxProviderFax.TabIndex = 10;
		// 
		// label23
		// 
		this.label23.AutoSize = true;
		this.label23.BackColor = System.Drawing.Color.White;
		this.label23.Location = new System.Drawing.Point(43, 284);
		this.label23.Name = "label23";
		this.label23.Size = new System.Drawing.Size(30, 13);
		this.label23.TabIndex = 24;
		this.label23.Text = "FAX:";
		// 
		// textBoxProviderTelephone
		// 
		this.textBoxProviderTelephone.Location = new System.Drawing.Point(79, 255);
		this.textBoxProviderTelephone.Name = "textBoxProviderTelephone";
		this.textBoxProviderTelephone.Size = new System.Drawing.Size(227, 20);
		this.textBoxProviderTelephone.TabIndex = 9;
		// 
		// label22
		// 
		this.label22.AutoSize = true;
		this.label22.BackColor = System.Drawing.Color.White;
		this.label22.Location = new System.Drawing.Point(43, 258);
		this.label22.Name = "label22";
		this.label22.Size = new System.Drawing.Size(30, 13);
		this.label22.TabIndex = 22;
		this.label22.Text = "TEL:";
		// 
		// textBoxProviderContact
		// 
		this.textBoxProviderContact.Location = new System.Drawing.Point(79, 229);
		this.textBoxProviderContact.Name = "textBoxProviderContact";
		this.textBoxProviderContact.Size = new System.Drawing.Size(227, 20);
		this.textBoxProviderContact.TabIndex = 8;
		this.textBoxProviderContact.Visible = false;
		// 
		// label21
		// 
		this.label21.AutoSize = true;
		this.label21.BackColor = System.Drawing.Color.White;
		this.label21.Location = new System.Drawing.Point(26, 232);
		this.label21.Name = "label21";
		this.label21.Size = new System.Drawing.Size(47, 13);
		this.label21.TabIndex = 20;
		this.label21.Text = "Contact:";
		this.label21.Visible = false;
		// 
		// textBoxProviderAddressFive
		// 
		this.textBoxProviderAddressFive.Location = new System.Drawing.Point(79, 146);
		this.textBoxProviderAddressFive.Name = "textBoxProviderAddressFive";
		this.textBoxProviderAddressFive.Size = new System.Drawing.Size(281, 20);
		this.textBoxProviderAddressFive.TabIndex = 6;
		// 
		// label20
		// 
		this.label20.AutoSize = true;
		this.label20.BackColor = System.Drawing.Color.White;
		this.label20.Location = new System.Drawing.Point(16, 149);
		this.label20.Name = "label20";
		this.label20.Size = new System.Drawing.Size(57, 13);
		this.label20.TabIndex = 18;
		this.label20.Text = "Address 5:";
		// 
		// textBoxProviderAddressFour
		// 
		this.textBoxProviderAddressFour.Location = new System.Drawing.Point(79, 120);
		this.textBoxProviderAddressFour.Name = "textBoxProviderAddressFour";
		this.textBoxProviderAddressFour.Size = new System.Drawing.Size(281, 20);
		this.textBoxProviderAddressFour.TabIndex = 5;
		// 
		// label19
		// 
		this.label19.AutoSize = true;
		this.label19.BackColor = System.Drawing.Color.White;
		this.label19.Location = new System.Drawing.Point(16, 123);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(57, 13);
		this.label19.TabIndex = 16;
		this.label19.Text = "Address 4:";
		// 
		// textBoxProviderAddressThree
		// 
		this.textBoxProviderAddressThree.Location = new System.Drawing.Point(79, 94);
		this.textBoxProviderAddressThree.Name = "textBoxProviderAddressThree";
		this.textBoxProviderAddressThree.Size = new System.Drawing.Size(281, 20);
		this.textBoxProviderAddressThree.TabIndex = 4;
		// 
		// label18
		// 
		this.label18.AutoSize = true;
		this.label18.BackColor = System.Drawing.Color.White;
		this.label18.Location = new System.Drawing.Point(16, 97);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(57, 13);
		this.label18.TabIndex = 14;
		this.label18.Text = "Address 3:";
		// 
		// textBoxProviderAddressTwo
		// 
		this.textBoxProviderAddressTwo.Location = new System.Drawing.Point(79, 68);
		this.textBoxProviderAddressTwo.Name = "textBoxProviderAddressTwo";
		this.textBoxProviderAddressTwo.Size = new System.Drawing.Size(281, 20);
		this.textBoxProviderAddressTwo.TabIndex = 3;
		// 
		// label17
		// 
		this.label17.AutoSize = true;
		this.label17.BackColor = System.Drawing.Color.White;
		this.label17.Location = new System.Drawing.Point(16, 71);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(57, 13);
		this.label17.TabIndex = 12;
		this.label17.Text = "Address 2:";
		// 
		// textBoxProviderAddressOne
		// 
		this.textBoxProviderAddressOne.Location = new System.Drawing.Point(79, 42);
		this.textBoxProviderAddressOne.Name = "textBoxProviderAddressOne";
		this.textBoxProviderAddressOne.Size = new System.Drawing.Size(281, 20);
		this.textBoxProviderAddressOne.TabIndex = 2;
		// 
		// label16
		// 
		this.label16.AutoSize = true;
		this.label16.BackColor = System.Drawing.Color.White;
		this.label16.Location = new System.Drawing.Point(16, 45);
		this.label16.Name = "label16";
		this.label16.Size = new System.Drawing.Size(57, 13);
		this.label16.TabIndex = 10;
		this.label16.Text = "Address 1:";
		// 
		// textBoxProviderCompany
		// 
		this.textBoxProviderCompany.Location = new System.Drawing.Point(79, 16);
		this.textBoxProviderCompany.Name = "textBoxProviderCompany";
		this.textBoxProviderCompany.Size = new System.Drawing.Size(281, 20);
		this.textBoxProviderCompany.TabIndex = 1;
		// 
		// label15
		// 
		this.label15.AutoSize = true;
		this.label15.BackColor = System.Drawing.Color.White;
		this.label15.Location = new System.Drawing.Point(19, 19);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(54, 13);
		this.label15.TabIndex = 8;
		this.label15.Text = "Company:";
		// 
		// ultraTabPageControl3
		// 
		this.ultraTabPageControl3.Controls.Add(this.label40);
		this.ultraTabPageControl3.Controls.Add(this.label41);
		this.ultraTabPageControl3.Controls.Add(this.label42);
		this.ultraTabPageControl3.Controls.Add(this.buttonClientBrowseImages);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientLogoImage);
		this.ultraTabPageControl3.Controls.Add(this.label36);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientWebSite);
		this.ultraTabPageControl3.Controls.Add(this.label25);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientFax);
		this.ultraTabPageControl3.Controls.Add(this.label26);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientTelephone);
		this.ultraTabPageControl3.Controls.Add(this.label27);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientContact);
		this.ultraTabPageControl3.Controls.Add(this.label28);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientAddressFive);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientAddressFour);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientAddressThree);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientAddressTwo);
		this.ultraTabPageControl3.Controls.Add(this.label32);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientAddressOne);
		this.ultraTabPageControl3.Controls.Add(this.label33);
		this.ultraTabPageControl3.Controls.Add(this.textBoxClientCompany);
		this.ultraTabPageControl3.Controls.Add(this.label34);
		this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabPageControl3.Name = "ultraTabPageControl3";
		this.ultraTabPageControl3.Size = new System.Drawing.Size(768, 373);
		// 
		// label40
		// 
		this.label40.AutoSize = true;
		this.label40.BackColor = System.Drawing.Color.White;
		this.label40.Location = new System.Drawing.Point(16, 152);
		this.label40.Name = "label40";
		this.label40.Size = new System.Drawing.Size(57, 13);
		this.label40.TabIndex = 51;
		this.label40.Text = "Address 5:";
		// 
		// label41
		// 
		this.label41.AutoSize = true;
		this.label41.BackColor = System.Drawing.Color.White;
		this.label41.Location = new System.Drawing.Point(16, 126);
		this.label41.Name = "label41";
		this.label41.Size = new System.Drawing.Size(57, 13);
		this.label41.TabIndex = 50;
		this.label41.Text = "Address 4:";
		// 
		// label42
		// 
		this.label42.AutoSize = true;
		this.label42.BackColor = System.Drawing.Color.White;
		this.label42.Location = new System.Drawing.Point(16, 97);
		this.label42.Name = "label42";
		this.label42.Size = new System.Drawing.Size(57, 13);
		this.label42.TabIndex = 49;
		this.label42.Text = "Address 3:";
		// 
		// buttonClientBrowseImages
		// 
		this.buttonClientBrowseImages.Location = new System.Drawing.Point(469, 322);
		this.buttonClientBrowseImages.Name = "buttonClientBrowseImages";
		this.buttonClientBrowseImages.Size = new System.Drawing.Size(57, 23);
		this.buttonClientBrowseImages.TabIndex = 12;
		this.buttonClientBrowseImages.Text = "Browse";
		this.buttonClientBrowseImages.UseVisualStyleBackColor = true;
		this.buttonClientBrowseImages.Click += new System.EventHandler(this.buttonClientBrowseImage_Click);
		// 
		// textBoxClientLogoImage
		// 
		this.textBoxClientLogoImage.Location = new System.Drawing.Point(76, 324);
		this.textBoxClientLogoImage.Name = "textBoxClientLogoImage";
		this.textBoxClientLogoImage.Size = new System.Drawing.Size(387, 20);
		this.textBoxClientLogoImage.TabIndex = 11;
		// 
		// label36
		// 
		this.label36.AutoSize = true;
		this.label36.BackColor = System.Drawing.Color.White;
		this.label36.Location = new System.Drawing.Point(16, 327);
		this.label36.Name = "label36";
		this.label36.Size = new System.Drawing.Size(39, 13);
		this.label36.TabIndex = 48;
		this.label36.Text = "Image:";
		// 
		// textBoxClientWebSite
		// 
		this.textBoxClientWebSite.Location = new System.Drawing.Point(79, 190);
		this.textBoxClientWebSite.Name = "textBoxClientWebSite";
		this.textBoxClientWebSite.Size = new System.Drawing.Size(281, 20);
		this.textBoxClientWebSite.TabIndex = 7;
		// 
		// label25
		// 
		this.label25.AutoSize = true;
		this.label25.BackColor = System.Drawing.Color.White;
		this.label25.Location = new System.Drawing.Point(19, 193);
		this.label25.Name = "label25";
		this.label25.Size = new System.Drawing.Size(54, 13);
		this.label25.TabIndex = 46;
		this.label25.Text = "Web Site:";
		// 
		// textBoxClientFax
		// 
		this.textBoxClientFax.Location = new System.Drawing.Point(79, 283);
		this.textBoxClientFax.Name = "textBoxClientFax";
		this.textBoxClientFax.Size = new System.Drawing.Size(227, 20);
		this.textBoxClientFax.TabIndex = 10;
		// 
		// label26
		// 
		this.label26.AutoSize = true;
		this.label26.BackColor = System.Drawing.Color.White;
		this.label26.Location = new System.Drawing.Point(43, 286);
		this.label26.Name = "label26";
		this.label26.Size = new System.Drawing.Size(30, 13);
		this.label26.TabIndex = 44;
		this.label26.Text = "FAX:";
		// 
		// textBoxClientTelephone
		// 
		this.textBoxClientTelephone.Location = new System.Drawing.Point(79, 257);
		this.textBoxClientTelephone.Name = "textBoxClientTelephone";
		this.textBoxClientTelephone.Size = new System.Drawing.Size(227, 20);
		this.textBoxClientTelephone.TabIndex = 9;
		// 
		// label27
		// 
		this.label27.AutoSize = true;
		this.label27.BackColor = System.Drawing.Color.White;
		this.label27.Location = new System.Drawing.Point(43, 260);
		this.label27.Name = "label27";
		this.label27.Size = new System.Drawing.Size(30, 13);
		this.label27.TabIndex = 42;
		this.label27.Text = "TEL:";
		// 
		// textBoxClientContact
		// 
		this.textBoxClientContact.Location = new System.Drawing.Point(79, 231);
		this.textBoxClientContact.Name = "textBoxClientContact";
		this.textBoxClientContact.Size = new System.Drawing.Size(227, 20);
		this.textBoxClientContact.TabIndex = 8;
		this.textBoxClientContact.Visible = false;
		// 
		// label28
		// 
		this.label28.AutoSize = true;
		this.label28.BackColor = System.Drawing.Color.White;
		this.label28.Location = new System.Drawing.Point(26, 234);
		this.label28.Name = "label28";
		this.label28.Size = new System.Drawing.Size(47, 13);
		this.label28.TabIndex = 40;
		this.label28.Text = "Contact:";
		this.label28.Visible = false;
		// 
		// textBoxClientAddressFive
		// 
		this.textBoxClientAddressFive.Location = new System.Drawing.Point(79, 149);
		this.textBoxClientAddressFive.Name = "textBoxClientAddressFive";
		this.textBoxClientAddressFive.Size = new System.Drawing.Size(281, 20);
		this.textBoxClientAddressFive.TabIndex = 6;
		// 
		// textBoxClientAddressFour
		// 
		this.textBoxClientAddressFour.Location = new System.Drawing.Point(79, 123);
		this.textBoxClientAddressFour.Name = "textBoxClientAddressFour";
		this.textBoxClientAddressFour.Size = new System.Drawing.Size(281, 20);
		this.textBoxClientAddressFour.TabIndex = 5;
		// 
		// textBoxClientAddressThree
		// 
		this.textBoxClientAddressThree.Location = new System.Drawing.Point(79, 94);
		this.textBoxClientAddressThree.Name = "textBoxClientAddressThree";
		this.textBoxClientAddressThree.Size = new System.Drawing.Size(281, 20);
		this.textBoxClientAddressThree.TabIndex = 4;
		// 
		// textBoxClientAddressTwo
		// 
		this.textBoxClientAddressTwo.Location = new System.Drawing.Point(79, 68);
		this.textBoxClientAddressTwo.Name = "textBoxClientAddressTwo";
		this.textBoxClientAddressTwo.Size = new System.Drawing.Size(281, 20);
		this.textBoxClientAddressTwo.TabIndex = 3;
		// 
		// label32
		// 
		this.label32.AutoSize = true;
		this.label32.BackColor = System.Drawing.Color.White;
		this.label32.Location = new System.Drawing.Point(16, 71);
		this.label32.Name = "label32";
		this.label32.Size = new System.Drawing.Size(57, 13);
		this.label32.TabIndex = 32;
		this.label32.Text = "Address 2:";
		// 
		// textBoxClientAddressOne
		// 
		this.textBoxClientAddressOne.Location = new System.Drawing.Point(79, 42);
		this.textBoxClientAddressOne.Name = "textBoxClientAddressOne";
		this.textBoxClientAddressOne.Size = new System.Drawing.Size(281, 20);
		this.textBoxClientAddressOne.TabIndex = 2;
		// 
		// label33
		// 
		this.label33.AutoSize = true;
		this.label33.BackColor = System.Drawing.Color.White;
		this.label33.Location = new System.Drawing.Point(16, 45);
		this.label33.Name = "label33";
		this.label33.Size = new System.Drawing.Size(57, 13);
		this.label33.TabIndex = 30;
		this.label33.Text = "Address 1:";
		// 
		// textBoxClientCompany
		// 
		this.textBoxClientCompany.Location = new System.Drawing.Point(79, 16);
		this.textBoxClientCompany.Name = "textBoxClientCompany";
		this.textBoxClientCompany.Size = new System.Drawing.Size(281, 20);
		this.textBoxClientCompany.TabIndex = 1;
		// 
		// label34
		// 
		this.label34.AutoSize = true;
		this.label34.BackColor = System.Drawing.Color.White;
		this.label34.Location = new System.Drawing.Point(19, 19);
		this.label34.Name = "label34";
		this.label34.Size = new System.Drawing.Size(54, 13);
		this.label34.TabIndex = 28;
		this.label34.Text = "Company:";
		// 
		// ultraTabPageControl4
		// 
		this.ultraTabPageControl4.Controls.Add(this.buttonUnselecteAllSeverity);
		this.ultraTabPageControl4.Controls.Add(this.buttonSelecteAllSeverity);
		this.ultraTabPageControl4.Controls.Add(this.label14);
		this.ultraTabPageControl4.Controls.Add(this.chkLstBoxSeverity);
		this.ultraTabPageControl4.Controls.Add(this.buttonUnselecteAllCategories);
		this.ultraTabPageControl4.Controls.Add(this.buttonSelecteAllCategories);
		this.ultraTabPageControl4.Controls.Add(this.label9);
		this.ultraTabPageControl4.Controls.Add(this.chkLstBoxMachineCategories);
		this.ultraTabPageControl4.Controls.Add(this.shapeContainer1);
		this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabPageControl4.Name = "ultraTabPageControl4";
		this.ultraTabPageControl4.Size = new System.Drawing.Size(768, 373);
		// 
		// buttonUnselecteAllSeverity
		// 
		this.buttonUnselecteAllSeverity.Location = new System.Drawing.Point(554, 300);
		this.buttonUnselecteAllSeverity.Name = "buttonUnselecteAllSeverity";
		this.buttonUnselecteAllSeverity.Size = new System.Drawing.Size(75, 23);
		this.buttonUnselecteAllSeverity.TabIndex = 6;
		this.buttonUnselecteAllSeverity.Text = "Unselect All";
		this.buttonUnselecteAllSeverity.UseVisualStyleBackColor = true;
		this.buttonUnselecteAllSeverity.Click += new System.EventHandler(this.buttonUnselecteAllSeverity_Click);
		// 
		// buttonSelecteAllSeverity
		// 
		this.buttonSelecteAllSeverity.Location = new System.Drawing.Point(473, 300);
		this.buttonSelecteAllSeverity.Name = "buttonSelecteAllSeverity";
		this.buttonSelecteAllSeverity.Size = new System.Drawing.Size(75, 23);
		this.buttonSelecteAllSeverity.TabIndex = 5;
		this.buttonSelecteAllSeverity.Text = "Select All";
		this.buttonSelecteAllSeverity.UseVisualStyleBackColor = true;
		this.buttonSelecteAllSeverity.Click += new System.EventHandler(this.buttonSelecteAllSeverity_Click);
		// 
		// label14
		// 
		this.label14.AutoSize = true;
		this.label14.BackColor = System.Drawing.Color.White;
		this.label14.Location = new System.Drawing.Point(352, 19);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(82, 13);
		this.label14.TabIndex = 19;
		this.label14.Text = "Severity Levels:";
		// 
		// chkLstBoxSeverity
		// 
		this.chkLstBoxSeverity.CheckOnClick = true;
		this.chkLstBoxSeverity.FormattingEnabled = true;
		this.chkLstBoxSeverity.Location = new System.Drawing.Point(355, 35);
		this.chkLstBoxSeverity.Name = "chkLstBoxSeverity";
		this.chkLstBoxSeverity.Size = new System.Drawing.Size(285, 259);
		this.chkLstBoxSeverity.TabIndex = 4;
		// 
		// buttonUnselecteAllCategories
		// 
		this.buttonUnselecteAllCategories.Location = new System.Drawing.Point(216, 300);
		this.buttonUnselecteAllCategories.Name = "buttonUnselecteAllCategories";
		this.buttonUnselecteAllCategories.Size = new System.Drawing.Size(75, 23);
		this.buttonUnselecteAllCategories.TabIndex = 3;
		this.buttonUnselecteAllCategories.Text = "Unselect All";
		this.buttonUnselecteAllCategories.UseVisualStyleBackColor = true;
		this.buttonUnselecteAllCategories.Click += new System.EventHandler(this.buttonUnselecteAllCategories_Click);
		// 
		// buttonSelecteAllCategories
		// 
		this.buttonSelecteAllCategories.Location = new System.Drawing.Point(135, 300);
		this.buttonSelecteAllCategories.Name = "buttonSelecteAllCategories";
		this.buttonSelecteAllCategories.Size = new System.Drawing.Size(75, 23);
		this.buttonSelecteAllCategories.TabIndex = 2;
		this.buttonSelecteAllCategories.Text = "Select All";
		this.buttonSelecteAllCategories.UseVisualStyleBackColor = true;
		this.buttonSelecteAllCategories.Click += new System.EventHandler(this.buttonSelecteAllCategories_Click);
		// 
		// label9
		// 
		this.label9.AutoSize = true;
		this.label9.BackColor = System.Drawing.Color.White;
		this.label9.Location = new System.Drawing.Point(19, 19);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(104, 13);
		this.label9.TabIndex = 15;
		this.label9.Text = "Machine Categories:";
		// 
		// chkLstBoxMachineCategories
		// 
		this.chkLstBoxMachineCategories.CheckOnClick = true;
		this.chkLstBoxMachineCategories.FormattingEnabled = true;
		this.chkLstBoxMachineCategories.Location = new System.Drawing.Point(22, 35);
		this.chkLstBoxMachineCategories.Name = "chkLstBoxMachineCategories";
		this.chkLstBoxMachineCategories.Size = new System.Drawing.Size(285, 259);
		this.chkLstBoxMachineCategories.TabIndex = 1;
		// 
		// shapeContainer1
		// 
		this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
		this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
		this.shapeContainer1.Name = "shapeContainer1";
		this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
		this.lineShape1});
		this.shapeContainer1.Size = new System.Drawing.Size(768, 373);
		this.shapeContainer1.TabIndex = 22;
		this.shapeContainer1.TabStop = false;
		// 
		// lineShape1
		// 
		this.lineShape1.Name = "lineShape1";
		this.lineShape1.X1 = 332;
		this.lineShape1.X2 = 332;
		this.lineShape1.Y1 = 18;
		this.lineShape1.Y2 = 334;
		// 
		// ultraTabPageControl5
		// 
		this.ultraTabPageControl5.Controls.Add(this.comboBoxSortBy);
		this.ultraTabPageControl5.Controls.Add(this.label37);
		this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabPageControl5.Name = "ultraTabPageControl5";
		this.ultraTabPageControl5.Size = new System.Drawing.Size(768, 373);
		// 
		// comboBoxSortBy
		// 
		this.comboBoxSortBy.FormattingEnabled = true;
		this.comboBoxSortBy.Location = new System.Drawing.Point(69, 16);
		this.comboBoxSortBy.Name = "comboBoxSortBy";
		this.comboBoxSortBy.Size = new System.Drawing.Size(237, 21);
		this.comboBoxSortBy.TabIndex = 1;
		// 
		// label37
		// 
		this.label37.AutoSize = true;
		this.label37.BackColor = System.Drawing.Color.White;
		this.label37.Location = new System.Drawing.Point(19, 19);
		this.label37.Name = "label37";
		this.label37.Size = new System.Drawing.Size(44, 13);
		this.label37.TabIndex = 29;
		this.label37.Text = "Sort By:";
		// 
		// ultraTabPageControl6
		// 
		this.ultraTabPageControl6.Controls.Add(this.groupBox2);
		this.ultraTabPageControl6.Controls.Add(this.groupBox1);
		this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabPageControl6.Name = "ultraTabPageControl6";
		this.ultraTabPageControl6.Size = new System.Drawing.Size(768, 373);
		// 
		// groupBox2
		// 
		this.groupBox2.BackColor = System.Drawing.Color.White;
		this.groupBox2.Controls.Add(this.groupBox4);
		this.groupBox2.Location = new System.Drawing.Point(387, 19);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(362, 289);
		this.groupBox2.TabIndex = 2;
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
		this.groupBox4.Location = new System.Drawing.Point(6, 19);
		this.groupBox4.Name = "groupBox4";
		this.groupBox4.Size = new System.Drawing.Size(323, 136);
		this.groupBox4.TabIndex = 1;
		this.groupBox4.TabStop = false;
		this.groupBox4.Text = "Severity Criteria Display:";
		// 
		// pictureBox4
		// 
		this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox4.Image = global::VMM.Properties.Resources.ColorCell;
		this.pictureBox4.Location = new System.Drawing.Point(226, 53);
		this.pictureBox4.Name = "pictureBox4";
		this.pictureBox4.Size = new System.Drawing.Size(89, 64);
		this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox4.TabIndex = 5;
		this.pictureBox4.TabStop = false;
		// 
		// pictureBox5
		// 
		this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox5.Image = global::VMM.Properties.Resources.ColorText;
		this.pictureBox5.Location = new System.Drawing.Point(113, 53);
		this.pictureBox5.Name = "pictureBox5";
		this.pictureBox5.Size = new System.Drawing.Size(89, 64);
		this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox5.TabIndex = 4;
		this.pictureBox5.TabStop = false;
		// 
		// pictureBox6
		// 
		this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox6.Location = new System.Drawing.Point(9, 53);
		this.pictureBox6.Name = "pictureBox6";
		this.pictureBox6.Size = new System.Drawing.Size(89, 64);
		this.pictureBox6.TabIndex = 3;
		this.pictureBox6.TabStop = false;
		// 
		// radButtonVibTableSeverityDisplayColorCells
		// 
		this.radButtonVibTableSeverityDisplayColorCells.AutoSize = true;
		this.radButtonVibTableSeverityDisplayColorCells.Location = new System.Drawing.Point(226, 30);
		this.radButtonVibTableSeverityDisplayColorCells.Name = "radButtonVibTableSeverityDisplayColorCells";
		this.radButtonVibTableSeverityDisplayColorCells.Size = new System.Drawing.Size(74, 17);
		this.radButtonVibTableSeverityDisplayColorCells.TabIndex = 3;
		this.radButtonVibTableSeverityDisplayColorCells.TabStop = true;
		this.radButtonVibTableSeverityDisplayColorCells.Text = "Color Cells";
		this.radButtonVibTableSeverityDisplayColorCells.UseVisualStyleBackColor = true;
		// 
		// radButtonVibTableSeverityDisplayColorText
		// 
		this.radButtonVibTableSeverityDisplayColorText.AutoSize = true;
		this.radButtonVibTableSeverityDisplayColorText.Location = new System.Drawing.Point(113, 30);
		this.radButtonVibTableSeverityDisplayColorText.Name = "radButtonVibTableSeverityDisplayColorText";
		this.radButtonVibTableSeverityDisplayColorText.Size = new System.Drawing.Size(73, 17);
		this.radButtonVibTableSeverityDisplayColorText.TabIndex = 2;
		this.radButtonVibTableSeverityDisplayColorText.TabStop = true;
		this.radButtonVibTableSeverityDisplayColorText.Text = "Color Text";
		this.radButtonVibTableSeverityDisplayColorText.UseVisualStyleBackColor = true;
		// 
		// radButtonVibTableSeverityDisplayNone
		// 
		this.radButtonVibTableSeverityDisplayNone.AutoSize = true;
		this.radButtonVibTableSeverityDisplayNone.Location = new System.Drawing.Point(9, 30);
		this.radButtonVibTableSeverityDisplayNone.Name = "radButtonVibTableSeverityDisplayNone";
		this.radButtonVibTableSeverityDisplayNone.Size = new System.Drawing.Size(51, 17);
		this.radButtonVibTableSeverityDisplayNone.TabIndex = 1;
		this.radButtonVibTableSeverityDisplayNone.TabStop = true;
		this.radButtonVibTableSeverityDisplayNone.Text = "None";
		this.radButtonVibTableSeverityDisplayNone.UseVisualStyleBackColor = true;
		// 
		// groupBox1
		// 
		this.groupBox1.BackColor = System.Drawing.Color.White;
		this.groupBox1.Controls.Add(this.groupBox5);
		this.groupBox1.Controls.Add(this.groupBoxYAxis);
		this.groupBox1.Location = new System.Drawing.Point(19, 19);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(362, 289);
		this.groupBox1.TabIndex = 1;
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
		this.groupBox5.Location = new System.Drawing.Point(6, 19);
		this.groupBox5.Name = "groupBox5";
		this.groupBox5.Size = new System.Drawing.Size(323, 136);
		this.groupBox5.TabIndex = 1;
		this.groupBox5.TabStop = false;
		this.groupBox5.Text = "Severity Criteria Display:";
		// 
		// pictureBox3
		// 
		this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox3.ErrorImage = null;
		this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
		this.pictureBox3.InitialImage = null;
		this.pictureBox3.Location = new System.Drawing.Point(113, 53);
		this.pictureBox3.Name = "pictureBox3";
		this.pictureBox3.Size = new System.Drawing.Size(89, 64);
		this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox3.TabIndex = 5;
		this.pictureBox3.TabStop = false;
		// 
		// pictureBox2
		// 
		this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox2.ErrorImage = null;
		this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
		this.pictureBox2.Location = new System.Drawing.Point(225, 53);
		this.pictureBox2.Name = "pictureBox2";
		this.pictureBox2.Size = new System.Drawing.Size(89, 64);
		this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox2.TabIndex = 4;
		this.pictureBox2.TabStop = false;
		// 
		// pictureBox1
		// 
		this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox1.Location = new System.Drawing.Point(9, 53);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(89, 64);
		this.pictureBox1.TabIndex = 3;
		this.pictureBox1.TabStop = false;
		// 
		// radButtonVibGraphSeverityDisplayBands
		// 
		this.radButtonVibGraphSeverityDisplayBands.AutoSize = true;
		this.radButtonVibGraphSeverityDisplayBands.Location = new System.Drawing.Point(226, 30);
		this.radButtonVibGraphSeverityDisplayBands.Name = "radButtonVibGraphSeverityDisplayBands";
		this.radButtonVibGraphSeverityDisplayBands.Size = new System.Drawing.Size(82, 17);
		this.radButtonVibGraphSeverityDisplayBands.TabIndex = 3;
		this.radButtonVibGraphSeverityDisplayBands.TabStop = true;
		this.radButtonVibGraphSeverityDisplayBands.Text = "Color Bands";
		this.radButtonVibGraphSeverityDisplayBands.UseVisualStyleBackColor = true;
		// 
		// radButtonVibGraphSeverityDisplayLines
		// 
		this.radButtonVibGraphSeverityDisplayLines.AutoSize = true;
		this.radButtonVibGraphSeverityDisplayLines.Location = new System.Drawing.Point(113, 30);
		this.radButtonVibGraphSeverityDisplayLines.Name = "radButtonVibGraphSeverityDisplayLines";
		this.radButtonVibGraphSeverityDisplayLines.Size = new System.Drawing.Size(50, 17);
		this.radButtonVibGraphSeverityDisplayLines.TabIndex = 2;
		this.radButtonVibGraphSeverityDisplayLines.TabStop = true;
		this.radButtonVibGraphSeverityDisplayLines.Text = "Lines";
		this.radButtonVibGraphSeverityDisplayLines.UseVisualStyleBackColor = true;
		// 
		// radButtonVibGraphSeverityDisplayNone
		// 
		this.radButtonVibGraphSeverityDisplayNone.AutoSize = true;
		this.radButtonVibGraphSeverityDisplayNone.Location = new System.Drawing.Point(9, 30);
		this.radButtonVibGraphSeverityDisplayNone.Name = "radButtonVibGraphSeverityDisplayNone";
		this.radButtonVibGraphSeverityDisplayNone.Size = new System.Drawing.Size(51, 17);
		this.radButtonVibGraphSeverityDisplayNone.TabIndex = 1;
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
		this.groupBoxYAxis.Location = new System.Drawing.Point(6, 161);
		this.groupBoxYAxis.Name = "groupBoxYAxis";
		this.groupBoxYAxis.Size = new System.Drawing.Size(185, 118);
		this.groupBoxYAxis.TabIndex = 2;
		this.groupBoxYAxis.TabStop = false;
		this.groupBoxYAxis.Text = "Y Axis Scale:";
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(6, 81);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(59, 13);
		this.label3.TabIndex = 12;
		this.label3.Text = "Y Axis Min:";
		// 
		// numEditVibYAxisMin
		// 
		this.numEditVibYAxisMin.Location = new System.Drawing.Point(81, 78);
		this.numEditVibYAxisMin.Name = "numEditVibYAxisMin";
		this.numEditVibYAxisMin.Size = new System.Drawing.Size(81, 20);
		this.numEditVibYAxisMin.TabIndex = 3;
		this.numEditVibYAxisMin.Enter += new System.EventHandler(this.numEditVibYAxisMin_Enter);
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(6, 55);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(62, 13);
		this.label2.TabIndex = 10;
		this.label2.Text = "Y Axis Max:";
		// 
		// numEditVibYAxisMax
		// 
		this.numEditVibYAxisMax.Location = new System.Drawing.Point(81, 52);
		this.numEditVibYAxisMax.Name = "numEditVibYAxisMax";
		this.numEditVibYAxisMax.Size = new System.Drawing.Size(81, 20);
		this.numEditVibYAxisMax.TabIndex = 2;
		this.numEditVibYAxisMax.Enter += new System.EventHandler(this.numEditVibYAxisMax_Enter);
		// 
		// comboBoxVibYAxisScaleMode
		// 
		this.comboBoxVibYAxisScaleMode.FormattingEnabled = true;
		this.comboBoxVibYAxisScaleMode.Location = new System.Drawing.Point(81, 25);
		this.comboBoxVibYAxisScaleMode.Name = "comboBoxVibYAxisScaleMode";
		this.comboBoxVibYAxisScaleMode.Size = new System.Drawing.Size(81, 21);
		this.comboBoxVibYAxisScaleMode.TabIndex = 1;
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(6, 28);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(67, 13);
		this.label1.TabIndex = 7;
		this.label1.Text = "Scale Mode:";
		// 
		// ultraTabPageControl7
		// 
		this.ultraTabPageControl7.Controls.Add(this.groupBox3);
		this.ultraTabPageControl7.Controls.Add(this.groupBox7);
		this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabPageControl7.Name = "ultraTabPageControl7";
		this.ultraTabPageControl7.Size = new System.Drawing.Size(768, 373);
		// 
		// groupBox3
		// 
		this.groupBox3.BackColor = System.Drawing.Color.White;
		this.groupBox3.Controls.Add(this.groupBox6);
		this.groupBox3.Location = new System.Drawing.Point(387, 19);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Size = new System.Drawing.Size(362, 289);
		this.groupBox3.TabIndex = 2;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "Table";
		// 
		// groupBox6
		// 
		this.groupBox6.Controls.Add(this.pictureBox7);
		this.groupBox6.Controls.Add(this.pictureBox8);
		this.groupBox6.Controls.Add(this.pictureBox9);
		this.groupBox6.Controls.Add(this.radButtonCFTableSeverityDisplayColorCells);
		this.groupBox6.Controls.Add(this.radButtonCFTableSeverityDisplayColorText);
		this.groupBox6.Controls.Add(this.radButtonCFTableSeverityDisplayNone);
		this.groupBox6.Location = new System.Drawing.Point(6, 19);
		this.groupBox6.Name = "groupBox6";
		this.groupBox6.Size = new System.Drawing.Size(323, 136);
		this.groupBox6.TabIndex = 1;
		this.groupBox6.TabStop = false;
		this.groupBox6.Text = "Severity Criteria Display:";
		// 
		// pictureBox7
		// 
		this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox7.Image = global::VMM.Properties.Resources.ColorCell;
		this.pictureBox7.Location = new System.Drawing.Point(226, 53);
		this.pictureBox7.Name = "pictureBox7";
		this.pictureBox7.Size = new System.Drawing.Size(89, 64);
		this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox7.TabIndex = 5;
		this.pictureBox7.TabStop = false;
		// 
		// pictureBox8
		// 
		this.pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox8.Image = global::VMM.Properties.Resources.ColorText;
		this.pictureBox8.Location = new System.Drawing.Point(113, 53);
		this.pictureBox8.Name = "pictureBox8";
		this.pictureBox8.Size = new System.Drawing.Size(89, 64);
		this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox8.TabIndex = 4;
		this.pictureBox8.TabStop = false;
		// 
		// pictureBox9
		// 
		this.pictureBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox9.Location = new System.Drawing.Point(9, 53);
		this.pictureBox9.Name = "pictureBox9";
		this.pictureBox9.Size = new System.Drawing.Size(89, 64);
		this.pictureBox9.TabIndex = 3;
		this.pictureBox9.TabStop = false;
		// 
		// radButtonCFTableSeverityDisplayColorCells
		// 
		this.radButtonCFTableSeverityDisplayColorCells.AutoSize = true;
		this.radButtonCFTableSeverityDisplayColorCells.Location = new System.Drawing.Point(226, 30);
		this.radButtonCFTableSeverityDisplayColorCells.Name = "radButtonCFTableSeverityDisplayColorCells";
		this.radButtonCFTableSeverityDisplayColorCells.Size = new System.Drawing.Size(74, 17);
		this.radButtonCFTableSeverityDisplayColorCells.TabIndex = 3;
		this.radButtonCFTableSeverityDisplayColorCells.TabStop = true;
		this.radButtonCFTableSeverityDisplayColorCells.Text = "Color Cells";
		this.radButtonCFTableSeverityDisplayColorCells.UseVisualStyleBackColor = true;
		// 
		// radButtonCFTableSeverityDisplayColorText
		// 
		this.radButtonCFTableSeverityDisplayColorText.AutoSize = true;
		this.radButtonCFTableSeverityDisplayColorText.Location = new System.Drawing.Point(113, 30);
		this.radButtonCFTableSeverityDisplayColorText.Name = "radButtonCFTableSeverityDisplayColorText";
		this.radButtonCFTableSeverityDisplayColorText.Size = new System.Drawing.Size(73, 17);
		this.radButtonCFTableSeverityDisplayColorText.TabIndex = 2;
		this.radButtonCFTableSeverityDisplayColorText.TabStop = true;
		this.radButtonCFTableSeverityDisplayColorText.Text = "Color Text";
		this.radButtonCFTableSeverityDisplayColorText.UseVisualStyleBackColor = true;
		// 
		// radButtonCFTableSeverityDisplayNone
		// 
		this.radButtonCFTableSeverityDisplayNone.AutoSize = true;
		this.radButtonCFTableSeverityDisplayNone.Location = new System.Drawing.Point(9, 30);
		this.radButtonCFTableSeverityDisplayNone.Name = "radButtonCFTableSeverityDisplayNone";
		this.radButtonCFTableSeverityDisplayNone.Size = new System.Drawing.Size(51, 17);
		this.radButtonCFTableSeverityDisplayNone.TabIndex = 1;
		this.radButtonCFTableSeverityDisplayNone.TabStop = true;
		this.radButtonCFTableSeverityDisplayNone.Text = "None";
		this.radButtonCFTableSeverityDisplayNone.UseVisualStyleBackColor = true;
		// 
		// groupBox7
		// 
		this.groupBox7.BackColor = System.Drawing.Color.White;
		this.groupBox7.Controls.Add(this.groupBox8);
		this.groupBox7.Controls.Add(this.groupBox9);
		this.groupBox7.Location = new System.Drawing.Point(19, 19);
		this.groupBox7.Name = "groupBox7";
		this.groupBox7.Size = new System.Drawing.Size(362, 289);
		this.groupBox7.TabIndex = 1;
		this.groupBox7.TabStop = false;
		this.groupBox7.Text = "Graph";
		// 
		// groupBox8
		// 
		this.groupBox8.Controls.Add(this.pictureBox10);
		this.groupBox8.Controls.Add(this.pictureBox11);
		this.groupBox8.Controls.Add(this.pictureBox12);
		this.groupBox8.Controls.Add(this.radButtonCFGraphSeverityDisplayBands);
		this.groupBox8.Controls.Add(this.radButtonCFGraphSeverityDisplayLines);
		this.groupBox8.Controls.Add(this.radButtonCFGraphSeverityDisplayNone);
		this.groupBox8.Location = new System.Drawing.Point(6, 19);
		this.groupBox8.Name = "groupBox8";
		this.groupBox8.Size = new System.Drawing.Size(323, 136);
		this.groupBox8.TabIndex = 1;
		this.groupBox8.TabStop = false;
		this.groupBox8.Text = "Severity Criteria Display:";
		// 
		// pictureBox10
		// 
		this.pictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox10.ErrorImage = null;
		this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
		this.pictureBox10.InitialImage = null;
		this.pictureBox10.Location = new System.Drawing.Point(113, 53);
		this.pictureBox10.Name = "pictureBox10";
		this.pictureBox10.Size = new System.Drawing.Size(89, 64);
		this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox10.TabIndex = 5;
		this.pictureBox10.TabStop = false;
		// 
		// pictureBox11
		// 
		this.pictureBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox11.ErrorImage = null;
		this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
		this.pictureBox11.Location = new System.Drawing.Point(225, 53);
		this.pictureBox11.Name = "pictureBox11";
		this.pictureBox11.Size = new System.Drawing.Size(89, 64);
		this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox11.TabIndex = 4;
		this.pictureBox11.TabStop = false;
		// 
		// pictureBox12
		// 
		this.pictureBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox12.Location = new System.Drawing.Point(9, 53);
		this.pictureBox12.Name = "pictureBox12";
		this.pictureBox12.Size = new System.Drawing.Size(89, 64);
		this.pictureBox12.TabIndex = 3;
		this.pictureBox12.TabStop = false;
		// 
		// radButtonCFGraphSeverityDisplayBands
		// 
		this.radButtonCFGraphSeverityDisplayBands.AutoSize = true;
		this.radButtonCFGraphSeverityDisplayBands.Location = new System.Drawing.Point(226, 30);
		this.radButtonCFGraphSeverityDisplayBands.Name = "radButtonCFGraphSeverityDisplayBands";
		this.radButtonCFGraphSeverityDisplayBands.Size = new System.Drawing.Size(82, 17);
		this.radButtonCFGraphSeverityDisplayBands.TabIndex = 3;
		this.radButtonCFGraphSeverityDisplayBands.TabStop = true;
		this.radButtonCFGraphSeverityDisplayBands.Text = "Color Bands";
		this.radButtonCFGraphSeverityDisplayBands.UseVisualStyleBackColor = true;
		// 
		// radButtonCFGraphSeverityDisplayLines
		// 
		this.radButtonCFGraphSeverityDisplayLines.AutoSize = true;
		this.radButtonCFGraphSeverityDisplayLines.Location = new System.Drawing.Point(113, 30);
		this.radButtonCFGraphSeverityDisplayLines.Name = "radButtonCFGraphSeverityDisplayLines";
		this.radButtonCFGraphSeverityDisplayLines.Size = new System.Drawing.Size(50, 17);
		this.radButtonCFGraphSeverityDisplayLines.TabIndex = 2;
		this.radButtonCFGraphSeverityDisplayLines.TabStop = true;
		this.radButtonCFGraphSeverityDisplayLines.Text = "Lines";
		this.radButtonCFGraphSeverityDisplayLines.UseVisualStyleBackColor = true;
		// 
		// radButtonCFGraphSeverityDisplayNone
		// 
		this.radButtonCFGraphSeverityDisplayNone.AutoSize = true;
		this.radButtonCFGraphSeverityDisplayNone.Location = new System.Drawing.Point(9, 30);
		this.radButtonCFGraphSeverityDisplayNone.Name = "radButtonCFGraphSeverityDisplayNone";
		this.radButtonCFGraphSeverityDisplayNone.Size = new System.Drawing.Size(51, 17);
		this.radButtonCFGraphSeverityDisplayNone.TabIndex = 1;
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
		this.groupBox9.Location = new System.Drawing.Point(6, 161);
		this.groupBox9.Name = "groupBox9";
		this.groupBox9.Size = new System.Drawing.Size(185, 118);
		this.groupBox9.TabIndex = 2;
		this.groupBox9.TabStop = false;
		this.groupBox9.Text = "Y Axis Scale:";
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(6, 81);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(59, 13);
		this.label4.TabIndex = 12;
		this.label4.Text = "Y Axis Min:";
		// 
		// numEditCFYAxisMin
		// 
		this.numEditCFYAxisMin.Location = new System.Drawing.Point(81, 78);
		this.numEditCFYAxisMin.Name = "numEditCFYAxisMin";
		this.numEditCFYAxisMin.Size = new System.Drawing.Size(81, 20);
		this.numEditCFYAxisMin.TabIndex = 3;
		this.numEditCFYAxisMin.Enter += new System.EventHandler(this.numEditCFYAxisMin_Enter);
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(6, 55);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(62, 13);
		this.label5.TabIndex = 10;
		this.label5.Text = "Y Axis Max:";
		// 
		// numEditCFYAxisMax
		// 
		this.numEditCFYAxisMax.Location = new System.Drawing.Point(81, 52);
		this.numEditCFYAxisMax.Name = "numEditCFYAxisMax";
		this.numEditCFYAxisMax.Size = new System.Drawing.Size(81, 20);
		this.numEditCFYAxisMax.TabIndex = 2;
		this.numEditCFYAxisMax.Enter += new System.EventHandler(this.numEditCFYAxisMax_Enter);
		// 
		// comboBoxCFYAxisScaleMode
		// 
		this.comboBoxCFYAxisScaleMode.FormattingEnabled = true;
		this.comboBoxCFYAxisScaleMode.Location = new System.Drawing.Point(81, 25);
		this.comboBoxCFYAxisScaleMode.Name = "comboBoxCFYAxisScaleMode";
		this.comboBoxCFYAxisScaleMode.Size = new System.Drawing.Size(81, 21);
		this.comboBoxCFYAxisScaleMode.TabIndex = 1;
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(6, 28);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(67, 13);
		this.label6.TabIndex = 7;
		this.label6.Text = "Scale Mode:";
		// 
		// ultraTabPageControl8
		// 
		this.ultraTabPageControl8.Controls.Add(this.groupBox13);
		this.ultraTabPageControl8.Controls.Add(this.groupBox15);
		this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabPageControl8.Name = "ultraTabPageControl8";
		this.ultraTabPageControl8.Size = new System.Drawing.Size(768, 373);
		// 
		// groupBox13
		// 
		this.groupBox13.BackColor = System.Drawing.Color.White;
		this.groupBox13.Controls.Add(this.label8);
		this.groupBox13.Controls.Add(this.comboBoxTemperatureUnits);
		this.groupBox13.Location = new System.Drawing.Point(230, 19);
		this.groupBox13.Name = "groupBox13";
		this.groupBox13.Size = new System.Drawing.Size(188, 69);
		this.groupBox13.TabIndex = 2;
		this.groupBox13.TabStop = false;
		this.groupBox13.Text = "Temperature Units";
		// 
		// label8
		// 
		this.label8.AutoSize = true;
		this.label8.Location = new System.Drawing.Point(15, 30);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(31, 13);
		this.label8.TabIndex = 8;
		this.label8.Text = "Units";
		// 
		// comboBoxTemperatureUnits
		// 
		this.comboBoxTemperatureUnits.FormattingEnabled = true;
		this.comboBoxTemperatureUnits.Location = new System.Drawing.Point(52, 27);
		this.comboBoxTemperatureUnits.Name = "comboBoxTemperatureUnits";
		this.comboBoxTemperatureUnits.Size = new System.Drawing.Size(116, 21);
		this.comboBoxTemperatureUnits.TabIndex = 0;
		// 
		// groupBox15
		// 
		this.groupBox15.BackColor = System.Drawing.Color.White;
		this.groupBox15.Controls.Add(this.groupBox17);
		this.groupBox15.Location = new System.Drawing.Point(19, 19);
		this.groupBox15.Name = "groupBox15";
		this.groupBox15.Size = new System.Drawing.Size(205, 155);
		this.groupBox15.TabIndex = 1;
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
		this.groupBox17.Location = new System.Drawing.Point(10, 23);
		this.groupBox17.Name = "groupBox17";
		this.groupBox17.Size = new System.Drawing.Size(185, 118);
		this.groupBox17.TabIndex = 1;
		this.groupBox17.TabStop = false;
		this.groupBox17.Text = "Y Axis Scale:";
		// 
		// label10
		// 
		this.label10.AutoSize = true;
		this.label10.Location = new System.Drawing.Point(6, 81);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(59, 13);
		this.label10.TabIndex = 12;
		this.label10.Text = "Y Axis Min:";
		// 
		// numEditTemperatureYAxisMin
		// 
		this.numEditTemperatureYAxisMin.Location = new System.Drawing.Point(81, 78);
		this.numEditTemperatureYAxisMin.Name = "numEditTemperatureYAxisMin";
		this.numEditTemperatureYAxisMin.Size = new System.Drawing.Size(81, 20);
		this.numEditTemperatureYAxisMin.TabIndex = 3;
		this.numEditTemperatureYAxisMin.Enter += new System.EventHandler(this.numEditTemperatureYAxisMin_Enter);
		// 
		// label11
		// 
		this.label11.AutoSize = true;
		this.label11.Location = new System.Drawing.Point(6, 55);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(62, 13);
		this.label11.TabIndex = 10;
		this.label11.Text = "Y Axis Max:";
		// 
		// numEditTemperatureYAxisMax
		// 
		this.numEditTemperatureYAxisMax.Location = new System.Drawing.Point(81, 52);
		this.numEditTemperatureYAxisMax.Name = "numEditTemperatureYAxisMax";
		this.numEditTemperatureYAxisMax.Size = new System.Drawing.Size(81, 20);
		this.numEditTemperatureYAxisMax.TabIndex = 2;
		this.numEditTemperatureYAxisMax.Enter += new System.EventHandler(this.numEditTemperatureYAxisMax_Enter);
		// 
		// comboBoxTemperatureYAxisScaleMode
		// 
		this.comboBoxTemperatureYAxisScaleMode.FormattingEnabled = true;
		this.comboBoxTemperatureYAxisScaleMode.Location = new System.Drawing.Point(81, 25);
		this.comboBoxTemperatureYAxisScaleMode.Name = "comboBoxTemperatureYAxisScaleMode";
		this.comboBoxTemperatureYAxisScaleMode.Size = new System.Drawing.Size(81, 21);
		this.comboBoxTemperatureYAxisScaleMode.TabIndex = 1;
		// 
		// label12
		// 
		this.label12.AutoSize = true;
		this.label12.Location = new System.Drawing.Point(6, 28);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(67, 13);
		this.label12.TabIndex = 7;
		this.label12.Text = "Scale Mode:";
		// 
		// ultraTabControl1
		// 
		this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl7);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl8);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl9);
		this.ultraTabControl1.Location = new System.Drawing.Point(12, 12);
		this.ultraTabControl1.Name = "ultraTabControl1";
		appearance1.BackColor = System.Drawing.Color.White;
		this.ultraTabControl1.SelectedTabAppearance = appearance1;
		this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
		this.ultraTabControl1.Size = new System.Drawing.Size(873, 377);
		this.ultraTabControl1.TabIndex = 0;
		this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
		ultraTab1.TabPage = this.ultraTabPageControl9;
		ultraTab1.Text = "General";
		ultraTab2.TabPage = this.ultraTabPageControl1;
		ultraTab2.Text = "Measurements";
		ultraTab3.TabPage = this.ultraTabPageControl2;
		ultraTab3.Text = "Service Provider";
		ultraTab4.TabPage = this.ultraTabPageControl3;
		ultraTab4.Text = "Client Information";
		ultraTab5.TabPage = this.ultraTabPageControl4;
		ultraTab5.Text = "Filter";
		ultraTab6.TabPage = this.ultraTabPageControl5;
		ultraTab6.Text = "Sort";
		ultraTab7.TabPage = this.ultraTabPageControl6;
		ultraTab7.Text = "Vibration";
		ultraTab8.TabPage = this.ultraTabPageControl7;
		ultraTab8.Text = "Crest Factor +";
		ultraTab9.TabPage = this.ultraTabPageControl8;
		ultraTab9.Text = "Temperature";
		this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
		ultraTab1,
		ultraTab2,
		ultraTab3,
		ultraTab4,
		ultraTab5,
		ultraTab6,
		ultraTab7,
		ultraTab8,
		ultraTab9});
		this.ultraTabControl1.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
		// 
		// ultraTabSharedControlsPage1
		// 
		this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
		this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(768, 373);
		// 
		// buttonOK
		// 
		this.buttonOK.Location = new System.Drawing.Point(681, 405);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Size = new System.Drawing.Size(91, 27);
		this.buttonOK.TabIndex = 2;
		this.buttonOK.Text = "OK";
		this.buttonOK.UseVisualStyleBackColor = true;
		this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
		// 
		// buttonCancel
		// 
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.Location = new System.Drawing.Point(778, 404);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(94, 28);
		this.buttonCancel.TabIndex = 3;
		this.buttonCancel.Text = "Cancel";
		this.buttonCancel.UseVisualStyleBackColor = true;
		// 
		// ReportDefinitionEditor
		// 
		this.AcceptButton = this.buttonOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.buttonCancel;
		this.ClientSize = new System.Drawing.Size(905, 451);
		this.ControlBox = false;
		this.Controls.Add(this.buttonOK);
		this.Controls.Add(this.buttonCancel);
		this.Controls.Add(this.ultraTabControl1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "ReportDefinitionEditor";
		this.Text = "Report Properties";
		this.ultraTabPageControl9.ResumeLayout(false);
		this.ultraTabPageControl9.PerformLayout();
		this.ultraTabPageControl1.ResumeLayout(false);
		this.ultraTabPageControl1.PerformLayout();
		this.groupBox18.ResumeLayout(false);
		this.groupBox18.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.numEditLastNDays)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numEditLastNMeasurements)).EndInit();
		this.ultraTabPageControl2.ResumeLayout(false);
		this.ultraTabPageControl2.PerformLayout();
		this.ultraTabPageControl3.ResumeLayout(false);
		this.ultraTabPageControl3.PerformLayout();
		this.ultraTabPageControl4.ResumeLayout(false);
		this.ultraTabPageControl4.PerformLayout();
		this.ultraTabPageControl5.ResumeLayout(false);
		this.ultraTabPageControl5.PerformLayout();
		this.ultraTabPageControl6.ResumeLayout(false);
		this.groupBox2.ResumeLayout(false);
		this.groupBox4.ResumeLayout(false);
		this.groupBox4.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
		this.groupBox1.ResumeLayout(false);
		this.groupBox5.ResumeLayout(false);
		this.groupBox5.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		this.groupBoxYAxis.ResumeLayout(false);
		this.groupBoxYAxis.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.numEditVibYAxisMin)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numEditVibYAxisMax)).EndInit();
		this.ultraTabPageControl7.ResumeLayout(false);
		this.groupBox3.ResumeLayout(false);
		this.groupBox6.ResumeLayout(false);
		this.groupBox6.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
		this.groupBox7.ResumeLayout(false);
		this.groupBox8.ResumeLayout(false);
		this.groupBox8.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
		this.groupBox9.ResumeLayout(false);
		this.groupBox9.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.numEditCFYAxisMin)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numEditCFYAxisMax)).EndInit();
		this.ultraTabPageControl8.ResumeLayout(false);
		this.groupBox13.ResumeLayout(false);
		this.groupBox13.PerformLayout();
		this.groupBox15.ResumeLayout(false);
		this.groupBox17.ResumeLayout(false);
		this.groupBox17.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.numEditTemperatureYAxisMin)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numEditTemperatureYAxisMax)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
		this.ultraTabControl1.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	#endregion
}
}
