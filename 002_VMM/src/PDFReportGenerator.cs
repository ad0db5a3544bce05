/*
 * Builds one Infragistics report in one of two modes, chosen by the constructor: a full
 * measurement report driven by a report definition, or a route check list driven by a route
 * assignment. The constructor creates the report and its opening sections. Callers then add
 * content one machine location or one route machine at a time through the public insert methods.
 * PublishReport then appends the severity appendix and writes the file. Cell patterns and text
 * styles are built once at the start and shared by every table. The machine categories seen while
 * locations are added decide which criteria tables the appendix holds.
 */
using System;
using System.Collections.Generic;
using System.IO;

using NationalInstruments.UI.WindowsForms;

using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Band;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.TOC;
using FormsImage = System.Drawing.Image;
using FormsGraphics = System.Drawing.Graphics;
using ReportTextAlignment = Infragistics.Documents.Reports.Report.TextAlignment;
using ReportAlignment = Infragistics.Documents.Reports.Report.Alignment;
using TextAlignment = Infragistics.Documents.Reports.Report.TextAlignment;
using TablePattern = Infragistics.Documents.Reports.Report.Table.TablePattern;
using PrintingPaperOrientation = Infragistics.Documents.Reports.Report.Preferences.Printing.PaperOrientation;
using PrintingPaperSize = Infragistics.Documents.Reports.Report.Preferences.Printing.PaperSize;
using VibrationMeter;
namespace VMM
{
    /// <summary>
    /// Holds the layout constants, the shared styles and the report under construction for one run.
    /// The constructor used fixes the mode for the whole life of the instance. The
    /// report-definition constructor supports InsertMeasurementLocation and PublishReport with its
    /// appendix; the route-assignment constructor supports InsertMachineFromRoute. Each insert
    /// method throws InvalidOperationException when the input its mode needs was not supplied.
    /// </summary>
    public class PDFReportGenerator
    {
        // Page & Font size constants
        private const float POINTS_PER_INCH = 72.0F; // American PostScript Points per inch

        private const String REPORT_TITLE_FONT_NAME = "Arial";
        private const float REPORT_TITLE_FONT_SIZE = 28.0F; // 28pt = 28/72 inch

        private const String REPORT_SUBTITLE_FONT_NAME = "Calibri";
        private const float REPORT_SUBTITLE_FONT_SIZE = 16.0F;

        /// <summary>
        /// The title and subtitle styles are used only by CreateTitlePage. One shared instance of
        /// each is reused for every text element that needs it.
        /// </summary>
        private readonly Style _reportTitleStyle = new Style(new Font(REPORT_TITLE_FONT_NAME, REPORT_TITLE_FONT_SIZE), Brushes.Black);
        private readonly Style _reportSubTitleStyle = new Style(new Font(REPORT_SUBTITLE_FONT_NAME, REPORT_SUBTITLE_FONT_SIZE), Brushes.Black);

        private const String PAGE_NUMBER_FONT_NAME = "Arial";
        private const float PAGE_NUMBER_FONT_SIZE = 10.0F;
        /// <summary>
        /// Style for the "Page n of m" text written by the shared PageNumbering object.
        /// </summary>
        private readonly Style _pageNumberStyle = new Style(new Font(PAGE_NUMBER_FONT_NAME, PAGE_NUMBER_FONT_SIZE), Brushes.Black);

        /// <summary>
        /// One Paddings instance shared by every bordered cell pattern. Its left and right values
        /// are also added to the measured label column width and subtracted from the width given to
        /// graphs, so changing them shifts both. The constants it reads are compile-time values, so
        /// declaring them after this field does no harm.
        /// </summary>
        private readonly Paddings _cellPaddings = new Paddings(HORIZ_CELL_PADDING, VERT_CELL_PADDING);
        private const float HORIZ_CELL_PADDING = 3.0F; // in points
        private const float VERT_CELL_PADDING = 3.0F; // in points

        private const String TOC_HEADING_FONT_NAME = "Arial";
        private const float TOC_HEADING_FONT_SIZE = 18.0F;
        /// <summary>
        /// Used for the table of contents heading and for the appendix heading.
        /// TOC_HEADING_FONT_SIZE also serves as a spacing value, both under the title page title
        /// and between appendix tables.
        /// </summary>
        private readonly Style _tocHeadingStyle = new Style(new Font(TOC_HEADING_FONT_NAME, TOC_HEADING_FONT_SIZE), Brushes.SteelBlue);

        private const String TOC_ITEM_FONT_NAME = "Arial";
        private const float TOC_ITEM_FONT_SIZE = 10.0F;
        private readonly Style _tocItemStyle = new Style(new Font(TOC_ITEM_FONT_NAME, TOC_ITEM_FONT_SIZE), Brushes.Black);

        private const String TABLE_TITLE_FONT_NAME = "Arial";
        private const float TABLE_TITLE_FONT_SIZE = 12.0F;
        /// <summary>
        /// Bold heading placed above each criteria table, above the route check list and above each
        /// machine's route table.
        /// </summary>
        private readonly Style _tableTitleStyle = new Style(new Font(TABLE_TITLE_FONT_NAME, TABLE_TITLE_FONT_SIZE, FontStyle.Bold), Brushes.SteelBlue);

        private const String ANNOTATION_FONT_NAME = "Arial";
        private const float ANNOTATION_FONT_SIZE = 11.0F;
        /// <summary>
        /// Default black text for labels and values. The severity lookups fall back to it for any
        /// severity outside the five handled cases.
        /// </summary>
        private readonly Style _textStyleAnnotation = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);

        // Page margins
        private const float TITLE_SECTION_MARGIN_TOP = 10.0F;
        private const float TITLE_SECTION_MARGIN_BOTTOM = 10.0F;
        private const float TITLE_SECTION_MARGIN_LEFT = 10.0F;
        private const float TITLE_SECTION_MARGIN_RIGHT = 10.0F;

        /// <summary>
        /// Margins for each section, in points. The TOC uses much wider left and right margins than
        /// the other sections.
        /// </summary>
        private const float TOC_SECTION_MARGIN_TOP = 30.0F;
        private const float TOC_SECTION_MARGIN_BOTTOM = 30.0F;
        private const float TOC_SECTION_MARGIN_LEFT = 60.0F;
        private const float TOC_SECTION_MARGIN_RIGHT = 60.0F;

        private const float REF_SECTION_MARGIN_TOP = 10.0F;
        private const float REF_SECTION_MARGIN_BOTTOM = 10.0F;
        private const float REF_SECTION_MARGIN_LEFT = 50.0F;
        private const float REF_SECTION_MARGIN_RIGHT = 10.0F;

        private const float MEAS_SECTION_MARGIN_TOP = 10.0F;
        private const float MEAS_SECTION_MARGIN_BOTTOM = 10.0F;
        private const float MEAS_SECTION_MARGIN_LEFT = 50.0F;
        private const float MEAS_SECTION_MARGIN_RIGHT = 20.0F;

        private const float MEAS_HDR_TABLE_REL_WIDTH = 100.0F;
        private const float MEAS_HDR_COL_ONE_WIDTH = 15.0F;
        private const float MEAS_HDR_COL_TWO_WIDTH = 30.0F;
        private const float MEAS_HDR_COL_THREE_WIDTH = 15.0F;
        private const float MEAS_HDR_COL_FOUR_WIDTH = 40.0F;

        private const float MEAS_DATA_COL_WIDTH = 15.0F;

        /// <summary>
        /// Widths of the recommended-action table in the appendix. The two column widths add up to
        /// the table width: 118 + 404 = 522.
        /// </summary>
        private const float VIB_SEVERITY_DESC_TABLE_WIDTH = 522.0F;
        private const float VIB_SEVERITY_DESC_COL_RATING_WIDTH = 118.0F;
        private const float VIB_SEVERITY_DESC_COL_DESCRIPTION_WIDTH = 404.0F;

        /// <summary>
        /// Widths of each per-category vibration criteria table: 118 + 172 = 290. The crest factor
        /// table below uses the same split.
        /// </summary>
        private const float VIB_SEVERITY_TABLE_WIDTH = 290.0F;
        private const float VIB_SEVERITY_COL_RATING_WIDTH = 118.0F;
        private const float VIB_SEVERITY_COL_DESCRIPTION_WIDTH = 172.0F;

        private const float CF_SEVERITY_TABLE_WIDTH = 290.0F;
        private const float CF_SEVERITY_COL_RATING_WIDTH = 118.0F;
        private const float CF_SEVERITY_COL_DESCRIPTION_WIDTH = 172.0F;

        /// <summary>
        /// Header and footer heights for the sections that get them. PAGE_HEADER_HEIGHT is also
        /// subtracted when the trend graphs are sized, so a measurement page leaves room for the
        /// header.
        /// </summary>
        private const float PAGE_HEADER_HEIGHT = 35.0F;
        private const float PAGE_FOOTER_HEIGHT = 30.0F;

        /// <summary>
        /// Width of each machine table in the route check list, which has a description column and
        /// a narrow column holding the tick box text.
        /// </summary>
        private const float ROUTE_TABLE_WIDTH = ROUTE_COL_DESCRIPTION_WIDTH + ROUTE_COL_CHECKBOX_WIDTH;
        private const float ROUTE_COL_DESCRIPTION_WIDTH = 110.0F;
        private const float ROUTE_COL_CHECKBOX_WIDTH = 40.0F;

        // check list options
        private ReportDefinition _reportDefinition;

        /// <summary>
        /// Exactly one of _reportDefinition and _routeAssignement is non-null. Each constructor
        /// sets one and nulls the other, and the rest of the class tests them to tell which mode it
        /// is in.
        /// </summary>
        private Assignment _routeAssignement;

        // Document Components
        private Report _report;

        /// <summary>
        /// Sections in the order the report adds them: the title and TOC first if requested, then
        /// measurements, with the reference appendix added only when PublishReport runs. The route
        /// section is used only in check list mode.
        /// </summary>
        private ISection _titleSection;
        private ISection _tocSection;
        private ISection _referenceSection;
        private ISection _measurementsSection;
        private ISection _routeSection;

        /// <summary>
        /// A single PageNumbering object shared by the TOC, measurement, reference and route
        /// sections, so every numbered section prints the same template.
        /// </summary>
        private PageNumbering _pageNumbering;

        // severity criteria and measurement cell styles
        private TableCellPattern _cellPatternVibrationNoMeasurement;

        /// <summary>
        /// Cell patterns per severity level for vibration readings. Borders, paddings and alignment
        /// are always set; backgrounds depend on the display mode chosen in the report definition.
        /// </summary>
        private TableCellPattern _cellPatternVibrationUnacceptable;
        private TableCellPattern _cellPatternVibrationUnsatisfactory;
        private TableCellPattern _cellPatternVibrationSatisfactory;
        private TableCellPattern _cellPatternVibrationGood;

        private TableCellPattern _cellPatternCrestFactorNoMeasurement;
        private TableCellPattern _cellPatternCrestFactorUnacceptable;
        private TableCellPattern _cellPatternCrestFactorUnsatisfactory;
        private TableCellPattern _cellPatternCrestFactorSatisfactory;
        private TableCellPattern _cellPatternCrestFactorGood;

        private TableCellPattern _cellPatternTemperatureNoMeasurement;
        private TableCellPattern _cellPatternTemperatureUnacceptable;
        private TableCellPattern _cellPatternTemperatureUnsatisfactory;
        private TableCellPattern _cellPatternTemperatureSatisfactory;
        private TableCellPattern _cellPatternTemperatureGood;

        /// <summary>
        /// Neutral bordered patterns. Annotation cells left-align their content and value cells
        /// centre it.
        /// </summary>
        private TableCellPattern _cellPatternAnnotation;
        private TableCellPattern _cellPatternValue;

        /// <summary>
        /// Text styles per severity, paired with the cell patterns above. In colour-text mode the
        /// severity is shown by these brushes; in the other modes they are all black.
        /// </summary>
        private Style _textStyleVibrationUnacceptable;
        private Style _textStyleVibrationUnsatisfactory;
        private Style _textStyleVibrationSatisfactory;
        private Style _textStyleVibrationGood;
        private Style _textStyleVibrationNoMeasurement;

        private Style _textStyleCrestFactorUnacceptable;
        private Style _textStyleCrestFactorUnsatisfactory;
        private Style _textStyleCrestFactorSatisfactory;
        private Style _textStyleCrestFactorGood;
        private Style _textStyleCrestFactorNoMeasurement;

        private Style _textStyleTemperatureUnacceptable;
        private Style _textStyleTemperatureUnsatisfactory;
        private Style _textStyleTemperatureSatisfactory;
        private Style _textStyleTemperatureGood;
        private Style _textStyleTemperatureNoMeasurement;

        // counter to measurment records
        private int _numberOfMeasurments;

        /// <summary>
        /// The distinct categories of the machines whose locations were added.
        /// InsertMeasurementLocation fills the list, and PublishReport reads it when it builds the
        /// appendix criteria tables.
        /// </summary>
        private List<VibrationMeter.MachineCategorySetting> _machineCategories;

        /// <summary>
        /// Machine description of the previous location added. A machine's description becomes an
        /// H1 heading only when it differs from this value. Consecutive locations of one machine
        /// therefore share a single top-level TOC entry.
        /// </summary>
        private string _lastMachineDescription = string.Empty;

        #region route check list

        /// <summary>
        /// Check list mode. _reportDefinition must be null before InitializeReportGenerator runs,
        /// because that method skips the severity display switches on null. The route section,
        /// including the assignment header table, is built here, and InsertMachineFromRoute appends
        /// machines to it later.
        /// </summary>
        public PDFReportGenerator(Assignment routeAssignment)
        {
            _reportDefinition = null;
            _routeAssignement = routeAssignment;
            InitializeReportGenerator();
            //
            // Create Report
            //
            this.CreateRouteCheckListReport();
            //
            // Create Sections
            //
            this.CreateRouteSection();
        }

        /// <summary>
        /// Creates the empty report with fixed metadata and landscape Letter printing preferences.
        /// It must run before CreateRouteSection, which reads Info.Title for the page heading.
        /// </summary>
        private void CreateRouteCheckListReport()
        {
            _report = new Report();
            _report.Info.Title = "Selmetra 805 Vibration Meter - Route Check List";
            _report.Info.Author = String.Empty;
            _report.Info.Creator = string.Empty;
            _report.Info.Created = System.DateTime.Now;
            _report.Info.Company = string.Empty;
            _report.Info.Subject = string.Empty;
            // These preferences apply to printing the published document; each section still sets
            // its own page size and margins.
            _report.Preferences.Printing.FitToMargins = true;
            _report.Preferences.Printing.PaperOrientation = PrintingPaperOrientation.Landscape;
            _report.Preferences.Printing.PaperSize = PrintingPaperSize.Letter;
        }
        #endregion

        #region route report

        /// <summary>
        /// Standard report mode. The definition is stored before InitializeReportGenerator, which
        /// reads its display modes to colour the severity cells. Sections are added to the report
        /// in the order they appear in the output.
        /// </summary>
        public PDFReportGenerator(ReportDefinition reportDefinition)
        {
            _reportDefinition = reportDefinition;
            _routeAssignement = null;
            InitializeReportGenerator();
            //
            // Create Report
            //
            CreateReport();
            //
            // Create Sections
            //
            if (_reportDefinition.IncludeTitlePage)
            {
                // The section has to exist before a page can be added to it.
                CreateTitleSection();
                CreateTitlePage();
            }
            // The TOC section holds only a heading and the TOC element. Its entries come from the
            // H1 and H2 headings set on machine, location and appendix text added later.
            if (_reportDefinition.IncludeTableOfContents)
            {
                CreateTocSection();
            }
            // Always created, even if no location is inserted later, because
            // InsertMeasurementLocation adds pages to _measurementsSection without checking for
            // it.
            CreateMeasurementSection();
        }

        /// <summary>
        /// Copies the title, author, subtitle and the service provider's company name from the
        /// definition into the document properties. ServiceProvider must be non-null or this throws
        /// NullReferenceException.
        /// </summary>
        private void CreateReport()
        {
            _report = new Report();
            _report.Info.Title = _reportDefinition.Title;
            _report.Info.Author = _reportDefinition.Author;
            _report.Info.Creator = _reportDefinition.Author;
            _report.Info.Created = System.DateTime.Now;
            _report.Info.Company = _reportDefinition.ServiceProvider.CompanyName;
            _report.Info.Subject = _reportDefinition.SubTitle;
            _report.Preferences.Printing.FitToMargins = true;
            _report.Preferences.Printing.PaperOrientation = PrintingPaperOrientation.Landscape;
            _report.Preferences.Printing.PaperSize = PrintingPaperSize.Letter;
        }

        /// <summary>
        /// Builds the page numbering and every cell pattern and text style once, before any section
        /// is created. Temperature styles are always plain; vibration and crest factor styles
        /// follow their own display mode settings. In check list mode those two groups keep their
        /// borders and paddings but get no background or text style. The route tables use only the
        /// annotation style, so they need nothing more.
        /// </summary>
        private void InitializeReportGenerator()
        {
            // SkipFirst false numbers every page of each section that uses this object. Continue
            // true keeps the count running across sections instead of starting again at 1.
            _pageNumbering = new PageNumbering();
            _pageNumbering.Style = _pageNumberStyle;
            _pageNumbering.SkipFirst = false;
            _pageNumbering.Continue = true;
            _pageNumbering.Alignment = PageNumberAlignment.Right;
            _pageNumbering.Template = "Page [Page #] of [TotalPages]";
            // Moves the right-aligned number 20 points up and 10 points left of its default place.
            _pageNumbering.OffsetY = -20.0F;
            _pageNumbering.OffsetX = -10.0F;

            // Black borders, white background, shared paddings and left/middle alignment. This is
            // the default look of label cells and of any cell whose severity has no pattern of its
            // own.
            _cellPatternAnnotation = new TableCellPattern();
            _cellPatternAnnotation.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternAnnotation.Background = new Background(Brushes.White);
            _cellPatternAnnotation.Paddings = _cellPaddings;
            _cellPatternAnnotation.Alignment = new ContentAlignment(ReportAlignment.Left, ReportAlignment.Middle);

            _cellPatternValue = new TableCellPattern();
            _cellPatternValue.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternValue.Background = new Background(Brushes.White);
            _cellPatternValue.Paddings = _cellPaddings;
            _cellPatternValue.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            // The five vibration patterns start out identical; only the switch below makes them
            // differ by severity.
            _cellPatternVibrationNoMeasurement = new TableCellPattern();
            _cellPatternVibrationNoMeasurement.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternVibrationNoMeasurement.Paddings = _cellPaddings;
            _cellPatternVibrationNoMeasurement.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternVibrationGood = new TableCellPattern();
            _cellPatternVibrationGood.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternVibrationGood.Paddings = _cellPaddings;
            _cellPatternVibrationGood.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternVibrationSatisfactory = new TableCellPattern();
            _cellPatternVibrationSatisfactory.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternVibrationSatisfactory.Paddings = _cellPaddings;
            _cellPatternVibrationSatisfactory.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternVibrationUnsatisfactory = new TableCellPattern();
            _cellPatternVibrationUnsatisfactory.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternVibrationUnsatisfactory.Paddings = _cellPaddings;
            _cellPatternVibrationUnsatisfactory.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternVibrationUnacceptable = new TableCellPattern();
            _cellPatternVibrationUnacceptable.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternVibrationUnacceptable.Paddings = _cellPaddings;
            _cellPatternVibrationUnacceptable.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            // Skipped in check list mode, which leaves the vibration backgrounds and text styles
            // unset.
            if (_reportDefinition != null)
            {
                switch (_reportDefinition.VibrationTableSeverityDisplay)
                {
                    // Colour-cell mode gives each severity a tinted background, running from green
                    // through yellow and orange to red, with black text throughout.
                    case TableSeverityCriteriaDisplayMode.ColorCells:
                        {

                            _cellPatternVibrationNoMeasurement.Background = new Background(Brushes.White);
                            _cellPatternVibrationGood.Background = new Background(new SolidColorBrush(new Color(147, 203, 147))); // Calm Air												
                            _cellPatternVibrationSatisfactory.Background = new Background(new SolidColorBrush(new Color(254, 255, 143))); // Light Birch
                            _cellPatternVibrationUnsatisfactory.Background = new Background(new SolidColorBrush(new Color(255, 216, 146))); // Orange Creme Satin
                            _cellPatternVibrationUnacceptable.Background = new Background(new SolidColorBrush(new Color(255, 145, 148))); // Pink Lemonade
                            _textStyleVibrationNoMeasurement = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleVibrationGood = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleVibrationSatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleVibrationUnsatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleVibrationUnacceptable = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            break;
                        }
                    // Colour-text mode keeps every cell white and shows the severity through the
                    // text brush, from green for Good to red for Unacceptable. No-measurement text
                    // stays black.
                    case TableSeverityCriteriaDisplayMode.ColorText:
                        {
                            _cellPatternVibrationNoMeasurement.Background = new Background(Brushes.White);
                            _cellPatternVibrationGood.Background = new Background(Brushes.White);
                            _cellPatternVibrationSatisfactory.Background = new Background(Brushes.White);
                            _cellPatternVibrationUnsatisfactory.Background = new Background(Brushes.White);
                            _cellPatternVibrationUnacceptable.Background = new Background(Brushes.White);
                            _textStyleVibrationNoMeasurement = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleVibrationGood = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Green);
                            _textStyleVibrationSatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Yellow);
                            _textStyleVibrationUnsatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Orange);
                            _textStyleVibrationUnacceptable = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Red);
                            break;
                        }
                    // Any other mode prints every severity as black text on white, so the table
                    // carries no colour coding.
                    default:
                        {
                            _cellPatternVibrationNoMeasurement.Background = new Background(Brushes.White);
                            _cellPatternVibrationGood.Background = new Background(Brushes.White);
                            _cellPatternVibrationSatisfactory.Background = new Background(Brushes.White);
                            _cellPatternVibrationUnsatisfactory.Background = new Background(Brushes.White);
                            _cellPatternVibrationUnacceptable.Background = new Background(Brushes.White);
                            _textStyleVibrationNoMeasurement = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleVibrationGood = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleVibrationSatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleVibrationUnsatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleVibrationUnacceptable = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            break;
                        }
                }
            }
            // The crest factor patterns are built the same way as the vibration ones but are
            // switched on their own setting. The two rows of the data table can therefore use
            // different display modes.
            _cellPatternCrestFactorNoMeasurement = new TableCellPattern();
            _cellPatternCrestFactorNoMeasurement.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternCrestFactorNoMeasurement.Paddings = _cellPaddings;
            _cellPatternCrestFactorNoMeasurement.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternCrestFactorGood = new TableCellPattern();
            _cellPatternCrestFactorGood.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternCrestFactorGood.Paddings = _cellPaddings;
            _cellPatternCrestFactorGood.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternCrestFactorSatisfactory = new TableCellPattern();
            _cellPatternCrestFactorSatisfactory.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternCrestFactorSatisfactory.Paddings = _cellPaddings;
            _cellPatternCrestFactorSatisfactory.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternCrestFactorUnsatisfactory = new TableCellPattern();
            _cellPatternCrestFactorUnsatisfactory.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternCrestFactorUnsatisfactory.Paddings = _cellPaddings;
            _cellPatternCrestFactorUnsatisfactory.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternCrestFactorUnacceptable = new TableCellPattern();
            _cellPatternCrestFactorUnacceptable.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternCrestFactorUnacceptable.Paddings = _cellPaddings;
            _cellPatternCrestFactorUnacceptable.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            if (_reportDefinition != null)
            {
                switch (_reportDefinition.CrestFactorPlusTableSeverityDisplay)
                {
                    case TableSeverityCriteriaDisplayMode.ColorCells:
                        {
                            _cellPatternCrestFactorNoMeasurement.Background = new Background(Brushes.White);
                            _cellPatternCrestFactorGood.Background = new Background(new SolidColorBrush(new Color(147, 203, 147))); // Calm Air												
                            _cellPatternCrestFactorSatisfactory.Background = new Background(new SolidColorBrush(new Color(254, 255, 143))); // Light Birch
                            _cellPatternCrestFactorUnsatisfactory.Background = new Background(new SolidColorBrush(new Color(255, 216, 146))); // Orange Creme Satin
                            _cellPatternCrestFactorUnacceptable.Background = new Background(new SolidColorBrush(new Color(255, 145, 148))); // Pink Lemonade
                            _textStyleCrestFactorNoMeasurement = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleCrestFactorGood = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleCrestFactorSatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleCrestFactorUnsatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleCrestFactorUnacceptable = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            break;
                        }
                    case TableSeverityCriteriaDisplayMode.ColorText:
                        {
                            _cellPatternCrestFactorNoMeasurement.Background = new Background(Brushes.White);
                            _cellPatternCrestFactorGood.Background = new Background(Brushes.White);
                            _cellPatternCrestFactorSatisfactory.Background = new Background(Brushes.White);
                            _cellPatternCrestFactorUnsatisfactory.Background = new Background(Brushes.White);
                            _cellPatternCrestFactorUnacceptable.Background = new Background(Brushes.White);
                            _textStyleCrestFactorNoMeasurement = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleCrestFactorGood = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Green);
                            _textStyleCrestFactorSatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Yellow);
                            _textStyleCrestFactorUnsatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Orange);
                            _textStyleCrestFactorUnacceptable = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Red);
                            break;
                        }
                    default:
                        {
                            _cellPatternCrestFactorNoMeasurement.Background = new Background(Brushes.White);
                            _cellPatternCrestFactorGood.Background = new Background(Brushes.White);
                            _cellPatternCrestFactorSatisfactory.Background = new Background(Brushes.White);
                            _cellPatternCrestFactorUnsatisfactory.Background = new Background(Brushes.White);
                            _cellPatternCrestFactorUnacceptable.Background = new Background(Brushes.White);
                            _textStyleCrestFactorNoMeasurement = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleCrestFactorGood = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleCrestFactorSatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleCrestFactorUnsatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            _textStyleCrestFactorUnacceptable = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
                            break;
                        }
                }
            }
            // Temperature patterns and styles ignore the display mode and are always black on
            // white.
            _cellPatternTemperatureNoMeasurement = new TableCellPattern();
            _cellPatternTemperatureNoMeasurement.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternTemperatureNoMeasurement.Paddings = _cellPaddings;
            _cellPatternTemperatureNoMeasurement.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternTemperatureGood = new TableCellPattern();
            _cellPatternTemperatureGood.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternTemperatureGood.Paddings = _cellPaddings;
            _cellPatternTemperatureGood.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternTemperatureSatisfactory = new TableCellPattern();
            _cellPatternTemperatureSatisfactory.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternTemperatureSatisfactory.Paddings = _cellPaddings;
            _cellPatternTemperatureSatisfactory.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternTemperatureUnsatisfactory = new TableCellPattern();
            _cellPatternTemperatureUnsatisfactory.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternTemperatureUnsatisfactory.Paddings = _cellPaddings;
            _cellPatternTemperatureUnsatisfactory.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternTemperatureUnacceptable = new TableCellPattern();
            _cellPatternTemperatureUnacceptable.Borders = new Borders(new Pen(new Color(0, 0, 0)));
            _cellPatternTemperatureUnacceptable.Paddings = _cellPaddings;
            _cellPatternTemperatureUnacceptable.Alignment = new ContentAlignment(ReportAlignment.Center, ReportAlignment.Middle);

            _cellPatternTemperatureNoMeasurement.Background = new Background(Brushes.White);
            _cellPatternTemperatureGood.Background = new Background(Brushes.White);
            _cellPatternTemperatureSatisfactory.Background = new Background(Brushes.White);
            _cellPatternTemperatureUnsatisfactory.Background = new Background(Brushes.White);
            _cellPatternTemperatureUnacceptable.Background = new Background(Brushes.White);

            _textStyleTemperatureNoMeasurement = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
            _textStyleTemperatureGood = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
            _textStyleTemperatureSatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
            _textStyleTemperatureUnsatisfactory = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
            _textStyleTemperatureUnacceptable = new Style(new Font(ANNOTATION_FONT_NAME, ANNOTATION_FONT_SIZE), Brushes.Black);
        }
        #endregion

        #region PublishReport

        /// <summary>
        /// Writes the finished report to reportFileName in the given format. The appendix is built
        /// here and not in the constructor, because its per-category tables need every category
        /// collected by InsertMeasurementLocation. It therefore lands after the measurement pages
        /// and must come after all location inserts.
        /// </summary>
        internal void PublishReport(String reportFileName, FileFormat fileFormat)
        {
            // Check list mode has no definition, so it never gets an appendix.
            if (_reportDefinition != null && _reportDefinition.IncludeReferenceSection)
            {
                CreateReferenceSection();
                CreateReferencePage();
            }
            _report.Publish(reportFileName, fileFormat);
        }
        #endregion

        #region CreateTitleSection

        /// <summary>
        /// The title section gets tight 10-point margins and no page numbering, header or footer.
        /// </summary>
        private void CreateTitleSection()
        {
            // Create Section & Page
            _titleSection = _report.AddSection();
            _titleSection.PageSize = PageSizes.Letter;
            _titleSection.PageMargins.Top = TITLE_SECTION_MARGIN_TOP;
            _titleSection.PageMargins.Bottom = TITLE_SECTION_MARGIN_BOTTOM;
            _titleSection.PageMargins.Left = TITLE_SECTION_MARGIN_LEFT;
            _titleSection.PageMargins.Right = TITLE_SECTION_MARGIN_RIGHT;
        }

        /// <summary>
        /// Lays out the title page by absolute positions rather than by flow. The title and
        /// subtitle start a quarter of the page width from the left, and the provider and client
        /// blocks start at half the width. Each line is placed below the one before by that line's
        /// measured height plus a small gap. Logos are drawn only if their file paths exist.
        /// </summary>
        private void CreateTitlePage()
        {
            ISectionPage page = _titleSection.AddPage();
            // On a 612-point-wide page with a 10-point right margin, the text starts at 153 and
            // gets 612 - 153 - 10 = 449 points.
            float leftMargin = page.Width / 4.0F;
            float textWidth = page.Width - leftMargin - page.Margins.Right;
            //
            // add title
            //
            IText text = page.AddText(leftMargin, 180.0F);
            text.Style = _reportTitleStyle;
            text.Alignment = TextAlignment.Left;
            text.Width = new FixedWidth(textWidth);
            text.AddContent(_reportDefinition.Title);
            // The measured title height pushes the subtitle down, so a title that wraps to two
            // lines does not overlap it. The subtitle sits 18 points (the TOC heading size) below
            // the title.
            Size titleSize = text.Measure();
            //
            //  Add Sub Title
            //
            text = page.AddText(leftMargin, 180.0f + titleSize.Height + TOC_HEADING_FONT_SIZE);
            text.Style = _reportSubTitleStyle;
            text.Alignment = TextAlignment.Left;
            text.Width = new FixedWidth(textWidth);
            text.AddContent(_reportDefinition.SubTitle);
            //
            // Add service performer inforamtion
            //
            float leftIndent = page.Width / 2.0f;
            // "Performed by:" is fixed at 412 points down, the same top as the provider logo.
            text = page.AddText(leftIndent, 412.0f);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            text.Width = new FixedWidth(page.Width - leftMargin - page.Margins.Right);
            text.AddContent("Performed by:");

            // Each following line is placed at the previous top plus the previous line's measured
            // height plus 3 points. With 12-point lines the tops run 430, 445, 460 and so on.
            float top = 430.0f;
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            text.AddContent(_reportDefinition.ServiceProvider.CompanyName);
            titleSize = text.Measure();

            top = top + titleSize.Height + 3;
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            text.AddContent(_reportDefinition.ServiceProvider.AddressOne);
            titleSize = text.Measure();

            top = top + titleSize.Height + 3;
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            // Joins AddressThree, AddressFour and AddressFive as "A, B  C", with two spaces before
            // the last part. Empty parts still leave their separators in place.
            String data = String.Format("{0}, {1}  {2}", _reportDefinition.ServiceProvider.AddressThree, _reportDefinition.ServiceProvider.AddressFour, _reportDefinition.ServiceProvider.AddressFive);
            text.AddContent(data);
            titleSize = text.Measure();

            top = top + titleSize.Height + 3;
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            data = String.Format("TEL: {0}", _reportDefinition.ServiceProvider.Telephone);
            text.AddContent(data);
            titleSize = text.Measure();

            top = (top + titleSize.Height + 3);
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            data = String.Format("FAX: {0}", _reportDefinition.ServiceProvider.Fax);
            text.AddContent(data);
            titleSize = text.Measure();

            top = top + titleSize.Height + 3;
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            data = String.Format("Web: {0}", _reportDefinition.ServiceProvider.WebSite);
            text.AddContent(data);
            // The logo is loaded only when the path names an existing file; a missing or empty
            // path just leaves the page without one.
            if (File.Exists(_reportDefinition.ServiceProvider.Logo))
            {
                FormsImage logoImage = FormsImage.FromStream(new MemoryStream(File.ReadAllBytes(_reportDefinition.ServiceProvider.Logo)));
                Infragistics.Documents.Reports.Graphics.Image logo = new Infragistics.Documents.Reports.Graphics.Image(logoImage);
                page.AddImage(logo, 155.0f, 412.0f);
            }
            // Measures the Web line so the client block can start below it.
            titleSize = text.Measure();
            //
            // Add client inforamtion
            //
            top = (top + titleSize.Height + 45.0f);
            // The client block starts 45 points under the provider's Web line. Its top is kept so
            // the client logo lines up with "Prepared for:".
            float topClientInfo = top;
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            text.AddContent("Prepared for:");
            titleSize = text.Measure();

            // The gap under the heading is 8 points, wider than the 3-point gap between address
            // lines.
            top = (top + titleSize.Height + 8);
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            text.AddContent(_reportDefinition.ClientInformation.CompanyName);
            titleSize = text.Measure();

            top = (top + titleSize.Height + 3);
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            text.AddContent(_reportDefinition.ClientInformation.AddressOne);
            titleSize = text.Measure();

            top = top + titleSize.Height + 3;
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            data = String.Format("{0}, {1}  {2}", _reportDefinition.ClientInformation.AddressThree, _reportDefinition.ClientInformation.AddressFour, _reportDefinition.ClientInformation.AddressFive);
            text.AddContent(data);
            titleSize = text.Measure();

            top = top + titleSize.Height + 3;
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            data = String.Format("TEL: {0}", _reportDefinition.ClientInformation.Telephone);
            text.AddContent(data);
            titleSize = text.Measure();

            top = (top + titleSize.Height + 3.0f);
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            data = String.Format("FAX: {0}", _reportDefinition.ClientInformation.Fax);
            text.AddContent(data);
            titleSize = text.Measure();

            top = top + titleSize.Height + 3;
            text = page.AddText(leftIndent, top);
            text.Style = _tocItemStyle;
            text.Alignment = TextAlignment.Left;
            data = String.Format("Web: {0}", _reportDefinition.ClientInformation.WebSite);
            text.AddContent(data);

            // Same rule as the provider logo: it is drawn only if the file exists, at x = 175 and
            // at the top of the client block.
            if (File.Exists(_reportDefinition.ClientInformation.Logo))
            {
                FormsImage clientImage = FormsImage.FromStream(new MemoryStream(File.ReadAllBytes(_reportDefinition.ClientInformation.Logo)));
                Infragistics.Documents.Reports.Graphics.Image clientLogo = new Infragistics.Documents.Reports.Graphics.Image(clientImage);
                page.AddImage(clientLogo, 175.0f, topClientInfo);
            }
        }

        #endregion

        #region Table of Contents Page

        /// <summary>
        /// Adds the TOC section with its own margins and the shared page numbering, then a heading
        /// and a two-level TOC. Level 1 lists machines and the appendix heading, and level 2 lists
        /// locations, matching the H1 and H2 headings set elsewhere in this class.
        /// </summary>
        private void CreateTocSection()
        {
            // Create Section	& Page
            _tocSection = _report.AddSection();
            _tocSection.PageSize = PageSizes.Letter;
            _tocSection.PageMargins.Top = TOC_SECTION_MARGIN_TOP;
            _tocSection.PageMargins.Bottom = TOC_SECTION_MARGIN_BOTTOM;
            _tocSection.PageMargins.Left = TOC_SECTION_MARGIN_LEFT;
            _tocSection.PageMargins.Right = TOC_SECTION_MARGIN_RIGHT;

            // Set the page number
            _tocSection.PageNumbering = _pageNumbering;

            // Create TOC Heading
            IText tocHeading = _tocSection.AddText();
            tocHeading.Style = _tocHeadingStyle;
            tocHeading.Margins.Top = 10;
            tocHeading.Margins.Bottom = 15;
            tocHeading.AddContent("Table of Contents");

            // The TOC lists headings that are added to later sections, so it can only be filled in
            // once the whole report exists.
            ITOC toc = _tocSection.AddTOC();

            // Create Level 1 Item
            ILevel level1 = toc.AddLevel();
            // Level 1 entries run to the right indent, with a dotted leader to the page number.
            // MEAS_SECTION_MARGIN_RIGHT (20 points) is reused as the indent value.
            level1.Indents.Right = MEAS_SECTION_MARGIN_RIGHT;
            level1.Indents.Bottom = 5.0f;
            level1.Style = _tocItemStyle;
            level1.Leader = LeaderFormat.Dots;

            // Level 2 entries are indented 20 points from the left, so locations sit under their
            // machine.
            ILevel level2 = toc.AddLevel();
            level2.Indents.Left = MEAS_SECTION_MARGIN_RIGHT;
            level2.Indents.Right = 40.0f;
            level2.Indents.Bottom = 5.0f;
            level2.Style = _tocItemStyle;
            level2.Leader = LeaderFormat.Dots;

        }
        #endregion

        #region Reference Section and Page
        /// <summary>
        /// Builds the appendix section with its header, footer and the shared numbering. Only
        /// PublishReport calls it, in standard mode, because AddSectionHeaderAndFooter reads the
        /// definition's title and subtitle.
        /// </summary>
        private void CreateReferenceSection()
        {
            // Create Section	& Page
            _referenceSection = _report.AddSection();
            _referenceSection.PageSize = PageSizes.Letter;
            _referenceSection.PageMargins.Top = REF_SECTION_MARGIN_TOP;
            _referenceSection.PageMargins.Bottom = REF_SECTION_MARGIN_BOTTOM;
            _referenceSection.PageMargins.Left = REF_SECTION_MARGIN_LEFT;
            _referenceSection.PageMargins.Right = REF_SECTION_MARGIN_RIGHT;

            // Set the page number
            _referenceSection.PageNumbering = _pageNumbering;

            AddSectionHeaderAndFooter(_referenceSection);
        }

        /// <summary>
        /// Fills the appendix in a fixed order: action descriptions, then crest factor criteria,
        /// then one vibration criteria table per collected machine category, each followed by an
        /// 18-point gap. Each table is included only when its definition flag is set.
        /// </summary>
        private void CreateReferencePage()
        {
            // Create Descrition Heading
            IText referenceHeading = _referenceSection.AddText();
            // Marked H1 so the appendix shows as a top-level TOC entry.
            referenceHeading.Heading = TextHeading.H1;
            referenceHeading.Style = _tocHeadingStyle;
            referenceHeading.Margins.Top = 10;
            referenceHeading.Margins.Bottom = 15;
            referenceHeading.AddContent("Appendix A: Severity Criteria");
            //
            // add the vibration severity criteria table
            //
            if (_reportDefinition.IncludeSeverityActionTable)
            {
                InsertVibrationSeverityDescriptionTable(_referenceSection);
                IGap gap = _referenceSection.AddGap();
                gap.Height = new FixedHeight(TOC_HEADING_FONT_SIZE);
            }
            //
            // add the crest factor severity criteria table
            //
            if (_reportDefinition.IncludeSeverityCFTable)
            {
                InsertCreatFactorSeverityTable(_referenceSection);
                IGap gap = _referenceSection.AddGap();
                gap.Height = new FixedHeight(TOC_HEADING_FONT_SIZE);
            }
            if (_reportDefinition.IncludeSeverityVibTable)
            {
                // Sorts the collected categories in place with MachineCategorySetting's
                // comparison, so the criteria tables follow that order rather than the order in
                // which locations were added. If no locations were inserted the list is empty and
                // no tables are added.
                _machineCategories.Sort(VibrationMeter.MachineCategorySetting.CompareCategoriesByDescription);
                foreach (VibrationMeter.MachineCategorySetting category in _machineCategories)
                {
                    // Each category's title and table go into their own chain added to the
                    // section.
                    IChain chain = _referenceSection.AddChain();
                    InsertVibrationSeverityTable(chain, category.ID);
                    IGap gap = _referenceSection.AddGap();
                    gap.Height = new FixedHeight(TOC_HEADING_FONT_SIZE);
                }
            }
        }
        #endregion

        #region Measurment Section and Page

        /// <summary>
        /// Resets the location counter and the category list, then adds the measurement section
        /// with its header, footer and the shared page numbering. Every location page goes into
        /// this one section.
        /// </summary>
        private void CreateMeasurementSection()
        {
            _numberOfMeasurments = 0;
            _machineCategories = new List<MachineCategorySetting>();
            // Create Section
            _measurementsSection = _report.AddSection();
            _measurementsSection.PageSize = PageSizes.Letter;
            _measurementsSection.PageMargins.Top = MEAS_SECTION_MARGIN_TOP;
            _measurementsSection.PageMargins.Bottom = MEAS_SECTION_MARGIN_BOTTOM;
            _measurementsSection.PageMargins.Left = MEAS_SECTION_MARGIN_LEFT;
            _measurementsSection.PageMargins.Right = MEAS_SECTION_MARGIN_RIGHT;

            // Set the page number
            _measurementsSection.PageNumbering = _pageNumbering;

            AddSectionHeaderAndFooter(_measurementsSection);
        }

        /// <summary>
        /// Adds one page for a machine location: the header rows, the chosen trend graphs, the
        /// reading grid and the note boxes. It then records the machine's category for the
        /// appendix, and throws InvalidOperationException in check list mode. The three graphs are
        /// rendered to images here, so they must already show this location's data when they are
        /// passed in.
        /// </summary>
        public void InsertMeasurementLocation(VMMachine machine, VMLocation location, ScatterGraph vibrationGraph, ScatterGraph crestFactorGraph, ScatterGraph temperatureGraph)
        {
            if (_reportDefinition == null)
                throw new InvalidOperationException("Report Generator is Configured for Route Check List");

            // The check looks at all of location.Measurements, not at the display range. A
            // location whose readings all fall outside the range still gets a page with an empty
            // data area.
            if (_reportDefinition.ExcludeLocationsWithNoData)
            {
                if (location.Measurements.Count == 0)
                    return;
            }

            // A page break goes before every location except the first, so each location starts a
            // new page and no blank first page appears.
            if (_numberOfMeasurments > 0)
                _measurementsSection.AddPageBreak();
            // Each location goes into its own band, which CreateMeasurementTable fills with one
            // table.
            IBand band = _measurementsSection.AddBand();
            CreateMeasurementTable(band, machine, location, vibrationGraph, crestFactorGraph, temperatureGraph);
            _numberOfMeasurments++;

            // Each category is added only once, as judged by List.Contains, so the appendix gets
            // one criteria table per category however many locations use it.
            MachineCategorySetting category = MachineCategorySetting.Settings[machine.CategoryID];
            // build a list of machine categories for later use by InsertVibrationSeverityTable()
            if (!_machineCategories.Contains(category))
                _machineCategories.Add(category);
        }
        #endregion

        /// <summary>
        /// Picks the readings to show according to the definition's range setting, using the
        /// location's GetOrderedMeasurements overloads for ordering and filtering. An unknown range
        /// yields an empty list, which leaves the page with labels but no data columns.
        /// </summary>
        private List<VMMeasurement> GetOrderedMeasurments(VMLocation location)
        {
            List<VMMeasurement> measurements;
            switch (_reportDefinition.MeasurementDisplayRange)
            {
                case DataDisplayRange.AllMeasurements:
                    measurements = location.GetOrderedMeasurements();
                    break;
                case DataDisplayRange.LastNMeasurements:
                    measurements = location.GetOrderedMeasurements(_reportDefinition.LastNMeasurementCount);
                    break;
                case DataDisplayRange.MeasurementsInRange:
                    {
                        // Range mode is a window that ends now. With LastNDays = 30 it covers from
                        // 30 days before now up to now, measured at the time the page is built.
                        TimeSpan span = new TimeSpan(_reportDefinition.LastNDays, 0, 0, 0);
                        measurements = location.GetOrderedMeasurements(DateTime.Now.Subtract(span), DateTime.Now);
                        break;
                    }
                default:
                    measurements = new List<VMMeasurement>();
                    break;
            }
            return measurements;
        }

        #region CreateMeasurementTable
        // CreateMeasurementTable()
        private void CreateMeasurementTable(IBand measurementBand, VMMachine machine, VMLocation location, ScatterGraph vibrationGraph, ScatterGraph crestFactorGraph, ScatterGraph temperatureGraph)
        {
            // Builds one location's table. The rows come in this order: machine and category, then
            // location and severity, then up to three graph rows. Next come seven label-and-value
            // rows (year, month, day, time, velocity, CF+, temperature) with one column per
            // reading, then the optional comment and action boxes. Each value's cell pattern and
            // style are chosen from its severity.
            TablePattern tablePattern = new TablePattern();
            tablePattern.Background = new Background(Brushes.White);
            tablePattern.Borders = new Borders(new Pen(Colors.Black), 2);

            ITable table = measurementBand.AddTable();
            // The table fills the space between the section margins. With a 612-point page, a
            // 50-point left margin and a 20-point right margin, that is 542 points.
            table.Width = new FixedWidth(_measurementsSection.PageSize.Width - _measurementsSection.PageMargins.Left - _measurementsSection.PageMargins.Right);
            table.ApplyPattern(tablePattern);

            #region measurement data header
            // Machine
            ITableRow row = table.AddRow();
            ITableCell machineLabelCell = row.AddCell();
            _cellPatternAnnotation.Apply(machineLabelCell);
            IText machineLabelText = machineLabelCell.AddText();
            machineLabelText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            machineLabelText.Style = _textStyleAnnotation;
            machineLabelText.AddContent("Machine:");
            machineLabelText.Width = AutoWidth.Instance;
            // Measured when only the first cell exists, so this gives the height of a single
            // header row. Ten times this height is later reserved when the graphs are sized.
            Size machineHeaderSize = table.Measure();

            ITableCell cell = row.AddCell();
            _cellPatternAnnotation.Apply(cell);
            IText text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.Style = _textStyleAnnotation;
            text.AddContent(machine.Description.Trim());
            // The comparison uses the untrimmed description. Only the first location in a run of
            // machines with the same description gets the H1 heading that becomes a TOC entry.
            if (_lastMachineDescription != machine.Description)
            {
                text.Heading = TextHeading.H1;
                _lastMachineDescription = machine.Description;
            }
            text.Width = AutoWidth.Instance;
            // Category
            ITableCell categoryLabelCell = row.AddCell();
            _cellPatternAnnotation.Apply(categoryLabelCell);
            IText categoryLabelText = categoryLabelCell.AddText();
            categoryLabelText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            categoryLabelText.Style = _textStyleAnnotation;
            categoryLabelText.AddContent("Category:");
            categoryLabelText.Width = AutoWidth.Instance;

            cell = row.AddCell();
            _cellPatternAnnotation.Apply(cell);
            text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            text.Style = _textStyleAnnotation;
            text.AddContent(machine.CategoryName());
            text.Width = AutoWidth.Instance;
            // Location
            row = table.AddRow();
            ITableCell locationLabelCell = row.AddCell();
            _cellPatternAnnotation.Apply(locationLabelCell);
            IText locationLabelText = locationLabelCell.AddText();
            locationLabelText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            locationLabelText.Style = _textStyleAnnotation;
            locationLabelText.AddContent("Location:");
            locationLabelText.Width = AutoWidth.Instance;

            cell = row.AddCell();
            _cellPatternAnnotation.Apply(cell);
            text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.Style = _textStyleAnnotation;
            text.AddContent(location.Description.Trim());
            // Every location description is an H2 heading, which gives one level-2 TOC entry per
            // location page.
            text.Heading = TextHeading.H2;
            text.Width = AutoWidth.Instance;
            // Severity
            ITableCell severityLabelCell = row.AddCell();
            _cellPatternAnnotation.Apply(severityLabelCell);
            IText severityLabelText = severityLabelCell.AddText();
            severityLabelText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            severityLabelText.Style = _textStyleAnnotation;
            severityLabelText.AddContent("Severity:");
            severityLabelText.Width = AutoWidth.Instance;

            cell = row.AddCell();
            // The location's composite severity is shown with the vibration pattern and style, so
            // it follows the vibration display mode.
            SeverityLevel severity = location.GetCompositeSeverityLevel();
            TableCellPattern cellPattern = this.GetVibrationCellPattern(severity);
            cellPattern.Apply(cell);
            text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            text.Style = this.GetVibrationTextStyle(severity);
            text.AddContent(SeverityLevelSetting.Settings[severity].Description);
            text.Width = AutoWidth.Instance;

            // size the label columns to fit the widest label
            Size machineLabelSize = machineLabelText.Measure();
            Size categoryLabelSize = categoryLabelText.Measure();
            Size locationLabelSize = locationLabelText.Measure();
            Size severityLabelSize = severityLabelText.Measure();
            // The label column width is the widest of the four measured labels plus left and right
            // padding. If the widest label measures 58 points, every label cell becomes 58 + 3 + 3
            // = 64 points wide. The same width is applied to the data-grid labels below so the
            // columns line up.
            float nameColWidth = machineLabelSize.Width;
            if (categoryLabelSize.Width > nameColWidth)
                nameColWidth = categoryLabelSize.Width;
            if (locationLabelSize.Width > nameColWidth)
                nameColWidth = locationLabelSize.Width;
            if (severityLabelSize.Width > nameColWidth)
                nameColWidth = severityLabelSize.Width;

            nameColWidth += _cellPaddings.Left + _cellPaddings.Right;

            machineLabelCell.Width = new FixedWidth(nameColWidth);
            categoryLabelCell.Width = new FixedWidth(nameColWidth);
            locationLabelCell.Width = new FixedWidth(nameColWidth);
            severityLabelCell.Width = new FixedWidth(nameColWidth);
            #endregion

            #region line graph
            // add line graphs

            // because charts used on the route sheet are much smaller than
            // those displayed on the vibration graph screens we need to
            // use much wider columns to display them. The BMP from the NI charts
            // are generated as 600x200 rectangles. We will resize them to accommodate 
            // the page size as we try to insert a chart for tye data in each column

            FormsImage vibImage = vibrationGraph.ToImage(new System.Drawing.Size(600, 200));
            // This 600 x 200 image is rendered only to get a Graphics object whose DpiX and DpiY
            // turn point sizes into pixel sizes for the real renders.
            FormsGraphics vibrationGraphics = FormsGraphics.FromImage(vibImage);
            // determine number of pixels available on locations graph we wil use for this report
            float vibAvailableWidth = (float)_measurementsSection.PageSize.Width - (float)_measurementsSection.PageMargins.Left 
                                        - (float)_measurementsSection.PageMargins.Right - (float)_cellPaddings.Left - (float)_cellPaddings.Right;
            // Pixels = dpi / 72 x points. For a 612-point page with 50- and 20-point margins and
            // 3-point paddings, the width is 536 points. At 96 dpi that gives 96 / 72 x 536 =
            // 714.67, rounded to 715 pixels.
            int vibAvailableWidthInPixels = Convert.ToInt32(vibrationGraphics.DpiX / POINTS_PER_INCH * vibAvailableWidth);

            float vibAvailableHeight = (float)_measurementsSection.PageSize.Height - (float)_measurementsSection.PageMargins.Top
                                        - PAGE_HEADER_HEIGHT - (float)_measurementsSection.PageMargins.Bottom - 30 - (machineHeaderSize.Height * 10);
            // The height left after the top and bottom margins, the header, 30 more points and ten
            // header rows is split into quarters. With a 792-point page and 20-point rows, 792 -
            // 10 - 35 - 10 - 30 - 200 = 507 points. At 96 dpi each graph is then 96 / 72 x 507 / 4
            // = 169 pixels high.
            int vibAvailableHeightInPixels = Convert.ToInt32(vibrationGraphics.DpiY / POINTS_PER_INCH * vibAvailableHeight / 4);
            vibrationGraphics.Dispose();
            vibImage.Dispose();

            // Each enabled graph gets its own single-cell row, and all three use the same pixel
            // size computed above.
            if (_reportDefinition.IncludeVibrationGraph)
            {
                row = table.AddRow();
                cell = row.AddCell();
                _cellPatternAnnotation.Apply(cell);
                FormsImage imageVib = vibrationGraph.ToImage(new System.Drawing.Size(vibAvailableWidthInPixels, vibAvailableHeightInPixels));
                Infragistics.Documents.Reports.Graphics.Image reportImageVib = new Infragistics.Documents.Reports.Graphics.Image(imageVib);
                cell.AddImage(reportImageVib);
            }
            if (_reportDefinition.IncludeCrestFactorGraph)
            {
                row = table.AddRow();
                cell = row.AddCell();
                _cellPatternAnnotation.Apply(cell);
                FormsImage imageCrestFactor = crestFactorGraph.ToImage(new System.Drawing.Size(vibAvailableWidthInPixels, vibAvailableHeightInPixels));
                Infragistics.Documents.Reports.Graphics.Image reportImageCrestFactor = new Infragistics.Documents.Reports.Graphics.Image(imageCrestFactor);
                cell.AddImage(reportImageCrestFactor);
            }
            if (_reportDefinition.IncludeTemperatureGraph)
            {
                row = table.AddRow();
                cell = row.AddCell();
                _cellPatternAnnotation.Apply(cell);
                FormsImage imageTemperature = temperatureGraph.ToImage(new System.Drawing.Size(vibAvailableWidthInPixels, vibAvailableHeightInPixels));
                Infragistics.Documents.Reports.Graphics.Image reportImageTemperature = new Infragistics.Documents.Reports.Graphics.Image(imageTemperature);
                cell.AddImage(reportImageTemperature);
            }
            #endregion
            //
            // add header & measurement data cells
            //
            // Year
            ITableRow yearRow = table.AddRow();
            // Each label row is created now and kept in a variable, because the loop below appends
            // one value cell per reading to each of these seven rows.
            cell = yearRow.AddCell();
            cell.Width = new FixedWidth(nameColWidth);
            _cellPatternAnnotation.Apply(cell);
            text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.Style = _textStyleAnnotation;
            text.AddContent("Year:");
            // Month
            ITableRow monthRow = table.AddRow();
            cell = monthRow.AddCell();
            cell.Width = new FixedWidth(nameColWidth);
            _cellPatternAnnotation.Apply(cell);
            text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.Style = _textStyleAnnotation;
            text.AddContent("Month:");
            // Day
            ITableRow dayRow = table.AddRow();
            cell = dayRow.AddCell();
            cell.Width = new FixedWidth(nameColWidth);
            _cellPatternAnnotation.Apply(cell);
            text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.Style = _textStyleAnnotation;
            text.AddContent("Day:");
            // Time
            ITableRow timeRow = table.AddRow();
            cell = timeRow.AddCell();
            cell.Width = new FixedWidth(nameColWidth);
            _cellPatternAnnotation.Apply(cell);
            text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.Style = _textStyleAnnotation;
            text.AddContent("Time:");
            // Vibration
            ITableRow vibRow = table.AddRow();
            // The velocity label is fixed in inches per second to match the English units read
            // from each measurement below.
            cell = vibRow.AddCell();
            cell.Width = new FixedWidth(nameColWidth);
            _cellPatternAnnotation.Apply(cell);
            text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.Style = _textStyleAnnotation;
            text.AddContent("in/sec");
            // CF+
            ITableRow cfRow = table.AddRow();
            cell = cfRow.AddCell();
            cell.Width = new FixedWidth(nameColWidth);
            _cellPatternAnnotation.Apply(cell);
            text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.Style = _textStyleAnnotation;
            text.AddContent("CF+");
            // Temperature
            ITableRow tempRow = table.AddRow();
            cell = tempRow.AddCell();
            cell.Width = new FixedWidth(nameColWidth);
            _cellPatternAnnotation.Apply(cell);
            text = cell.AddText();
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.Style = _textStyleAnnotation;
            // The unit label follows the definition's setting, and the values below are converted
            // to match it.
            String strLabel = "°C";
            if (_reportDefinition.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
                strLabel = "°F";
            text.AddContent(strLabel);
            // Train Wreck graph
            List<VMMeasurement> measurementList = this.GetOrderedMeasurments(location);
            // With no readings only the label column is drawn, so the division below never runs
            // with a zero count.
            if (measurementList.Count > 0)
            {
                // Splits the width to the right of the labels evenly, then takes one point off
                // each column. With a 542-point table, 64-point labels and 8 readings: (542 - 64)
                // / 8 - 1 = 58.75 points per column.
                float columnWidth = (float)(table.Measure().Width - nameColWidth) / (float)measurementList.Count - 1;

                // Each pass adds one column, in the order GetOrderedMeasurments returned, with the
                // same width in all seven rows.
                foreach (VMMeasurement meas in measurementList)
                {
                    // Year
                    cell = yearRow.AddCell();
                    cell.Width = new FixedWidth(columnWidth);
                    _cellPatternValue.Apply(cell);
                    text = cell.AddText();
                    text.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
                    text.Style = _textStyleAnnotation;
                    text.AddContent(meas.TimeStamp.Year.ToString());
                    // Month
                    cell = monthRow.AddCell();
                    cell.Width = new FixedWidth(columnWidth);
                    _cellPatternValue.Apply(cell);
                    text = cell.AddText();
                    text.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
                    text.Style = _textStyleAnnotation;
                    text.AddContent(meas.TimeStamp.Month.ToString());
                    // Day
                    cell = dayRow.AddCell();
                    cell.Width = new FixedWidth(columnWidth);
                    _cellPatternValue.Apply(cell);
                    text = cell.AddText();
                    text.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
                    text.Style = _textStyleAnnotation;
                    text.AddContent(meas.TimeStamp.Day.ToString());
                    // Time
                    cell = timeRow.AddCell();
                    cell.Width = new FixedWidth(columnWidth);
                    _cellPatternValue.Apply(cell);
                    text = cell.AddText();
                    text.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
                    text.Style = _textStyleAnnotation;
                    // The time uses the short time format of the current culture.
                    text.AddContent(meas.TimeStamp.ToShortTimeString());
                    // Vibration
                    cell = vibRow.AddCell();
                    cell.Width = new FixedWidth(columnWidth);
                    // Velocity in English units, zero-to-peak, graded against the machine's
                    // category by the overall severity scale. It is shown to three decimals, so
                    // 0.1234 prints as 0.123.
                    float fltVib = (float)meas.GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.English, VMAmplitudeScale.Peak);
                    SeverityLevel vibSev = SelmetraOverallSeverityScale.Evaluate(fltVib, machine.CategoryID);
                    TableCellPattern vibCellPattern = this.GetVibrationCellPattern(vibSev);
                    vibCellPattern.Apply(cell);
                    text = cell.AddText();
                    text.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
                    text.Style = this.GetVibrationTextStyle(vibSev);
                    text.AddContent((fltVib).ToString("F3"));
                    // CF
                    cell = cfRow.AddCell();
                    cell.Width = new FixedWidth(columnWidth);
                    // CF+ is graded without reference to the category and shown to one decimal, so
                    // 7.26 prints as 7.3.
                    double fltCF = meas.CrestFactorPlus;
                    SeverityLevel cfSev = CrestFactorPlusSeverityScale.Evaluate(fltCF);
                    TableCellPattern cfCellPattern = this.GetCrestFactorCellPattern(cfSev);
                    cfCellPattern.Apply(cell);
                    text = cell.AddText();
                    text.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
                    text.Style = this.GetCrestFactorTextStyle(cfSev);
                    text.AddContent(fltCF.ToString("F1"));
                    // Temperature
                    cell = tempRow.AddCell();
                    cell.Width = new FixedWidth(columnWidth);
                    // Stored temperatures are converted with F = C x 9 / 5 + 32 when Fahrenheit is
                    // chosen, so 25 becomes 77.0.
                    double temp = meas.Temperature;
                    if (_reportDefinition.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
                        temp = ((meas.Temperature) * 9.0f / 5.0f + 32.0f);
                    // Temperature cells always use the plain annotation pattern and style, so
                    // temperature is never colour-coded.
                    _cellPatternAnnotation.Apply(cell);
                    text = cell.AddText();
                    text.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
                    text.Style = _textStyleAnnotation;
                    text.AddContent(temp.ToString("F1"));
                }
            }

            #region comments and action
            // The comment and action rows are blank boxes with a heading at the top left. Each is
            // one eighth of the graph height budget, about 63 points in the 507-point example.
            if (_reportDefinition.IncludeComments)
            {
                ITableRow commentRow = table.AddRow();
                cell = commentRow.AddCell();
                cell.Alignment = new ContentAlignment(ReportAlignment.Left, ReportAlignment.Top);
                cell.Borders = new Borders(new Pen(new Color(0, 0, 0)));
                cell.Paddings = _cellPaddings;
                cell.Height = new FixedHeight(vibAvailableHeight / 8);
                text = cell.AddText();
                text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Top);
                text.Style = _textStyleAnnotation;
                text.AddContent("Comments:");

            }
            if (_reportDefinition.IncludeActions)
            {
                ITableRow actionRow = table.AddRow();
                cell = actionRow.AddCell();
                cell.Height = new FixedHeight(vibAvailableHeight / 8);
                cell.Alignment = new ContentAlignment(ReportAlignment.Left, ReportAlignment.Top);
                cell.Borders = new Borders(new Pen(new Color(0, 0, 0)));
                cell.Paddings = _cellPaddings;
                text = cell.AddText();
                text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Top);
                text.Style = _textStyleAnnotation;
                text.AddContent("Recommended Actions:");
            }
            #endregion
        }
        #endregion

        #region Vibration Criteria
        /// <summary>
        /// Appendix table that pairs each severity rating with its recommended action. The rating
        /// cells use the vibration patterns and styles, so this key matches the colouring in the
        /// location tables; the action text is fixed.
        /// </summary>
        private void InsertVibrationSeverityDescriptionTable(ISection section)
        {
            //
            // add title
            //
            IText titleText = section.AddText();
            titleText.Style = _tableTitleStyle;
            titleText.Margins.Bottom = 5;
            titleText.AddContent("Severity Ratings - Recommended Actions");
            //
            //  add severity criteria table
            //
            TablePattern tablePattern = new TablePattern();
            tablePattern.Background = new Background(Brushes.White);
            tablePattern.Borders = new Borders(new Pen(Colors.Black), 2);

            ITable table = section.AddTable();
            table.Width = new FixedWidth(VIB_SEVERITY_DESC_TABLE_WIDTH);
            table.ApplyPattern(tablePattern);

            // add header row to table
            ITableRow row = table.AddRow();
            ITableCell cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_RATING_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            IText cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Level");

            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Action");
            // add row for unacceptable severity result
            row = table.AddRow();
            // Rows run from most to least severe: Unacceptable, Unsatisfactory, Satisfactory,
            // Good.
            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_RATING_WIDTH);
            _cellPatternVibrationUnacceptable.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleVibrationUnacceptable;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Unacceptable");

            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            // The description text gets a fixed width and automatic height, so long actions wrap
            // inside the 404-point column.
            cellText.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_DESCRIPTION_WIDTH);
            cellText.Height = AutoHeight.Instance;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            cellText.AddContent("Have a knowledgeable vibration technician conduct more advanced tests as soon as possible. Consider immediate shutdown of the machine to make repairs and prevent failure.");
            // add row for unsatisfactory severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_RATING_WIDTH);
            _cellPatternVibrationUnsatisfactory.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleVibrationUnsatisfactory;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Unsatisfactory");

            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_DESCRIPTION_WIDTH);
            cell.Height = AutoHeight.Instance;
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_DESCRIPTION_WIDTH);
            cellText.Height = AutoHeight.Instance;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            cellText.AddContent("Have a knowledgeable vibration technician conduct more advanced tests at the earliest opportunity. Consider maintenance action at the next planned downtime or maintenance period.");
            // add row for satisfactory severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_RATING_WIDTH);
            _cellPatternVibrationSatisfactory.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleVibrationSatisfactory;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Satisfactory");

            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_DESCRIPTION_WIDTH);
            cell.Height = AutoHeight.Instance;
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_DESCRIPTION_WIDTH);
            cellText.Height = AutoHeight.Instance;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            cellText.AddContent("No immediate repair action is required. Increase the frequency of measurements and monitor the condition of the machine.");
            // add row for good severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_RATING_WIDTH);
            _cellPatternVibrationGood.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleVibrationGood;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Good");

            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_DESCRIPTION_WIDTH);
            cell.Height = AutoHeight.Instance;
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Width = new FixedWidth(VIB_SEVERITY_DESC_COL_DESCRIPTION_WIDTH);
            cellText.Height = AutoHeight.Instance;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            cellText.AddContent("No repair action is recommended.");
        }

        /// <summary>
        /// Adds one category's criteria table to the given chain, with band limits read from the
        /// overall severity scale for that category. Unassigned and Unknown categories produce nothing
        /// here, though the caller still adds a gap after the empty chain.
        /// </summary>
        private void InsertVibrationSeverityTable(IChain section, VMMachineCategory machineCategory)
        {
            SeverityCriteriaLevels levels = SelmetraOverallSeverityScale.GetCriteraLevels(machineCategory);
            if (machineCategory == VMMachineCategory.Unassigned 
                || machineCategory == VMMachineCategory.Unknown) 
                return;
            //
            // add title
            //
            IText titleText = section.AddText();
            titleText.Style = _tableTitleStyle;
            titleText.Margins.Bottom = 5;
            // The category description goes on a second line of the title.
            String strTitle = String.Format("Selmetra Overall Vibration Severity Criteria for {0}{1}", Environment.NewLine, MachineCategorySetting.Settings[machineCategory].Description);
            titleText.AddContent(strTitle);
            //
            //  add severity criteria table
            //
            TablePattern tablePattern = new TablePattern();
            tablePattern.Background = new Background(Brushes.White);
            tablePattern.Borders = new Borders(new Pen(Colors.Black), 2);

            ITable table = section.AddTable();
            table.Width = new FixedWidth(VIB_SEVERITY_TABLE_WIDTH);
            table.ApplyPattern(tablePattern);

            // add header row to table
            ITableRow row = table.AddRow();
            ITableCell cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_COL_RATING_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            IText cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Severity");

            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Vibration Level");

            // add row for unacceptable severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_COL_RATING_WIDTH);
            _cellPatternVibrationUnacceptable.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleVibrationUnacceptable;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Unacceptable");

            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            // Each band is printed to three decimals from the category's limits. If
            // UnacceptableLevel were 0.5, this cell would read "Above 0.500".
            String strValue = String.Format("Above {0:F3}", levels.UnacceptableLevel);
            cellText.AddContent(strValue);
            // add row for unsatisfactory severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_COL_RATING_WIDTH);
            _cellPatternVibrationUnsatisfactory.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleVibrationUnsatisfactory;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Unsatisfactory");

            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            // Adjacent bands share their limits. Unsatisfactory runs from UnsatisfactoryLevel to
            // UnacceptableLevel, and Satisfactory runs from SatisfactoryLevel to
            // UnsatisfactoryLevel.
            strValue = String.Format("{0:F3} to {1:F3}", levels.UnsatisfactoryLevel, levels.UnacceptableLevel);
            cellText.AddContent(strValue);
            // add row for satisfactory severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_COL_RATING_WIDTH);
            _cellPatternVibrationSatisfactory.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleVibrationSatisfactory;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Satisfactory");

            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            strValue = String.Format("{0:F3} to {1:F3}", levels.SatisfactoryLevel, levels.UnsatisfactoryLevel);
            cellText.AddContent(strValue);
            // add row for good severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_COL_RATING_WIDTH);
            _cellPatternVibrationGood.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleVibrationGood;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Good");

            cell = row.AddCell();
            cell.Width = new FixedWidth(VIB_SEVERITY_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            // Good covers everything below SatisfactoryLevel.
            strValue = String.Format("Below {0:F3}", levels.SatisfactoryLevel);
            cellText.AddContent(strValue);
        }

        /// <summary>
        /// Maps a severity to its vibration cell pattern, where None means no measurement. Any
        /// other value falls back to the plain annotation pattern. The same pattern object is
        /// returned for every cell of a given level.
        /// </summary>
        private TableCellPattern GetVibrationCellPattern(SeverityLevel severity)
        {
            TableCellPattern cellPattern;
            switch (severity)
            {
                case SeverityLevel.NoMeasurement:
                    cellPattern = _cellPatternVibrationNoMeasurement;
                    break;
                case SeverityLevel.Good:
                    cellPattern = _cellPatternVibrationGood;
                    break;
                case SeverityLevel.Satisfactory:
                    cellPattern = _cellPatternVibrationSatisfactory;
                    break;
                case SeverityLevel.Unsatisfactory:
                    cellPattern = _cellPatternVibrationUnsatisfactory;
                    break;
                case SeverityLevel.Unacceptable:
                    cellPattern = _cellPatternVibrationUnacceptable;
                    break;
                default:
                    cellPattern = _cellPatternAnnotation;
                    break;
            }
            return cellPattern;
        }

        /// <summary>
        /// Text-style counterpart of GetVibrationCellPattern, with the same fallback. The two are
        /// used together so that a cell's background and its text match the display mode.
        /// </summary>
        private Style GetVibrationTextStyle(SeverityLevel severity)
        {
            Style textStyle;
            switch (severity)
            {
                case SeverityLevel.NoMeasurement:
                    textStyle = _textStyleVibrationNoMeasurement;
                    break;
                case SeverityLevel.Good:
                    textStyle = _textStyleVibrationGood;
                    break;
                case SeverityLevel.Satisfactory:
                    textStyle = _textStyleVibrationSatisfactory;
                    break;
                case SeverityLevel.Unsatisfactory:
                    textStyle = _textStyleVibrationUnsatisfactory;
                    break;
                case SeverityLevel.Unacceptable:
                    textStyle = _textStyleVibrationUnacceptable;
                    break;
                default:
                    textStyle = _textStyleAnnotation;
                    break;
            }
            return textStyle;
        }
        #endregion

        /// <summary>
        /// Crest factor criteria table. Unlike the vibration table, its band labels are literal
        /// text and are not read from CrestFactorPlusSeverityScale, so they have to be kept in step
        /// with that scale by hand.
        /// </summary>
        private void InsertCreatFactorSeverityTable(ISection section)
        {
            //
            // add title
            //
            IText titleText = section.AddText();
            titleText.Style = _tableTitleStyle;
            titleText.Margins.Bottom = 5;
            titleText.AddContent("Selmetra Crest Factor Plus Severity Criteria");
            //
            //  add severity criteria table
            //
            TablePattern tablePattern = new TablePattern();
            tablePattern.Background = new Background(Brushes.White);
            tablePattern.Borders = new Borders(new Pen(Colors.Black), 2);

            ITable table = section.AddTable();
            table.Width = new FixedWidth(CF_SEVERITY_TABLE_WIDTH);
            table.ApplyPattern(tablePattern);

            // add header row to table
            ITableRow row = table.AddRow();
            ITableCell cell = row.AddCell();
            cell.Width = new FixedWidth(CF_SEVERITY_COL_RATING_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            IText cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Severity");

            cell = row.AddCell();
            cell.Width = new FixedWidth(CF_SEVERITY_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("CF+");

            // add row for unacceptable severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(CF_SEVERITY_COL_RATING_WIDTH);
            _cellPatternCrestFactorUnacceptable.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleCrestFactorUnacceptable;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Unacceptable");

            cell = row.AddCell();
            cell.Width = new FixedWidth(CF_SEVERITY_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Above 15");
            // add row for unsatisfactory severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(CF_SEVERITY_COL_RATING_WIDTH);
            _cellPatternCrestFactorUnsatisfactory.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleCrestFactorUnsatisfactory;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Unsatisfactory");

            cell = row.AddCell();
            cell.Width = new FixedWidth(CF_SEVERITY_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("11 to 15");
            // add row for satisfactory severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(CF_SEVERITY_COL_RATING_WIDTH);
            _cellPatternCrestFactorSatisfactory.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleCrestFactorSatisfactory;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Satisfactory");

            cell = row.AddCell();
            cell.Width = new FixedWidth(CF_SEVERITY_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("6 to 10");
            // add row for good severity result
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(CF_SEVERITY_COL_RATING_WIDTH);
            _cellPatternCrestFactorGood.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleCrestFactorGood;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("Good");

            cell = row.AddCell();
            cell.Width = new FixedWidth(CF_SEVERITY_COL_DESCRIPTION_WIDTH);
            _cellPatternAnnotation.Apply(cell);
            cellText = cell.AddText();
            cellText.Style = _textStyleAnnotation;
            cellText.Alignment = new ReportTextAlignment(ReportAlignment.Center, ReportAlignment.Middle);
            cellText.AddContent("1 to 5");
        }

        #region CF+ severity
        /// <summary>
        /// Crest factor counterpart of the vibration pattern lookup, returning the crest factor
        /// patterns set by their own display mode. Unknown severities fall back to the annotation
        /// pattern.
        /// </summary>
        private TableCellPattern GetCrestFactorCellPattern(SeverityLevel severity)
        {
            TableCellPattern cellPattern;
            switch (severity)
            {
                case SeverityLevel.NoMeasurement:
                    cellPattern = _cellPatternCrestFactorNoMeasurement;
                    break;
                case SeverityLevel.Good:
                    cellPattern = _cellPatternCrestFactorGood;
                    break;
                case SeverityLevel.Satisfactory:
                    cellPattern = _cellPatternCrestFactorSatisfactory;
                    break;
                case SeverityLevel.Unsatisfactory:
                    cellPattern = _cellPatternCrestFactorUnsatisfactory;
                    break;
                case SeverityLevel.Unacceptable:
                    cellPattern = _cellPatternCrestFactorUnacceptable;
                    break;
                default:
                    cellPattern = _cellPatternAnnotation;
                    break;
            }
            return cellPattern;
        }

        /// <summary>
        /// Crest factor text style lookup, with the same fallback to the annotation style.
        /// </summary>
        private Style GetCrestFactorTextStyle(SeverityLevel severity)
        {
            Style textStyle;
            switch (severity)
            {
                case SeverityLevel.NoMeasurement:
                    textStyle = _textStyleCrestFactorNoMeasurement;
                    break;
                case SeverityLevel.Good:
                    textStyle = _textStyleCrestFactorGood;
                    break;
                case SeverityLevel.Satisfactory:
                    textStyle = _textStyleCrestFactorSatisfactory;
                    break;
                case SeverityLevel.Unsatisfactory:
                    textStyle = _textStyleCrestFactorUnsatisfactory;
                    break;
                case SeverityLevel.Unacceptable:
                    textStyle = _textStyleCrestFactorUnacceptable;
                    break;
                default:
                    textStyle = _textStyleAnnotation;
                    break;
            }
            return textStyle;
        }
        #endregion

        #region AddSectionHeaderAndFooter

        /// <summary>
        /// Adds a repeating header with the report title right-aligned above a 3-point orange rule.
        /// It also adds a repeating footer with the subtitle left-aligned under a 3-point green
        /// rule. It reads _reportDefinition, so it is called only for standard-report sections.
        /// </summary>
        private void AddSectionHeaderAndFooter(ISection section)
        {
            // Add header
            ISectionHeader header = section.AddHeader();
            header.Height = PAGE_HEADER_HEIGHT;
            // Repeat makes the header appear on every page of the section, not just on its first
            // page.
            header.Repeat = true;

            // The rule sits 25 points down in the 35-point header, beneath the text placed at 5
            // points.
            IRule areaRule = header.AddRule(0, 25);
            areaRule.Pen = new Pen(Colors.DarkOrange, 3);

            IText headerText = header.AddText(0, 5);
            headerText.Paddings.All = 3;
            headerText.Alignment = new ReportTextAlignment(ReportAlignment.Right, ReportAlignment.Middle);
            headerText.AddContent(_reportDefinition.Title);

            // Add Footer
            ISectionFooter footer = section.AddFooter();
            footer.Height = PAGE_FOOTER_HEIGHT;
            footer.Repeat = true;

            // The footer rule sits at the very top of the footer, separating it from the page
            // body.
            areaRule = footer.AddRule(0, 0);
            areaRule.Pen = new Pen(Colors.Green, 3);

            IText footerText = footer.AddText(0, 5);
            footerText.Paddings.All = 3;
            footerText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            footerText.AddContent(_reportDefinition.SubTitle);
        }
        #endregion

        #region CreateRouteSection
        /// <summary>
        /// Starts the check list: the section with its margins and numbering, a centred title, and
        /// a two-column header table naming the database and the route with its assignment state.
        /// InsertMachineFromRoute appends machine tables after this.
        /// </summary>
        private void CreateRouteSection()
        {
            // Create Section
            _routeSection = _report.AddSection();
            _routeSection.PageSize = PageSizes.Letter;
            // The top and bottom margins are literal here, while left and right reuse the
            // measurement section values.
            _routeSection.PageMargins.Top = 50.0f;
            _routeSection.PageMargins.Bottom = 30.0f;
            _routeSection.PageMargins.Left = MEAS_SECTION_MARGIN_LEFT;
            _routeSection.PageMargins.Right = MEAS_SECTION_MARGIN_RIGHT;

            // Set the page number
            _routeSection.PageNumbering = _pageNumbering;
            // add title
            String strMessage = String.Format("{0}", _report.Info.Title);
            // Reuses the report title set in CreateRouteCheckListReport, so that method must run
            // first.
            IText tableTitle = _routeSection.AddText();
            tableTitle.Alignment.Horizontal = ReportAlignment.Center;
            tableTitle.Style = _tableTitleStyle;
            tableTitle.Margins.Bottom = 5;
            tableTitle.AddContent(strMessage);
            // add data
            TablePattern tablePattern = new TablePattern();
            tablePattern.Background = new Background(Brushes.White);

            // The column widths 60 + 390 fill the 450-point table. The pattern sets only a white
            // background, so no borders are set on these cells here.
            ITable table = _routeSection.AddTable();
            table.Width = new FixedWidth(450.0f);
            table.ApplyPattern(tablePattern);

            ITableRow row = table.AddRow();
            ITableCell cell = row.AddCell();
            cell.Width = new FixedWidth(60.0f);
            IText text = cell.AddText();
            text.Style = _textStyleAnnotation;
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.AddContent("Database:");

            cell = row.AddCell();
            cell.Width = new FixedWidth(390.0f);
            text = cell.AddText();
            text.Style = _textStyleAnnotation;
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.AddContent(_routeAssignement.DatabaseName);
            // second row
            row = table.AddRow();
            cell = row.AddCell();
            cell.Width = new FixedWidth(60.0f);
            text = cell.AddText();
            text.Style = _textStyleAnnotation;
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.AddContent("Route:");

            // IsCleared selects the unassigned wording. Otherwise the meter's serial number and
            // the assignment date, in short date format, are shown.
            if (_routeAssignement.IsCleared)
            {
                strMessage = String.Format("{0} (Not assigned to a Selmetra 805 Vibration Meter)", _routeAssignement.RouteName);
            }
            else
            {
                strMessage = String.Format("{0} (Assigned to Selmetra 805 SN:{1} on {2})", _routeAssignement.RouteName, _routeAssignement.SerialNumber, _routeAssignement.AssignmentDateTime.ToShortDateString());
            }

            cell = row.AddCell();
            cell.Width = new FixedWidth(390.0f);
            text = cell.AddText();
            text.Style = _textStyleAnnotation;
            text.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
            text.AddContent(strMessage);

            // An 8-point gap separates the header table from the first machine, matching the gap
            // placed after each machine.
            IGap titleGap = _routeSection.AddGap();
            titleGap.Height = new FixedHeight(8);

        }
        #endregion

        #region InsertMachineFromRoute
        /// <summary>
        /// Appends one machine to the check list, in call order: its title and location table in a
        /// new chain, then an 8-point gap. Throws InvalidOperationException when the generator was
        /// built for a standard report.
        /// </summary>
        public void InsertMachineFromRoute(VMMachine machine)
        {
            if (_routeAssignement == null)
                throw new InvalidOperationException("Report Generator is Configured for Standard Report Generation");

            IChain chain = _routeSection.AddChain();
            InsertRouteMachineTable(chain, machine);
            IGap gap = _routeSection.AddGap();
            gap.Height = new FixedHeight(8);
        }
        #endregion

        #region InsertRouteMachineTable
        /// <summary>
        /// Writes the machine title as "description (category)", then one two-column row per
        /// location: the description and a bracket tick box to mark on paper. A machine with no
        /// locations gets only the title and an empty table.
        /// </summary>
        private void InsertRouteMachineTable(IChain section, VMMachine machine)
        {
            IText titleText = section.AddText();
            titleText.Style = _tableTitleStyle;
            titleText.Margins.Bottom = 3;
            // The category name comes from MachineCategorySetting.Settings keyed by the machine's
            // CategoryID, the same lookup used for the appendix.
            String title = String.Format("{0} ({1})", machine.Description.Trim(), MachineCategorySetting.Settings[machine.CategoryID].Description);
            titleText.AddContent(title);
            //
            //  add measurment location table
            //
            TablePattern tablePattern = new TablePattern();
            tablePattern.Background = new Background(Brushes.White);

            ITable table = section.AddTable();
            table.Width = new FixedWidth(ROUTE_TABLE_WIDTH);
            table.ApplyPattern(tablePattern);

            foreach (VMLocation location in machine.Locations)
            {
                ITableRow row = table.AddRow();
                ITableCell cell = row.AddCell();
                cell.Width = new FixedWidth(ROUTE_COL_DESCRIPTION_WIDTH);
                IText cellText = cell.AddText();
                cellText.Style = _textStyleAnnotation;
                cellText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
                cellText.AddContent(location.Description);

                cell = row.AddCell();
                cell.Width = new FixedWidth(ROUTE_COL_CHECKBOX_WIDTH);
                cellText = cell.AddText();
                cellText.Style = _textStyleAnnotation;
                cellText.Alignment = new ReportTextAlignment(ReportAlignment.Left, ReportAlignment.Middle);
                // Plain text brackets serve as the tick box, and the program never fills them in.
                cellText.AddContent("[  ]");
            }
        }
        #endregion
    }
}
