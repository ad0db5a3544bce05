/*
 * Lays out a Word document on 612 × 792 point pages, in one of two modes chosen by the
 * constructor. Given a route assignment, it writes a heading table and then one checklist table
 * per machine through InsertMachineFromRoute. Given a report definition, it may write a title page
 * and an empty contents table; each InsertMeasurementLocation call then appends one page of tables
 * and graphs for a location, adds rows to the contents table and records the machine's category.
 * EndMeasurementsSection closes the measurement pages with a header and footer. PublishReport
 * appends the severity appendix for the collected categories, closes the contents section and
 * saves the file. Each section is registered by passing the block that ends it to Sections.Add, so
 * the fields holding the latest table carry that boundary from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Documents.Word;
using VibrationMeter;
using NationalInstruments.UI.WindowsForms;
using Font = Infragistics.Documents.Word.Font;

namespace VMM
{
    /// <summary>
    /// This class is used to create a Word Report of the vibration meter measurement data
    /// </summary>
    public class WordReportGenerator
    {

        #region Document Styles and Sizes

        private const float POINTS_PER_INCH = 72f;      // All units are expressed in 'points'.(72 points equals 1 inch)

        /// <summary>
        /// Read only in the graph height calculation in InsertMeasurementLocation, where header and
        /// footer are subtracted from the page before the graphs get their share. The header and
        /// footer paragraphs themselves are not sized from these values.
        /// </summary>
        private const float PAGE_HEADER_HEIGHT = 36f;   // Page Header has Title of Report
        private const float PAGE_FOOTER_HEIGHT = 36f;   // Page Footer has name of facility being tested

        /// <summary>
        /// Applied to the document's default font in both constructors. The severity fonts copy
        /// this name and size, so coloured values line up with plain table text.
        /// </summary>
        private const string REPORT_DEFAULT_FONT_NAME = "Arial";           // Name of the default font I'll be using in the report
        private const float REPORT_DEFAULT_FONT_SIZE = 11;                 // Size of the default font I'll be using in the report

        private const string REPORT_TITLE_FONT_NAME = "Arial";             // Name of font used for Main Title
        private const float REPORT_TITLE_FONT_SIZE = 28;                   // Size of font used for Main Title

        private const string REPORT_SUBTITLE_FONT_NAME = "Calibri";        // Name of font used for Sub Title
        private const float REPORT_SUBTITLE_FONT_SIZE = 16;                // Size of font used for Sub Title

        private const string PAGE_NUMBER_FONT_NAME = "Arial";              // Name of font for bottom right page number
        private const float PAGE_NUMBER_FONT_SIZE = 10;                    // Size of font for bottom right page number

        /// <summary>
        /// Also used for the empty spacer lines ahead of each appendix table and below each
        /// checklist machine, where the large size makes a tall gap.
        /// </summary>
        private const string SECTION_TITLE_FONT_NAME = "Cambria";          // Name of font used for Section Titles
        private const float SECTION_TITLE_FONT_SIZE = 26;                  // Size of font used for Section Titles

        /// <summary>
        /// Keeps the empty separator paragraphs between measurement tables only 8 points tall, so
        /// they add little height to each location page.
        /// </summary>
        private const string DUMMY_FONT_NAME = "Arial";                    // Name of font used for Dummy Paragraphs
        private const float DUMMY_FONT_SIZE = 8;                           // Size of font used for Dummy Paragraphs

        private const string REPORT_CHECKLIST_FONT_NAME = "Arial";         // Name of font used for checklist
        private const float REPORT_CHECKLIST_FONT_SIZE = 11;               // Size of font used for checklist

        // Title Section 
        private const float TITLE_SECTION_MARGIN_TOP = 10f;     // Top Margin in Points
        private const float TITLE_SECTION_MARGIN_BOTTOM = 10f;  // Bottom Margin in Points
        private const float TITLE_SECTION_MARGIN_LEFT = 10f;    // Left Margin in Points
        private const float TITLE_SECTION_MARGIN_RIGHT = 10f;   // Right Margin in Points

        /// <summary>
        /// The title page is laid out vertically with these line breaks, not with positioning.
        /// Changing them moves the title and contact text, but not the anchored logos, whose page
        /// offsets are fixed numbers in CreateTitleSection.
        /// </summary>
        private const int BLANK_LINES_BEFORE_TITLE = 15;        // Blank lines before Main Title
        private const int BLANK_LINES_TITLE_TO_PROVIDER = 10;   // Blank lines between Title and Provider info
        /// <summary>
        /// Also appears as the 45-point term (3 lines of 15 points) in the client logo offset, so
        /// the two must be changed together.
        /// </summary>
        private const int BLANK_LINES_PROVIDER_TO_CLIENT = 3;   // Blank lines between Provider info and Client info

        // T.O.C. Section
        private const float TOC_SECTION_MARGIN_TOP = 30f;       // Top Margin in Points
        private const float TOC_SECTION_MARGIN_BOTTOM = 30f;    // Bottom Margin in Points
        /// <summary>
        /// The contents table width comes from these margins: 612 - 60 - 60 = 492 points.
        /// </summary>
        private const float TOC_SECTION_MARGIN_LEFT = 60f;      // Left Margin in Points
        private const float TOC_SECTION_MARGIN_RIGHT = 60f;     // Right Margin in Points

        // Measurement Section
        private const float MEAS_SECTION_MARGIN_TOP = 10f;      // Top Margin in Points
        private const float MEAS_SECTION_MARGIN_BOTTOM = 10f;   // Bottom Margin in Points
        /// <summary>
        /// Used to size the measurement tables, the graphs and the route checklist: 612 - 50 - 20 =
        /// 542 points wide, and for the measurement section's page margins.
        /// </summary>
        private const float MEAS_SECTION_MARGIN_LEFT = 50f;     // Left Margin in Points
        private const float MEAS_SECTION_MARGIN_RIGHT = 20f;    // Right Margin in Points

        // Reference Section
        private const float REF_SECTION_MARGIN_TOP = 10f;       // Top Margin in Points
        private const float REF_SECTION_MARGIN_BOTTOM = 10f;    // Bottom Margin in Points
        private const float REF_SECTION_MARGIN_LEFT = 50f;      // Left Margin in Points
        private const float REF_SECTION_MARGIN_RIGHT = 20f;     // Right Margin in Points

        // Route Section
        private const float ROUTE_SECTION_MARGIN_TOP = 10f;     // Top Margin in Points
        private const float ROUTE_SECTION_MARGIN_BOTTOM = 10f;  // Bottom Margin in Points
        private const float ROUTE_SECTION_MARGIN_LEFT = 50f;    // Left Margin in Points
        private const float ROUTE_SECTION_MARGIN_RIGHT = 20f;   // Right Margin in Points


        /// <summary>
        /// Every font below is created from _docReport by CreateFonts, so none of them exists until
        /// a constructor has built the document.
        /// </summary>
        private Font _fontReportTitle;                          // Font used for Main Title
        private Font _fontReportSubTitle;                       // Font used for Sub Title
        private Font _fontReportPageNumber;                     // Font used for Page Number in Measurement Section
 
        private Font _fontSectionTitle;                         // Font used for Section Titles
        private Font _fontDummy;                                // Font used for Dummy Paragraphs

        private Font _fontCheckList;                            // Font used in checklist

        /// <summary>
        /// GetVibrationFont returns one of these only when the definition asks for coloured text;
        /// otherwise it returns the document default font.
        /// </summary>
        private Font _fontVibrationUnacceptable;                // Font used for Vibration Measurements that exceed "Unacceptable" level
        private Font _fontVibrationUnsatisfactory;              // Font used for Vibration Measurements that exceed "Unsatisfactory" level
        private Font _fontVibrationSatisfactory;                // Font used for Vibration Measurements that exceed "Satisfactory" level
        private Font _fontVibrationGood;                        // Font used for Vibration Measurements that are below "Satisfactory" level
        private Font _fontVibrationNoMeasurement;               // Font used for no vibration measurement present

        /// <summary>
        /// Chosen by GetCrestFactorFont on the same terms, but driven by the crest factor display
        /// mode, so the two rows can be styled differently.
        /// </summary>
        private Font _fontCrestFactorUnacceptable;              // Font used for CrestFactor Plus Measurements that exceed "Unacceptable" level
        private Font _fontCrestFactorUnsatisfactory;            // Font used for CrestFactor Plus Measurements that exceed "Unsatisfactory" level
        private Font _fontCrestFactorSatisfactory;              // Font used for CrestFactor Plus Measurements that exceed "Satisfactory" level
        private Font _fontCrestFactorGood;                      // Font used for CrestFactor Plus Measurements that are below "Satisfactory" level
        private Font _fontCrestFactorNoMeasurement;             // Font used for no CrestFactor Plus measurement present

        /// <summary>
        /// Applied as the default margin of every table cell, and subtracted on both sides from the
        /// graph width so each graph picture fits inside its cell: 542 - 3 - 3 = 536 points.
        /// </summary>
        private Padding _cellPadding = new Padding(3f, 3f, 3f, 3f);   // Padding used to indent text in Measurement Table

        /// <summary>
        /// Compared with each location's machine description, so the contents table gets a machine
        /// heading row only when the machine changes between consecutive InsertMeasurementLocation
        /// calls. The same machine reported again after another one gets a second heading.
        /// </summary>
        private string _currentMachine = string.Empty;          // Current Machine being displayed in Measurement Table


        /// <summary>
        /// Background used when cell colouring is off, so tables in coloured-text mode keep white
        /// cells.
        /// </summary>
        private Color _colorVibrationNone = Color.White;
        /// <summary>
        /// Cell backgrounds chosen by GetVibrationCellColor for each severity level. The crest
        /// factor set below holds the same colours but is read separately by
        /// GetCrestFactorCellColor.
        /// </summary>
        private Color _colorVibrationNoMeasurement = Color.LightBlue;
        private Color _colorVibrationGood = Color.FromArgb(147, 203, 147);
        private Color _colorVibrationSatisfactory = Color.FromArgb(254, 255, 143);     
        private Color _colorVibrationUnsatisfactory = Color.FromArgb(255, 216, 146); 
        private Color _colorVibrationUnacceptable = Color.FromArgb(255, 145, 148);
 
        private Color _colorCrestFactorNone = Color.White;
        private Color _colorCrestFactorNoMeasurement = Color.LightBlue;
        private Color _colorCrestFactorGood = Color.FromArgb(147, 203, 147);
        private Color _colorCrestFactorSatisfactory = Color.FromArgb(254, 255, 143);
        private Color _colorCrestFactorUnsatisfactory = Color.FromArgb(255, 216, 146);
        private Color _colorCrestFactorUnacceptable = Color.FromArgb(255, 145, 148);

        #endregion

        #region Private Fields

        /// <summary>
        /// Null in route mode. The standard-report methods and the colour and font helpers read its
        /// options directly, so they need a generator built with the definition constructor.
        /// </summary>
        private ReportDefinition _reportDefinition = null;      // Holds report creation definition info
        /// <summary>
        /// Null in standard mode. InsertMachineFromRoute tests it to refuse calls on a generator
        /// built from a report definition.
        /// </summary>
        private Assignment _routeAssignement = null;            // Used when creating report from route assignment

        private Document _docReport = null;                     // Document holding the entire report
        private Section _titleSection = null;                   // Document Title section
        private Section _tocSection = null;                     // Table Of Contents section
        /// <summary>
        /// Created empty with one column by CreateTableOfContentsSection, filled row by row in
        /// InsertMeasurementLocation, and turned into a section only in PublishReport.
        /// </summary>
        private Table _tableOfContents = null;                  // Table Of Contents table
        /// <summary>
        /// Set once when the contents table is created, then reused as the widths of the first two
        /// cells of every contents row.
        /// </summary>
        private float _tocColOneWidth = 0;                      // Table Of Contents table column 1 width
        private float _tocColTwoWidth = 0;                      // Table Of Contents table column 2 width
        private float _tocRowHeight = 0;                        // Table Of Contents table row height

        private Section _measurementsSection = null;            // Measurments section
        private int _numberOfMeasurments = 0;                   // Total number of measurements being added to document
        /// <summary>
        /// Filled by InsertMeasurementLocation with one entry per distinct machine category and
        /// read by CreateReferenceSection to print one criteria table per category.
        /// BeginMeasurementsSection replaces it with a new empty list, dropping any categories
        /// gathered before.
        /// </summary>
        private List<MachineCategorySetting> _machineCategories = null;  // List of all machine cateogires for measurements
        /// <summary>
        /// Reassigned to each new table that InsertMeasurementLocation adds, so it holds the last
        /// one written. EndMeasurementsSection passes it as the block that closes the measurement
        /// section; it stays null if no location was ever written.
        /// </summary>
        private Table _tableMeasurement = null;                 // Measurement Table in measurement section

        private Section _referenceSection = null;               // Reference section

        private Section _routeSection = null;                   // Route Section
        /// <summary>
        /// Reassigned for each checklist table, so it holds the most recent one written.
        /// </summary>
        private Table _tableMachineCheckList = null;            // Machine check list table in route section

        #endregion


        #region Constructors and Destructor

        /// <summary>
        /// Constructor used for generating Report from Route Assignment which is a VibrationMeter checklist
        /// </summary>
        /// <param name="routeAssignment">Assignment object</param>
        public WordReportGenerator(Assignment routeAssignment)
        {
            // Save copy of route assignment
            _reportDefinition = null;
            // The definition stays null here, which PublishReport uses to skip the appendix and
            // contents steps. InsertMachineFromRoute checks that the assignment is set.
            _routeAssignement = routeAssignment;

            // Create document object
            _docReport = new Document();
            // Author and company stay empty because there is no report definition to take them
            // from. The title set below is also printed as the checklist heading by
            // CreateRouteSection.
            _docReport.DocumentProperties.Author = string.Empty;
            _docReport.DocumentProperties.Company = string.Empty;
            _docReport.DocumentProperties.Title = "Selmetra 805 Vibration Meter - Route Check List";
            // Example: database "Plant" and route "North" give the subject "Plant - North".
            _docReport.DocumentProperties.Subject = string.Format("{0} - {1}", _routeAssignement.DatabaseName, _routeAssignement.RouteName);

            // All units are expressed in points
            _docReport.Unit = UnitOfMeasurement.Point;

            // Table Defaults
            _docReport.DefaultTableProperties.BorderProperties.Color = Color.Black;
            // These defaults give every table single black borders, white cells and vertically
            // centred text unless a table or cell overrides them.
            _docReport.DefaultTableProperties.BorderProperties.Style = TableBorderStyle.Single;
            _docReport.DefaultTableProperties.CellProperties.BackColor = Color.White;
            _docReport.DefaultTableProperties.CellProperties.VerticalAlignment = TableCellVerticalAlignment.Center;
            // Sharing the padding field keeps cell margins equal to what the graph width
            // calculation subtracts.
            _docReport.DefaultTableProperties.CellProperties.Margins = _cellPadding;

            // Paragraph Defaults
            _docReport.DefaultParagraphProperties.Alignment = ParagraphAlignment.Left;

            // Font Defaults
            _docReport.DefaultFont.Name = REPORT_DEFAULT_FONT_NAME;
            // Set before CreateFonts so that GetVibrationFont and GetCrestFactorFont fall back to
            // a default font with this face, size and black colour.
            _docReport.DefaultFont.Size = REPORT_DEFAULT_FONT_SIZE;
            _docReport.DefaultFont.ForeColor = Color.Black;

            // Create the fonts we'll be using in this report
            CreateFonts();

            // Create Route Report Sections
            CreateRouteSection();
        }



        /// <summary>
        /// Constructor for a standard report definition
        /// </summary>
        /// <param name="reportDefinition">Report Definition Object</param>
        public WordReportGenerator(ReportDefinition reportDefinition)
        {
            // Save copy of report definition
            _reportDefinition = reportDefinition;

            // Create document object
            _docReport = new Document();
            // Document metadata comes from the definition. ServiceProvider must be set, because
            // its company name is read here.
            _docReport.DocumentProperties.Author = _reportDefinition.Author;
            _docReport.DocumentProperties.Company = _reportDefinition.ServiceProvider.CompanyName;
            _docReport.DocumentProperties.Title = _reportDefinition.Title;
            _docReport.DocumentProperties.Subject = _reportDefinition.SubTitle;

            // All units are expressed in points
            _docReport.Unit = UnitOfMeasurement.Point;

            // Table Defaults
            _docReport.DefaultTableProperties.BorderProperties.Color = Color.Black;
            _docReport.DefaultTableProperties.BorderProperties.Style = TableBorderStyle.Single;
            _docReport.DefaultTableProperties.CellProperties.BackColor = Color.White;
            _docReport.DefaultTableProperties.CellProperties.VerticalAlignment = TableCellVerticalAlignment.Center;
            _docReport.DefaultTableProperties.CellProperties.Margins = _cellPadding;

            // Paragraph Defaults
            _docReport.DefaultParagraphProperties.Alignment = ParagraphAlignment.Left;

            // Font Defaults
            _docReport.DefaultFont.Name = REPORT_DEFAULT_FONT_NAME;
            _docReport.DefaultFont.Size = REPORT_DEFAULT_FONT_SIZE;
            _docReport.DefaultFont.ForeColor = Color.Black;

            // Create the fonts we'll be using in this report
            CreateFonts();

            // Create Report Sections
            if (_reportDefinition.IncludeTitlePage == true)
            {
                // The title page is written first, so its blocks lead the document body and its
                // section closes before any other content.
                CreateTitleSection();
            }

            // Only the contents heading and an empty table are written here. Rows come later from
            // InsertMeasurementLocation, and the section is registered in PublishReport.
            if (_reportDefinition.IncludeTableOfContents == true)
            {
                CreateTableOfContentsSection();
            }

            // Initilize the Measurement Section
            BeginMeasurementsSection();
        }


        #endregion


        #region Publishing

        /// <summary>
        /// Completes the remaining report sections and saves the document
        /// </summary>
        /// <param name="reportFileName">File to save the report to</param>
        public void PublishReport(string reportFileName)
        {
            // Paper Size: 8.5" x 11"
            float pageWidth = POINTS_PER_INCH * 8.5f;
            // Letter size in points: 8.5 × 72 = 612 wide and 11 × 72 = 792 high.
            float pageHeight = POINTS_PER_INCH * 11f;

            // In route mode the definition is null and the document is saved as built. In standard
            // mode the appendix is appended at the end of the body before saving.
            if (_reportDefinition != null)
            {
                if (_reportDefinition.IncludeReferenceSection == true)
                {
                    // Runs here, after every measurement call, so it sees all the categories
                    // gathered and its pages land after the measurement pages.
                    CreateReferenceSection();
                }

                if (_reportDefinition.IncludeTableOfContents == true)
                {
                    // The contents table was placed early in the body, right after the title page.
                    // Passing it here closes the contents section at that table, once all its rows
                    // have been added.
                    _tocSection = _docReport.Sections.Add(_tableOfContents);
                    _tocSection.Properties.PageSize = new System.Drawing.SizeF(pageWidth, pageHeight);
                    _tocSection.Properties.PageOrientation = PageOrientation.Portrait;
                    _tocSection.Properties.PageMargins = new Padding(TOC_SECTION_MARGIN_LEFT, TOC_SECTION_MARGIN_TOP, TOC_SECTION_MARGIN_RIGHT, TOC_SECTION_MARGIN_BOTTOM);
                }
            }

            // EndMeasurementsSection must be called before this, or the measurement pages get no
            // section page settings, header or footer.
            _docReport.Save(reportFileName);
        }

        #endregion


        #region Create Report Sections



        /// <summary>
        /// Creates the Title of the worksheet
        /// </summary>
        private void CreateTitleSection()
        {

            // Paper Size: 8.5" x 11"
            float pageWidth = POINTS_PER_INCH * 8.5f;
            // The title page is built from two paragraphs: a spacer paragraph holding the blank
            // lines, title and subtitle, and a second paragraph holding provider and client
            // details with anchored logos. The section is closed at the second paragraph.
            float pageHeight = POINTS_PER_INCH * 11f;


            //
            // Create the title page
            //

            // Create spacing paragraph
            Paragraph pSpacer = _docReport.ContentBlocks.AddParagraph();
            // An indent of 612 / 4 = 153 points starts the title a quarter of the way across the
            // page.
            pSpacer.Properties.LeftIndent = pageWidth / 4f;
            pSpacer.Properties.Alignment = ParagraphAlignment.Left;

            // Insert "BLANK_LINES_BEFORE_TITLE" empty lines
            for (int i = 0; i < BLANK_LINES_BEFORE_TITLE; i++)
            {
                // Add blank line
                pSpacer.ContentRuns.AddNewLine();
            }

            // Add Title
            pSpacer.ContentRuns.AddTextRun(_reportDefinition.Title, _fontReportTitle);

            // Add Line
            pSpacer.ContentRuns.AddNewLine();

            // Add SubTitle
            pSpacer.ContentRuns.AddTextRun(_reportDefinition.SubTitle, _fontReportSubTitle);


            // Insert "BLANK_LINES_TITLE_TO_PROVIDER" empty lines
            for (int i = 0; i < BLANK_LINES_TITLE_TO_PROVIDER; i++)
            {
                // Add blank line
                pSpacer.ContentRuns.AddNewLine();
            }

            //
            // Create Service Provider data paragraph
            //
            // Create new pParagraph
            Paragraph pServiceProviderInfo = _docReport.ContentBlocks.AddParagraph();
            // Indenting by half the page (306 points) starts the contact text at the page centre,
            // which is the edge the logos are aligned against.
            pServiceProviderInfo.Properties.LeftIndent = pageWidth / 2f;
            pServiceProviderInfo.Properties.LineSpacingExact = 15f;

            // Counts the provider's lines plus one for the "Performed by:" heading. It stays 1
            // when there is no provider logo, and that value also feeds the client logo offset
            // below.
            int LinesUsedInSectionA = 1;

            float picVertPosition = 0;

            // Add service provider logo      
            if (!string.IsNullOrEmpty(_reportDefinition.ServiceProvider.Logo))
            { 
                // Reading throws if the path does not name a readable image file, which aborts
                // report creation.
                Image imageLogo = Image.FromStream(new MemoryStream(File.ReadAllBytes(_reportDefinition.ServiceProvider.Logo)));
                Graphics g = Graphics.FromImage(imageLogo);
                        
                // Determine actual logo image height in points
                float imageHeightInInches = ((float)imageLogo.Size.Height / g.DpiY);
                // Pixels divided by dots per inch gives inches, and times 72 gives points.
                // Example: 150 pixels at 96 dpi is 1.5625 inches, or 112.5 points.
                float imageHeightInPoints = POINTS_PER_INCH * imageHeightInInches;

                // Determine actual logo image width in points 
                float imageWidthInInches = ((float)imageLogo.Size.Width / g.DpiY);
                // Example: 300 pixels at 96 dpi is 3.125 inches, or 225 points.
                float imageWidthInPoints = POINTS_PER_INCH * imageWidthInInches;
                g.Dispose();

                // Determine user logo width based on number of lines used in the Service Provider Section
                LinesUsedInSectionA += _reportDefinition.ServiceProvider.GetNumberOfLines();

                // The logo is made as tall as the contact text beside it. Example:
                // GetNumberOfLines returns 6, so 7 lines × 15 = 105 points.
                float desiredHeight = (float)LinesUsedInSectionA * 15f;

                float scale = desiredHeight / imageHeightInPoints;

                // Scaling the width by the same factor keeps the aspect ratio. Example: 105 /
                // 112.5 = 0.933, so 225 points becomes 210 points wide.
                float desiredWidth = imageWidthInPoints * scale;

                // Scale and position picture
                AnchoredPicture anchoredLogo = _docReport.CreateAnchoredPicture(imageLogo);
                // Placed in front of text and measured from the page edges, so the logo does not
                // push the contact text aside and its offsets are absolute page positions.
                anchoredLogo.TextWrapping = AnchorTextWrapping.InFrontOfTextLayer;
                anchoredLogo.RelativeHorizontalPosition = AnchorRelativeHorizontalPosition.Page;
                anchoredLogo.RelativeVerticalPosition = AnchorRelativeVerticalPosition.Page;
                anchoredLogo.Size = new SizeF(desiredWidth, desiredHeight);
                // Right-aligns the logo against the page centre, where the indented text starts.
                // Example: 306 - 210 = 96 points from the left edge.
                anchoredLogo.HorizontalOffset = (pageWidth / 2f) - anchoredLogo.Size.Value.Width;
                
                // Fixed top position. With the 1.15 factor it becomes 329 × 1.15 = 378.35 points,
                // whatever the number of blank lines above the paragraph.
                picVertPosition = 329;
                
                anchoredLogo.VerticalOffset = (picVertPosition * 1.15f);
                // The anchor is attached to the contact paragraph but positioned relative to the
                // page, so its place does not follow the paragraph's text flow.
                pServiceProviderInfo.Anchors.AddAnchoredPicture(anchoredLogo);
            }

            // Display provider info
            AddTextLine(pServiceProviderInfo, "Performed by:");

            // Information from Service Provider Reference
            AddTextLine(pServiceProviderInfo, _reportDefinition.ServiceProvider.CompanyName);
            if (!string.IsNullOrEmpty(_reportDefinition.ServiceProvider.AddressOne))
            {
                AddTextLine(pServiceProviderInfo, _reportDefinition.ServiceProvider.AddressOne);
            }
            if (!string.IsNullOrEmpty(_reportDefinition.ServiceProvider.AddressTwo))
            {
                AddTextLine(pServiceProviderInfo, _reportDefinition.ServiceProvider.AddressTwo);
            }

            // The last three address parts share one line in the form "{3}, {4}  {5}", for example
            // "A, B  C".
            string sAddress = string.Format("{0}, {1}  {2}", _reportDefinition.ServiceProvider.AddressThree,
                                                             _reportDefinition.ServiceProvider.AddressFour,
                                                             _reportDefinition.ServiceProvider.AddressFive);
            AddTextLine(pServiceProviderInfo, sAddress);
            // Telephone, fax and web site are written only when present, with "TEL:" and "FAX:"
            // prefixes on the first two.
            if (!string.IsNullOrEmpty(_reportDefinition.ServiceProvider.Telephone))
            {
                AddTextLine(pServiceProviderInfo, String.Format("TEL: {0}", _reportDefinition.ServiceProvider.Telephone));
            }
            if(!string.IsNullOrEmpty(_reportDefinition.ServiceProvider.Fax))
            {
                AddTextLine(pServiceProviderInfo, string.Format("FAX: {0}", _reportDefinition.ServiceProvider.Fax));
            }
            if (!string.IsNullOrEmpty(_reportDefinition.ServiceProvider.WebSite))
            {
                AddTextLine(pServiceProviderInfo, _reportDefinition.ServiceProvider.WebSite);
            }

            // Insert "BLANK_LINES_PROVIDER_TO_CLIENT" empty lines
            for (int i = 0; i < BLANK_LINES_PROVIDER_TO_CLIENT; i++)
            {
                // Add blank line
                pServiceProviderInfo.ContentRuns.AddNewLine();
            }


            // Create Client info
            int LinesUsedInSectionB = 1;


            // Top offset of the client logo. It is pushed below the provider logo and text, which
            // share the same paragraph.
            float picVertPosition2 = 0;

            if (!string.IsNullOrEmpty(_reportDefinition.ClientInformation.Logo))
            {
                // Add client logo
                Image imageLogo = Image.FromStream(new MemoryStream(File.ReadAllBytes(_reportDefinition.ClientInformation.Logo)));
                Graphics g = Graphics.FromImage(imageLogo);

                // Determine actual logo image height in points
                float imageHeightInInches = ((float)imageLogo.Size.Height / g.DpiY);
                float imageHeightInPoints = POINTS_PER_INCH * imageHeightInInches;

                // Determine actual logo image width in points 
                float imageWidthInInches = ((float)imageLogo.Size.Width / g.DpiY);
                float imageWidthInPoints = POINTS_PER_INCH * imageWidthInInches;
                g.Dispose();

                // Determine user logo width based on number of lines used in the Client Section
                LinesUsedInSectionB += _reportDefinition.ClientInformation.GetNumberOfLines();

                // Sized the same way as the provider logo, from the client's own line count plus
                // the "Prepared for:" line.
                float desiredHeight = (float)LinesUsedInSectionB * 15f;

                float scale = desiredHeight / imageHeightInPoints;

                float desiredWidth = imageWidthInPoints * scale;

                // Scale and position picture
                AnchoredPicture anchoredLogo = _docReport.CreateAnchoredPicture(imageLogo);
                anchoredLogo.TextWrapping = AnchorTextWrapping.InFrontOfTextLayer;
                anchoredLogo.RelativeHorizontalPosition = AnchorRelativeHorizontalPosition.Page;
                anchoredLogo.RelativeVerticalPosition = AnchorRelativeVerticalPosition.Page;
                anchoredLogo.Size = new SizeF(desiredWidth, desiredHeight);
                anchoredLogo.HorizontalOffset = (pageWidth / 2f) - anchoredLogo.Size.Value.Width;

                picVertPosition2 = 329;
                
                // Move logo down to account for space being used by ServiceProvider Info
                // + 45 for the size of 3 blank lines
                picVertPosition2 *= 1.15f;
                // Starts from the provider logo's top (378.35) and moves down past the provider
                // block and the 3 blank lines. Example: LinesUsedInSectionA of 7 gives 378.35 +
                // 105 + 45 = 528.35 points; with no provider logo it is 1, giving 438.35.
                picVertPosition2 += (((float)LinesUsedInSectionA * 15f) + 45);

                anchoredLogo.VerticalOffset = (picVertPosition2);
                pServiceProviderInfo.Anchors.AddAnchoredPicture(anchoredLogo);


            }

            // Client details go in the same paragraph as the provider's, so both share the
            // 15-point spacing and the section's closing block.
            AddTextLine(pServiceProviderInfo, "Prepared for:");

            AddTextLine(pServiceProviderInfo, _reportDefinition.ClientInformation.CompanyName);
            if (!string.IsNullOrEmpty(_reportDefinition.ClientInformation.AddressOne))
            {
                AddTextLine(pServiceProviderInfo, _reportDefinition.ClientInformation.AddressOne);
            }
            if (!string.IsNullOrEmpty(_reportDefinition.ClientInformation.AddressTwo))
            {
                AddTextLine(pServiceProviderInfo, _reportDefinition.ClientInformation.AddressTwo);
            }

            // Same three-part line format as for the provider.
            sAddress = string.Format("{0}, {1}  {2}", _reportDefinition.ClientInformation.AddressThree,
                                                      _reportDefinition.ClientInformation.AddressFour,
                                                              _reportDefinition.ClientInformation.AddressFive);
            AddTextLine(pServiceProviderInfo, sAddress);
            if (!string.IsNullOrEmpty(_reportDefinition.ClientInformation.Telephone))
            {
                AddTextLine(pServiceProviderInfo, String.Format("TEL: {0}", _reportDefinition.ClientInformation.Telephone));
            }
            if (!string.IsNullOrEmpty(_reportDefinition.ClientInformation.Fax))
            {
                AddTextLine(pServiceProviderInfo, string.Format("FAX: {0}", _reportDefinition.ClientInformation.Fax));
            }
            if (!string.IsNullOrEmpty(_reportDefinition.ClientInformation.WebSite))
            {
                AddTextLine(pServiceProviderInfo, _reportDefinition.ClientInformation.WebSite);
            }


            // Add Service Section to the document
            _titleSection = _docReport.Sections.Add(pServiceProviderInfo);
            // The title section closes at the contact paragraph, so it covers both paragraphs
            // written by this method. The page size, orientation and margins set here apply to
            // those pages.
            _titleSection.Properties.PageSize = new System.Drawing.SizeF(pageWidth, pageHeight);
            _titleSection.Properties.PageOrientation = PageOrientation.Portrait;
            _titleSection.Properties.PageMargins = new Padding(TITLE_SECTION_MARGIN_TOP, TITLE_SECTION_MARGIN_BOTTOM, TITLE_SECTION_MARGIN_LEFT, TITLE_SECTION_MARGIN_RIGHT);


        }


        /// <summary>
        /// Creates the table of contents page of the worksheet
        /// </summary>
        private void CreateTableOfContentsSection()
        {
            // Writes the contents heading and an empty borderless table. Rows are added later for
            // each location, and the section is registered in PublishReport.
            float pageWidth = POINTS_PER_INCH * 8.5f;


            //
            // Create the Contents page
            //

            // Create paragraph
            Paragraph pTitle = _docReport.ContentBlocks.AddParagraph();
            pTitle.Properties.LeftIndent = 0f;
            pTitle.Properties.Alignment = ParagraphAlignment.Left;

            // Add Title
            AddTextLine(pTitle, "Contents", _fontSectionTitle);


            //
            // Calculate relative width of table columns
            //


            float tableWidth = pageWidth - TOC_SECTION_MARGIN_LEFT - TOC_SECTION_MARGIN_RIGHT;
            // The first column is fixed at 126 points. The rest, 492 - 126 = 366 points, goes to
            // the second width, which machine heading cells take while spanning two grid columns.
            _tocColOneWidth = 126; // 1.75 inches wide
            _tocColTwoWidth = tableWidth - _tocColOneWidth;

             
            // 0.3 inches tall
            _tocRowHeight = (0.3f * POINTS_PER_INCH);

            _tableOfContents = _docReport.ContentBlocks.AddTable();
            // Fixed layout lets the preferred cell widths given in InsertMeasurementLocation set
            // the column sizes instead of the content.
            _tableOfContents.Properties.Layout = TableLayout.Fixed;
            _tableOfContents.Properties.PreferredWidth = tableWidth;

            // No table borders. InsertMeasurementLocation gives individual cells top or bottom
            // borders to group location rows under their machine.
            _tableOfContents.Properties.BorderProperties.Sides = TableBorderSides.None;
            _tableOfContents.Properties.BorderProperties.Style = TableBorderStyle.None;

            _tableOfContents.Columns.Add();
        }



        /// <summary>
        /// Sets up the document to receive Measurement Sections
        /// </summary>
        public void BeginMeasurementsSection()
        {
            // reset counter
            _numberOfMeasurments = 0;

            // create new list of machine categories
            _machineCategories = new List<MachineCategorySetting>();
        }



        /// <summary>
        /// Determines if there were machine locations to be reported on
        /// </summary>
        public void EndMeasurementsSection()
        {
            // Paper Size: 8.5" x 11"
            float pageWidth = POINTS_PER_INCH * 8.5f;
            // Closes the measurement pages. The section runs up to the last table written by
            // InsertMeasurementLocation and gets the report title in its header and the subtitle
            // and page number in its footer.
            float pageHeight = POINTS_PER_INCH * 11f;

            // Null when no location was written, for example when every location was skipped for
            // having no data. In that case no section, header or footer is added.
            if (_tableMeasurement != null)
            {
                _measurementsSection = _docReport.Sections.Add(_tableMeasurement);
                _measurementsSection.Properties.PageSize = new System.Drawing.SizeF(pageWidth, pageHeight);
                _measurementsSection.Properties.PageOrientation = PageOrientation.Portrait;
                // The tables and graphs were sized against these same margins.
                _measurementsSection.Properties.PageMargins = new Padding(MEAS_SECTION_MARGIN_LEFT, MEAS_SECTION_MARGIN_TOP, MEAS_SECTION_MARGIN_RIGHT, MEAS_SECTION_MARGIN_BOTTOM);

                // Add Header                
                Paragraph para = _measurementsSection.HeaderAllPages.ContentBlocks.AddParagraph();

                // Right-aligned report title on every page of this section.
                para.ContentRuns.AddTextRun(_reportDefinition.Title);

                para.Properties.Alignment = ParagraphAlignment.Right;

                // Add Footer           
                Paragraph parafooter = _measurementsSection.FooterAllPages.ContentBlocks.AddParagraph();

                parafooter.Properties.Alignment = ParagraphAlignment.Left;

                // The subtitle comes first; a separate right-aligned paragraph holds an Arabic
                // page number field, so the number sits below the subtitle at the right.
                AddTextLine(parafooter, _reportDefinition.SubTitle);            // Add Sub Title

                Paragraph pPageNum = _measurementsSection.FooterAllPages.ContentBlocks.AddParagraph();
                pPageNum.Properties.Alignment = ParagraphAlignment.Right;
                pPageNum.ContentRuns.AddPageNumberField(PageNumberFieldFormat.Arabic);
            }
        }


        /// <summary>
        /// Inserts all the measurement belonging to the passed in location
        /// </summary>
        /// <param name="machine">Machine the location belongs to</param>
        /// <param name="location">Measurement Location Object</param>
        /// <param name="vibrationGraph">Graph of vibration data</param>
        /// <param name="crestFactorGraph">Graph of crest factor data</param>
        /// <param name="temperatureGraph">Graph of temperature data</param>
        public void InsertMeasurementLocation(VMMachine machine, VMLocation location,
                                              ScatterGraph vibrationGraph, ScatterGraph crestFactorGraph, ScatterGraph temperatureGraph)
        {
            // Do we need to insert any data for this location at all?
            if ((this._reportDefinition.ExcludeLocationsWithNoData == true) &&
                (location.Measurements.Count == 0))
            {
                // Skip reporting on this location
                return;
            }


            // Paper Size: 8.5" x 11"
            float pageWidth = POINTS_PER_INCH * 8.5f;
            // Each location gets a page: a two-row header table, a graph table, a readings table
            // and optional comment and action tables, with a small empty paragraph between each
            // pair of tables. It then adds contents rows and records the category. Locations with
            // no measurements have already returned when the definition excludes them.
            float pageHeight = POINTS_PER_INCH * 11f;


            // Assumes a header height of 0.5 inch and Footer height of 0.5 inch
            // Standard column widths

            const float rowHeight = 18f;    // 0.25 inch
            // Example: 612 - 50 - 20 = 542 points.
            float tableWidth = pageWidth - MEAS_SECTION_MARGIN_LEFT - MEAS_SECTION_MARGIN_RIGHT;
            float colWidthLabel = POINTS_PER_INCH;
            // The two label columns are 72 points each, and the two value columns share the rest:
            // (542 - 144) / 2 = 199 points each.
            float colWidthValue = (tableWidth - (2 * colWidthLabel)) / 2f;

            //
            // Create the Machine Info Portion of the Table
            //

            // Add dummy paragraph to we can add a table in front of it
            Paragraph pDummyA = _docReport.ContentBlocks.AddParagraph();
            // An empty run in the 8-point dummy font keeps this paragraph short. It carries the
            // page break set below, so every location begins on a new page.
            pDummyA.ContentRuns.AddTextRun(string.Empty, _fontDummy);

            // Force a page break to occur before new table gets added
            pDummyA.Properties.PageBreakBefore = true;


            // Create table
            _tableMeasurement = _docReport.ContentBlocks.AddTable();
            // With fixed layout and per-cell preferred widths, the four-cell rows of this table
            // get the 72 / 199 / 72 / 199 split.
            _tableMeasurement.Properties.Layout = TableLayout.Fixed;
            _tableMeasurement.Properties.PreferredWidth = tableWidth;
            _tableMeasurement.Columns.Add();

            // Add new row
            TableRow r1 = _tableMeasurement.Rows.Add();
            // Exact height keeps each header row at 18 points (a quarter inch) whatever the text
            // length, so a long description does not grow the row.
            r1.Properties.HeightRule = RowHeightRule.Exact;
            r1.Properties.Height = rowHeight;

            // Add cells
            TableCell c1 = AddCell(r1, colWidthLabel);
            AddParagraph(c1, "Machine:");
           
            c1 = AddCell(r1, colWidthValue);
            AddParagraph(c1, machine.Description);
            
            c1 = AddCell(r1, colWidthLabel);
            AddParagraph(c1, "Category:");
            
            c1 = AddCell(r1, colWidthValue);
            AddParagraph(c1, machine.CategoryName());

           

            // Add next row
            r1 = _tableMeasurement.Rows.Add();
            r1.Properties.HeightRule = RowHeightRule.Exact;
            r1.Properties.Height = rowHeight;

            // Add cells
            c1 = AddCell(r1, colWidthLabel);
            AddParagraph(c1, "Location:");

            c1 = AddCell(r1, colWidthValue);
            AddParagraph(c1, location.Description);

            c1 = AddCell(r1, colWidthLabel);
            AddParagraph(c1, "Severity:");

            // Determine severity level of all machine location measurements
            SeverityLevel maxSeverity = location.GetCompositeSeverityLevel();

            // Determine cell colors
            Color cellColor = GetVibrationCellColor(maxSeverity);

            // Determine font color
            Font severityFont = GetVibrationFont(maxSeverity);

            // Determine text
            string sSeverityText = SeverityLevelSetting.Settings[maxSeverity].Description;

            // Only the severity value cell is styled. In colour-cells mode the font stays default,
            // and in coloured-text mode the cell stays white, so at most one of the two shows the
            // severity.
            c1 = AddCell(r1, colWidthValue, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(c1, sSeverityText, severityFont, ParagraphAlignment.Center);      



            //
            // Insert blank line between tables
            //
            Paragraph pDummyB = _docReport.ContentBlocks.AddParagraph();
            // Separates the header table from the graph table, so the two are kept as separate
            // tables rather than running together.
            pDummyB.ContentRuns.AddTextRun(string.Empty, _fontDummy);

            
            //
            // Insert graph(s)
            //

            _tableMeasurement = _docReport.ContentBlocks.AddTable();
            _tableMeasurement.Properties.Layout = TableLayout.Fixed;
            _tableMeasurement.Properties.PreferredWidth = tableWidth;
            _tableMeasurement.Columns.Add();

            
            // Convert the ScatterGraph into an Image that we can insert into the word document
            Image gImage = vibrationGraph.ToImage(new Size(600, 200));
            // The Graphics object is read only for DpiX and DpiY, to convert point sizes into
            // pixel sizes for rendering the graphs.
            Graphics g = Graphics.FromImage(gImage);

            // Calculate
            // width = Page Width
            //     - Left Hand Margin
            //     - Right Hand Margin
            //     - Internal Cell Padding Left
            //     - Internal Cell Padding Right
            float tGraphWidth = pageWidth - MEAS_SECTION_MARGIN_LEFT - MEAS_SECTION_MARGIN_RIGHT - _cellPadding.Left - _cellPadding.Right;
            // Points times pixels per point gives pixels. Example at 96 dpi: 536 × 96 / 72 =
            // 714.67, which Convert.ToInt32 rounds to 715 pixels.
            int tGraphWidthInPixels = Convert.ToInt32((g.DpiX / POINTS_PER_INCH) * tGraphWidth);


            // Calculate
            // height = Page Height
            //        - Report Header height
            //        - Report Footer height
            //        - Top Margin
            //        - Bottom Margin
            //        - TOTAL height of 10 rows tacked onto the bottom of the page
            float dGraphHeight = pageHeight - PAGE_HEADER_HEIGHT - PAGE_FOOTER_HEIGHT - MEAS_SECTION_MARGIN_TOP - MEAS_SECTION_MARGIN_BOTTOM - (10 * rowHeight);
            // The usable height of 520 points (792 - 36 - 36 - 10 - 10 - 180) is split into
            // quarters, and each graph gets one. Example at 96 dpi: 96 / 72 × 520 / 4 = 173.33,
            // rounded to 173 pixels.
            int dGraphHeightInPixels = Convert.ToInt32((g.DpiY / POINTS_PER_INCH) * dGraphHeight / 4f);
            g.Dispose();
            gImage.Dispose();


            // Each enabled graph gets its own row whose single cell spans four columns, matching
            // the four cells of the header rows. A disabled graph adds no row, so with all graphs
            // off this table has no rows.
            if (_reportDefinition.IncludeVibrationGraph == true)
            {
                // Add row
                TableRow rVibGraph = _tableMeasurement.Rows.Add();

                TableCell cVibGraph = rVibGraph.Cells.Add();
                cVibGraph.Properties.ColumnSpan = 4;

                // Create Vibration Graph
                Image gVibImage = vibrationGraph.ToImage(new Size(tGraphWidthInPixels, dGraphHeightInPixels));

                // convert graph image to a picture that will live on the document
                InlinePicture graphPicture = _docReport.CreateInlinePicture(gVibImage);

                // Add paragraph to host graph image
                Paragraph pVibGraphImage = cVibGraph.ContentBlocks.AddParagraph();

                // Add graph to paragraph
                pVibGraphImage.ContentRuns.AddInlinePicture(graphPicture);

                // Center the graph
                pVibGraphImage.Properties.Alignment = ParagraphAlignment.Center;
            }

            // The crest factor graph is rendered at the same pixel size as the vibration graph, so
            // stacked graphs have the same width and height.
            if (_reportDefinition.IncludeCrestFactorGraph == true)
            {
                // Add row
                TableRow rCFGraph = _tableMeasurement.Rows.Add();

                TableCell cCFGraph = rCFGraph.Cells.Add();
                cCFGraph.Properties.ColumnSpan = 4;

                // Create Crest Factor Graph
                Image gCFImage = crestFactorGraph.ToImage(new Size(tGraphWidthInPixels, dGraphHeightInPixels));

                // convert graph image to a picture that will live on the document
                InlinePicture gCFPicture = _docReport.CreateInlinePicture(gCFImage);

                // Add paragraph to host graph image
                Paragraph pCFGraph = cCFGraph.ContentBlocks.AddParagraph();

                // Add graph to paragraph
                pCFGraph.ContentRuns.AddInlinePicture(gCFPicture);

                // Center the graph
                pCFGraph.Properties.Alignment = ParagraphAlignment.Center;
            }

            // The temperature graph is handled like the others. The graph objects arrive already
            // set up by the caller; this method only renders them to images and places them.
            if (_reportDefinition.IncludeTemperatureGraph == true)
            {
                // Add row
                TableRow rTemperatureGraph = _tableMeasurement.Rows.Add();

                TableCell cTemperatureGraph = rTemperatureGraph.Cells.Add();
                cTemperatureGraph.Properties.ColumnSpan = 4;

                // Create Temperature Graph
                Image gTempImage = temperatureGraph.ToImage(new Size(tGraphWidthInPixels, dGraphHeightInPixels));

                // convert graph image to a picture that will live on the document
                InlinePicture gTemperaturePicture = _docReport.CreateInlinePicture(gTempImage);

                // Add paragraph to host graph image
                Paragraph pTempratureGraph = cTemperatureGraph.ContentBlocks.AddParagraph();

                // Add graph to paragraph
                pTempratureGraph.ContentRuns.AddInlinePicture(gTemperaturePicture);

                // Center the graph
                pTempratureGraph.Properties.Alignment = ParagraphAlignment.Center;
            }


            //
            // Insert blank line between tables
            //
            Paragraph pDummyC = _docReport.ContentBlocks.AddParagraph();
            // The same 8-point separator goes between the graph table and the readings table.
            pDummyC.ContentRuns.AddTextRun(string.Empty, _fontDummy);


            //
            // Put Data In Measurement Table
            //

            _tableMeasurement = _docReport.ContentBlocks.AddTable();
            // The readings table has seven fixed-height rows, each starting with a 72-point label
            // cell. One cell per measurement is appended to every row below, so all rows end with
            // the same number of cells.
            _tableMeasurement.Properties.Layout = TableLayout.Fixed;
            _tableMeasurement.Properties.PreferredWidth = tableWidth;
            _tableMeasurement.Columns.Add();

            // Add Year Row
            TableRow rowYear = _tableMeasurement.Rows.Add();
            rowYear.Properties.HeightRule = RowHeightRule.Exact;
            rowYear.Properties.Height = rowHeight;

            // Add cells
            TableCell cell = AddCell(rowYear, colWidthLabel);
            AddParagraph(cell, "Year:");

            // Add Month Row
            TableRow rowMonth = _tableMeasurement.Rows.Add();
            rowMonth.Properties.HeightRule = RowHeightRule.Exact;
            rowMonth.Properties.Height = rowHeight;

            // Add cells
            cell = AddCell(rowMonth, colWidthLabel);
            AddParagraph(cell, "Month:");


            // Add Day Row
            TableRow rowDay = _tableMeasurement.Rows.Add();
            rowDay.Properties.HeightRule = RowHeightRule.Exact;
            rowDay.Properties.Height = rowHeight;

            // Add cells
            cell = AddCell(rowDay, colWidthLabel);
            AddParagraph(cell, "Day:");

            // Add Time Row
            TableRow rowTime = _tableMeasurement.Rows.Add();
            rowTime.Properties.HeightRule = RowHeightRule.Exact;
            rowTime.Properties.Height = rowHeight;

            // Add cells
            cell = AddCell(rowTime, colWidthLabel);
            AddParagraph(cell, "Time:");


            // Add Vibration Row
            TableRow rowVibration = _tableMeasurement.Rows.Add();
            rowVibration.Properties.HeightRule = RowHeightRule.Exact;
            rowVibration.Properties.Height = rowHeight;

            // Add cells
            cell = AddCell(rowVibration, colWidthLabel);
            // The label matches the readings, which are requested as linear velocity in the
            // English unit system.
            AddParagraph(cell, "in/s:");

            // Add Crest Factor Row
            TableRow rowCrestFactor = _tableMeasurement.Rows.Add();
            rowCrestFactor.Properties.HeightRule = RowHeightRule.Exact;
            rowCrestFactor.Properties.Height = rowHeight;

            // Add cells
            cell = AddCell(rowCrestFactor, colWidthLabel);
            AddParagraph(cell, "CF+:");


            // Add Temperature Row
            TableRow rowTemperature = _tableMeasurement.Rows.Add();
            rowTemperature.Properties.HeightRule = RowHeightRule.Exact;
            rowTemperature.Properties.Height = rowHeight;

            // Add cells
            cell = AddCell(rowTemperature, colWidthLabel);
            // The label follows the definition's temperature unit. The readings below are
            // converted with the same test, so label and values agree.
            string preferredTempUnit = "°C";
            if (_reportDefinition.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
            {
                preferredTempUnit = "°F";
            }
            AddParagraph(cell, preferredTempUnit);
            

            // Get list of measurements, ordered, do we need all of them, or just the last ten?
            List<VMMeasurement> oMeasurements = GetOrderedMeasurments(location);


            // With no measurements the rows keep only their label cells, and this check also
            // avoids dividing by zero in the column width. Example: 10 measurements share 542 - 72
            // = 470 points, giving 47 points per column.
            if(oMeasurements.Count > 0)
            {
                // Determine number of columns to add
                // itemColWidth = Table Width 
                //                    - "Label Column Width"
                float itemColWidth = (tableWidth - colWidthLabel) / oMeasurements.Count;


                // Loop thru all the measurements in this location
                foreach (VMMeasurement m in oMeasurements)
                {
                    // Added to Year row
                    cell = AddCell(rowYear, itemColWidth);
                    // Each measurement adds one cell to every row in turn, which keeps a column's
                    // date, time and values aligned. The list order from GetOrderedMeasurments is
                    // the left-to-right column order.
                    AddParagraph(cell, m.TimeStamp.Year.ToString(), ParagraphAlignment.Center);

                    // Added to Month row
                    cell = AddCell(rowMonth, itemColWidth);
                    AddParagraph(cell, m.TimeStamp.Month.ToString(), ParagraphAlignment.Center);

                    // Added to Day row
                    cell = AddCell(rowDay, itemColWidth);
                    AddParagraph(cell, m.TimeStamp.Day.ToString(), ParagraphAlignment.Center);


                    // Added to Time row
                    cell = AddCell(rowTime, itemColWidth);
                    // ToShortTimeString follows the current culture, for example "2:05 PM" or
                    // "14:05".
                    AddParagraph(cell, m.TimeStamp.ToShortTimeString(), ParagraphAlignment.Center);


                    // Added to Vibration row
                    float vibrationValue = (float)m.GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.English, VMAmplitudeScale.Peak);
                    // Vibration severity depends on the machine's category, so the same reading
                    // can be coloured differently on different machines.
                    SeverityLevel vibrationSeverity = SelmetraOverallSeverityScale.Evaluate(vibrationValue, machine.CategoryID);

                    // Determine cell colors
                    cellColor = GetVibrationCellColor(vibrationSeverity);

                    // Determine font color
                    severityFont = GetVibrationFont(vibrationSeverity);

                    // Determine text
                    string sValue = vibrationValue.ToString("F3");

                    // Insert measurement
                    cell = AddCell(rowVibration, itemColWidth, TableCellVerticalAlignment.Center, cellColor);
                    // F3 gives three decimals. Example: 0.12345 is shown as 0.123.
                    AddParagraph(cell, sValue, severityFont, ParagraphAlignment.Center);


                    // Added to Crest Factor row
                    double crestFactorValue = m.CrestFactorPlus;
                    // Crest factor plus is judged without a machine category, so one scale applies
                    // to every machine.
                    SeverityLevel crestFactorSeverity = CrestFactorPlusSeverityScale.Evaluate(crestFactorValue);

                    // Determine cell colors
                    cellColor = GetCrestFactorCellColor(crestFactorSeverity);

                    // Determine font color
                    severityFont = GetCrestFactorFont(crestFactorSeverity);

                    // Determine text
                    sValue = crestFactorValue.ToString("F3");

                    // Insert measurement
                    cell = AddCell(rowCrestFactor, itemColWidth, TableCellVerticalAlignment.Center, cellColor);
                    AddParagraph(cell, sValue, severityFont, ParagraphAlignment.Center);


                    // Added to Temperature row
                    double tempValue = (double)m.Temperature;
                    // Stored temperatures are converted only for display. Example: 25 becomes 25 ×
                    // 9 / 5 + 32 = 77.
                    if (_reportDefinition.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
                    {
                        tempValue = (double)(m.Temperature * 9 / 5 + 32);
                    }

                    // F1 shows one decimal, for example 77.0.
                    sValue = tempValue.ToString("F1");

                    cell = AddCell(rowTemperature, itemColWidth, TableCellVerticalAlignment.Center);
                    AddParagraph(cell, sValue, ParagraphAlignment.Center);
                }               
            }

       
            //
            // Insert Notes row
            //
            if(_reportDefinition.IncludeComments == true)
            {
                // Add dummy paragraph to we can add a table in front of it
                pDummyC = _docReport.ContentBlocks.AddParagraph();
                // Optional comments box: a separator paragraph and a one-row table whose single
                // top-aligned cell is 54 points (3 × 18) tall, leaving writing space under the
                // label.
                pDummyC.ContentRuns.AddTextRun(string.Empty, _fontDummy);


                //
                // Insert comments
                //

                _tableMeasurement = _docReport.ContentBlocks.AddTable();
                _tableMeasurement.Properties.Layout = TableLayout.Fixed;
                _tableMeasurement.Properties.PreferredWidth = tableWidth;
                _tableMeasurement.Columns.Add();

                // Add Comment Section
                TableRow rowComments = _tableMeasurement.Rows.Add();
                rowComments.Properties.HeightRule = RowHeightRule.Exact;
                rowComments.Properties.Height = rowHeight * 3;

                cell = AddCell(rowComments, TableCellVerticalAlignment.Top);
                AddParagraph(cell, "Comments:");
            }


            // The recommended actions box is built the same way as the comments box. When enabled,
            // _tableMeasurement points to it last, which moves the end of the measurement section
            // to it.
            if (_reportDefinition.IncludeActions == true)
            {
                // Add dummy paragraph to we can add a table in front of it
                pDummyC = _docReport.ContentBlocks.AddParagraph();
                pDummyC.ContentRuns.AddTextRun(string.Empty, _fontDummy);


                //
                // Insert Recommended Actions
                //

                _tableMeasurement = _docReport.ContentBlocks.AddTable();
                _tableMeasurement.Properties.Layout = TableLayout.Fixed;
                _tableMeasurement.Properties.PreferredWidth = tableWidth;
                _tableMeasurement.Columns.Add();

                // Add Recommended Actions Section
                TableRow rowActions = _tableMeasurement.Rows.Add();
                rowActions.Properties.HeightRule = RowHeightRule.Exact;
                rowActions.Properties.Height = rowHeight * 3;

                cell = AddCell(rowActions, TableCellVerticalAlignment.Top);
                AddParagraph(cell, "Recommended Actions:");
            }


            //
            // Add reference to Table Of Contents
            //
            if (_reportDefinition.IncludeTableOfContents == true)
            {
                // Check to see if this is the first time we are seeing the machine
                if (_currentMachine != machine.Description)
                {
                    // Updating the tracked machine before its heading is written puts the
                    // following locations of the same machine under this heading.
                    _currentMachine = machine.Description;

                    // Create new row in Table of Contents
                    TableRow tocIndex = _tableOfContents.Rows.Add();
                    tocIndex.Properties.HeightRule = RowHeightRule.Exact;
                    tocIndex.Properties.Height = rowHeight;

                    // Insert text with a border
                    TableCell tocMachine = AddCell(tocIndex, _tocColOneWidth);
                    // A 6-point top margin and a top border set each machine heading apart from
                    // the location rows above it.
                    tocMachine.Properties.Margins = new Padding(3f, 6f, 3f, 3f);
                    tocMachine.Properties.BorderProperties.Style = TableBorderStyle.Single;
                    tocMachine.Properties.BorderProperties.Sides = TableBorderSides.Top;

                    AddParagraph(tocMachine, machine.Description.Trim());

                    TableCell tocCategory = AddCell(tocIndex, _tocColTwoWidth);
                    tocCategory.Properties.Margins = new Padding(3f, 6f, 3f, 3f);
                    // Spans two grid columns so the machine row covers the same width as location
                    // rows, which have a description cell, a severity cell and an empty trailing
                    // cell.
                    tocCategory.Properties.ColumnSpan = 2;
                    tocCategory.Properties.BorderProperties.Style = TableBorderStyle.Single;
                    tocCategory.Properties.BorderProperties.Sides = TableBorderSides.Top;


                    AddParagraph(tocCategory, machine.CategoryName());
                }

                // Create new row in Table of Contents
                TableRow tocMeasurment = _tableOfContents.Rows.Add();
                tocMeasurment.Properties.HeightRule = RowHeightRule.Exact;
                tocMeasurment.Properties.Height = rowHeight;

                // We want to have borders around the table of contents
                TableCell tocIndexLocation = AddCell(tocMeasurment, _tocColOneWidth);
                tocIndexLocation.Properties.BorderProperties.Style = TableBorderStyle.Single;
                tocIndexLocation.Properties.BorderProperties.Sides = TableBorderSides.Bottom;

                Paragraph meas = AddParagraph(tocIndexLocation, location.Description.Trim());
                // A 9-point indent nests the location name under its machine heading.
                meas.Properties.LeftIndent = 9;

                // Determine severity of location and color appropriate cell
                maxSeverity = location.GetCompositeSeverityLevel();

                // Determine cell colors
                cellColor = GetVibrationCellColor(maxSeverity);

                // Determine font color
                severityFont = GetVibrationFont(maxSeverity);

                // Determine text
                sSeverityText = SeverityLevelSetting.Settings[maxSeverity].Description;

                // The severity cell is 108 points (1.5 inches) wide and is coloured or lettered
                // the same way as on the location's own page.
                TableCell tocIndexSeverity = AddCell(tocMeasurment, POINTS_PER_INCH * 1.5f, TableCellVerticalAlignment.Center, cellColor);
                tocIndexSeverity.Properties.BorderProperties.Style = TableBorderStyle.Single;
                tocIndexSeverity.Properties.BorderProperties.Sides = TableBorderSides.Bottom;

                AddParagraph(tocIndexSeverity, sSeverityText, severityFont, ParagraphAlignment.Center);
                // The empty third cell fills the row out to the width covered by the machine row's
                // spanning cell.
                tocMeasurment.Cells.Add();


            }


            //
            // Add machine category to list
            //
            {
                // Every location written here records its category, whether or not contents are
                // enabled; skipped locations returned earlier and record nothing. The Contains
                // check keeps one entry per category, so the appendix prints each criteria table
                // once.
                MachineCategorySetting category = MachineCategorySetting.Settings[machine.CategoryID];

                if (!_machineCategories.Contains(category))
                {
                    _machineCategories.Add(category); // Add new machine category
                }
            }
        }

        
        /// <summary>
        /// Create Machine Severity Reference Page and Machine Category Severity Reference pages
        /// </summary>
        private void CreateReferenceSection()
        {
            // Paper Size: 8.5" x 11"
            float pageWidth = POINTS_PER_INCH * 8.5f;
            // Appends the appendix: a heading, then any of the actions table, the crest factor
            // table and one vibration criteria table per collected category, each after an empty
            // large-font spacer. The section closes at the last table created.
            float pageHeight = POINTS_PER_INCH * 11f;


            float rowHeight = 18f;


            //
            // Create the reference section
            //
         

            // Column widths
            float colWidthLabel = POINTS_PER_INCH * 1.5f; // 1.5"
            float colWidthValue = POINTS_PER_INCH * 4.5f; // 4.5" 

            // Six inches in total: 108 + 324 = 432 points, used for the actions table.
            float tableWidth = colWidthLabel + colWidthValue;


            // Create paragraph
            Paragraph pTitleA = _docReport.ContentBlocks.AddParagraph();
            pTitleA.Properties.LeftIndent = 0f;
            pTitleA.Properties.Alignment = ParagraphAlignment.Left;

            // Add Title
            AddTextLine(pTitleA, "Appendix A: Severity Criteria", _fontSectionTitle);

            // Create paragraph
            Table lastAppendixTable = null;

            // lastAppendixTable is overwritten by each table built below, so it ends holding the
            // last one, which marks the end of the section.
            if (_reportDefinition.IncludeSeverityActionTable == true)
            {
                // Create paragraph
                Paragraph pTitleB = _docReport.ContentBlocks.AddParagraph();
                pTitleB.Properties.LeftIndent = 0f;
                pTitleB.Properties.Alignment = ParagraphAlignment.Left;

                // Add Title
                AddTextLine(pTitleB, string.Empty, _fontSectionTitle);

                lastAppendixTable = CreateSeverityReferenceTable(colWidthLabel, colWidthValue, tableWidth);
            }


            //
            // Add Crest Factor V2 table
            // 
            if (_reportDefinition.IncludeSeverityCFTable == true)
            {
                // Create paragraph
                Paragraph pTitleC = _docReport.ContentBlocks.AddParagraph();
                pTitleC.Properties.LeftIndent = 0f;
                pTitleC.Properties.Alignment = ParagraphAlignment.Left;

                // Add Title
                AddTextLine(pTitleC, string.Empty, _fontSectionTitle);

                rowHeight = 18f;


                // Column widths
                colWidthLabel = POINTS_PER_INCH * 1.5f; // 1.5"
                // The criteria tables use two 108-point columns, 216 points in total.
                colWidthValue = POINTS_PER_INCH * 1.5f; // 1.5" 

                tableWidth = colWidthLabel + colWidthValue;

                lastAppendixTable = CreateCrestFactorSeverityReferenceTable(rowHeight, colWidthLabel, colWidthValue, tableWidth);
            }         

            //
            // Add Category Reference Pages
            //
            if (_reportDefinition.IncludeSeverityVibTable == true)
            {
                // Sort list
                _machineCategories.Sort(MachineCategorySetting.CompareCategoriesByDescription);

                // Loop thru all machine categories
                foreach (MachineCategorySetting machCat in _machineCategories)
                {
                    // Do not include the Unknown & Unassigned categories.
                    if ((machCat.ID != VMMachineCategory.Unknown) &&
                        (machCat.ID != VMMachineCategory.Unassigned))
                    {                       
                        // Create paragraph
                        Paragraph pTitleD = _docReport.ContentBlocks.AddParagraph();
                        // The list was sorted with CompareCategoriesByDescription, so category
                        // tables appear in that order. Unknown and Unassigned categories are skipped
                        // before any spacer is written.
                        pTitleD.Properties.LeftIndent = 0f;
                        pTitleD.Properties.Alignment = ParagraphAlignment.Left;

                        // Add Title
                        AddTextLine(pTitleD, string.Empty, _fontSectionTitle);

                        rowHeight = 18f;


                        // Column widths
                        colWidthLabel = POINTS_PER_INCH * 1.5f; // 1.5"
                        colWidthValue = POINTS_PER_INCH * 1.5f; // 1.5" 

                        tableWidth = colWidthLabel + colWidthValue;

                        lastAppendixTable = InsertVibrationSeverityTable(machCat.ID, rowHeight, colWidthLabel, colWidthValue, tableWidth);
                    }
                }
            }


            // Set page attributes
            if (lastAppendixTable != null)
            {
                _referenceSection = _docReport.Sections.Add(lastAppendixTable);
            }
            else
            {
                _referenceSection = _docReport.Sections.Add(pTitleA);
            }
            // The section ends at lastAppendixTable, or at the appendix heading when no table was
            // written. Its header and footer repeat the measurement pages' title, subtitle and page
            // number, and its margins repeat the measurement margins.
            _referenceSection.Properties.PageSize = new System.Drawing.SizeF(pageWidth, pageHeight);
            _referenceSection.Properties.PageOrientation = PageOrientation.Portrait; 
            _referenceSection.Properties.PageMargins = new Padding(REF_SECTION_MARGIN_LEFT, REF_SECTION_MARGIN_TOP, REF_SECTION_MARGIN_RIGHT, REF_SECTION_MARGIN_BOTTOM);


            // Add Header                
            Paragraph para = _referenceSection.HeaderAllPages.ContentBlocks.AddParagraph();
            para.ContentRuns.AddTextRun(_reportDefinition.Title);
            para.Properties.Alignment = ParagraphAlignment.Right;

            // Add Footer           
            Paragraph parafooter = _referenceSection.FooterAllPages.ContentBlocks.AddParagraph();
            parafooter.Properties.Alignment = ParagraphAlignment.Left;

            AddTextLine(parafooter, _reportDefinition.SubTitle);            // Add Sub Title

            Paragraph pPageNum = _referenceSection.FooterAllPages.ContentBlocks.AddParagraph();
            pPageNum.Properties.Alignment = ParagraphAlignment.Right;
            pPageNum.ContentRuns.AddPageNumberField(PageNumberFieldFormat.Arabic);           
        }

        /// <summary>
        /// Writes a subtitle naming the category and a five-row table of severity bands, highest
        /// band first. For Unknown and Unassigned categories it returns null without writing
        /// anything.
        /// </summary>
        private Table InsertVibrationSeverityTable(VMMachineCategory machineCategory,
                                                   float rowHeight, float colWidthLabel, float colWidthValue, float tableWidth)
        {
            // Get severity information
            SeverityCriteriaLevels severityLevels = SelmetraOverallSeverityScale.GetCriteraLevels(machineCategory);

            if ((machineCategory == VMMachineCategory.Unknown) ||
                (machineCategory == VMMachineCategory.Unassigned))
            {
                return null;
            }

            // Insert "Machinery Vibration Severity" heading
            string sText = string.Format("Selmetra Overall Vibration Severity Criteria for {0}{1}",
                Environment.NewLine, MachineCategorySetting.Settings[machineCategory].Description);

            // The heading text contains a line break, so the category description prints on a
            // second line under the criteria title.
            Paragraph pLevelHeading = _docReport.ContentBlocks.AddParagraph();
            pLevelHeading.Properties.LeftIndent = 0f;
            pLevelHeading.Properties.Alignment = ParagraphAlignment.Left;

            pLevelHeading.ContentRuns.AddTextRun(sText, _fontReportSubTitle);


            //
            // Insert table detailing values associated with recommended severity levels
            //
            float levelCol1Width = colWidthLabel;
            float levelCol2Width = colWidthValue;

            // Create table
            Table tableSeverityHelp = _docReport.ContentBlocks.AddTable();
            tableSeverityHelp.Properties.Layout = TableLayout.Fixed;
            tableSeverityHelp.Properties.PreferredWidth = tableWidth;

            // Specify columns
            tableSeverityHelp.Columns.Add();

            // Header row
            TableRow rMachLevelHeader = tableSeverityHelp.Rows.Add();
            rMachLevelHeader.Properties.HeightRule = RowHeightRule.Exact;
            rMachLevelHeader.Properties.Height = rowHeight;

            // The header row labels the two columns. Each band row below pairs a coloured or
            // lettered severity name with its range.
            TableCell cMachLevelHeader = AddCell(rMachLevelHeader, levelCol1Width);
            cMachLevelHeader.Properties.VerticalAlignment = TableCellVerticalAlignment.Center;
            AddParagraph(cMachLevelHeader, "Severity", ParagraphAlignment.Center);

            cMachLevelHeader = AddCell(rMachLevelHeader, levelCol2Width);
            cMachLevelHeader.Properties.VerticalAlignment = TableCellVerticalAlignment.Center;
            AddParagraph(cMachLevelHeader, "Vibration Level", ParagraphAlignment.Center);

            // Unacceptable Vibration Severity Row
            TableRow rMachLevelUnacceptable = tableSeverityHelp.Rows.Add();
            rMachLevelUnacceptable.Properties.HeightRule = RowHeightRule.Exact;
            rMachLevelUnacceptable.Properties.Height = rowHeight;

            SeverityLevel levelUnacceptable = SeverityLevel.Unacceptable;
            Color cellColor = GetVibrationCellColor(levelUnacceptable);
            Font severityFont = GetVibrationFont(levelUnacceptable);
            string description = SeverityLevelSetting.Settings[levelUnacceptable].Description;

            TableCell cMachLevelUnacceptable = AddCell(rMachLevelUnacceptable, levelCol1Width, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cMachLevelUnacceptable, description, severityFont, ParagraphAlignment.Center);

            cMachLevelUnacceptable = AddCell(rMachLevelUnacceptable, levelCol2Width);
            // Neighbouring bands share their boundaries. Example with SatisfactoryLevel 0.100,
            // UnsatisfactoryLevel 0.250 and UnacceptableLevel 0.500: the rows read "Above 0.500",
            // "0.250 to 0.500", "0.100 to 0.250" and "Below 0.100".
            string sMachLevelUnacceptable = string.Format("Above {0:F3}", severityLevels.UnacceptableLevel);
            AddParagraph(cMachLevelUnacceptable, sMachLevelUnacceptable, ParagraphAlignment.Center);


            // Unsatisfactory Vibration Severity Row
            TableRow rMachLevelUnsatisfactory = tableSeverityHelp.Rows.Add();
            rMachLevelUnsatisfactory.Properties.HeightRule = RowHeightRule.Exact;
            rMachLevelUnsatisfactory.Properties.Height = rowHeight;

            SeverityLevel levelUnsatisfactory = SeverityLevel.Unsatisfactory;
            cellColor = GetVibrationCellColor(levelUnsatisfactory);
            severityFont = GetVibrationFont(levelUnsatisfactory);
            description = SeverityLevelSetting.Settings[levelUnsatisfactory].Description;

            TableCell cMachLevelUnsatisfactory = AddCell(rMachLevelUnsatisfactory, levelCol1Width, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cMachLevelUnsatisfactory, description, severityFont, ParagraphAlignment.Center);

            cMachLevelUnsatisfactory = AddCell(rMachLevelUnsatisfactory, levelCol2Width);
            // Its upper bound is the unacceptable level, the same number the row above starts
            // from.
            string sMachLevelUnsatisfactory = string.Format("{0:F3} to {1:F3}", severityLevels.UnsatisfactoryLevel, severityLevels.UnacceptableLevel);
            AddParagraph(cMachLevelUnsatisfactory, sMachLevelUnsatisfactory, ParagraphAlignment.Center);


            // Satisfactory Vibration Severity Row
            TableRow rMachLevelSatisfactory = tableSeverityHelp.Rows.Add();
            rMachLevelSatisfactory.Properties.HeightRule = RowHeightRule.Exact;
            rMachLevelSatisfactory.Properties.Height = rowHeight;

            SeverityLevel levelSatisfactory = SeverityLevel.Satisfactory;
            cellColor = GetVibrationCellColor(levelSatisfactory);
            severityFont = GetVibrationFont(levelSatisfactory);
            description = SeverityLevelSetting.Settings[levelSatisfactory].Description;

            TableCell cMachLevelSatisfactory = AddCell(rMachLevelSatisfactory, levelCol1Width, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cMachLevelSatisfactory, description, severityFont, ParagraphAlignment.Center);

            cMachLevelSatisfactory = AddCell(rMachLevelSatisfactory, levelCol2Width);
            string sMachLevelSatisfactory = string.Format("{0:F3} to {1:F3}", severityLevels.SatisfactoryLevel, severityLevels.UnsatisfactoryLevel);
            AddParagraph(cMachLevelSatisfactory, sMachLevelSatisfactory, ParagraphAlignment.Center);


            // Good Vibration Severity Row
            TableRow rMachLevelGood = tableSeverityHelp.Rows.Add();
            rMachLevelGood.Properties.HeightRule = RowHeightRule.Exact;
            rMachLevelGood.Properties.Height = rowHeight;

            SeverityLevel levelGood = SeverityLevel.Good;
            cellColor = GetVibrationCellColor(levelGood);
            severityFont = GetVibrationFont(levelGood);
            description = SeverityLevelSetting.Settings[levelGood].Description;

            TableCell cMachLevelGood = AddCell(rMachLevelGood, levelCol1Width, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cMachLevelGood, description, severityFont, ParagraphAlignment.Center);

            cMachLevelGood = AddCell(rMachLevelGood, levelCol2Width);
            string sMachLevelGood = string.Format("Below {0:F3}", severityLevels.SatisfactoryLevel);
            AddParagraph(cMachLevelGood, sMachLevelGood, ParagraphAlignment.Center);

            return tableSeverityHelp;
        }

        /// <summary>
        /// Creates a Suggested Recommended Actions table
        /// </summary>
        /// <param name="colWidthLabel">Label Column width</param>
        /// <param name="colWidthValue">Value Column width</param>
        /// <param name="tableWidth">Entire table width</param>
        /// <returns></returns>
        private Table CreateSeverityReferenceTable(float colWidthLabel, float colWidthValue, float tableWidth)
        {
            // Create
            Paragraph pTitleB = _docReport.ContentBlocks.AddParagraph();
            // Writes the actions subtitle and a two-column table that maps each severity name to
            // fixed advice text, highest severity first.
            pTitleB.Properties.LeftIndent = 0f;
            pTitleB.Properties.Alignment = ParagraphAlignment.Left;

            pTitleB.ContentRuns.AddTextRun("Severity Ratings - Recommended Actions", _fontReportSubTitle);

            //
            // Add actions table
            //
            float rowHeight = 18f;

            // Create a table listing recommended actions associated with category severity levels
            Table tableSeverityActions = _docReport.ContentBlocks.AddTable();
            tableSeverityActions.Properties.Layout = TableLayout.Fixed;
            tableSeverityActions.Properties.PreferredWidth = tableWidth;

            // Specify columns
            tableSeverityActions.Columns.Add();

            // Header row
            TableRow rActionHeader = tableSeverityActions.Rows.Add();
            rActionHeader.Properties.HeightRule = RowHeightRule.Exact;
            rActionHeader.Properties.Height = 18f;

            TableCell cMachLevelHeader = AddCell(rActionHeader, colWidthLabel);
            cMachLevelHeader.Properties.VerticalAlignment = TableCellVerticalAlignment.Center;

            AddParagraph(cMachLevelHeader, "Level", ParagraphAlignment.Center);

            cMachLevelHeader = AddCell(rActionHeader, colWidthValue);
            cMachLevelHeader.Properties.VerticalAlignment = TableCellVerticalAlignment.Center;
            AddParagraph(cMachLevelHeader, "Action", ParagraphAlignment.Center);



            // Unacceptable Vibration Severity Row
            TableRow rActionUnacceptable = tableSeverityActions.Rows.Add();
            rActionUnacceptable.Properties.HeightRule = RowHeightRule.Exact;
            // Exact row heights of 54, 68.4 (18 × 3.8), 50.4 (18 × 2.8) and 32.4 (18 × 1.8) points
            // hold the advice text at the 324-point column width. If the text is lengthened or the
            // column narrowed, these heights must grow too.
            rActionUnacceptable.Properties.Height = 54f;

            SeverityLevel sevLevelUnacceptable = SeverityLevel.Unacceptable;
            Color cellColor = GetVibrationCellColor(sevLevelUnacceptable);
            Font severityFont = GetVibrationFont(sevLevelUnacceptable);
            string description = SeverityLevelSetting.Settings[sevLevelUnacceptable].Description;

            TableCell cActionUnacceptable = AddCell(rActionUnacceptable, colWidthLabel, TableCellVerticalAlignment.Center, cellColor);
            // The severity name cell is styled by the vibration helpers, so it follows the
            // vibration display mode.
            AddParagraph(cActionUnacceptable, description, severityFont, ParagraphAlignment.Center);

            cActionUnacceptable = AddCell(rActionUnacceptable, colWidthValue);
            AddParagraph(cActionUnacceptable, "Have a knowledgeable vibration technician conduct more advanced tests as soon as possible. Consider immediate shutdown of the machine to make repairs and prevent failure.");

          
            // Unsatisfactory Vibration Severity Row
            TableRow rActionUnsatisfactory = tableSeverityActions.Rows.Add();
            rActionUnsatisfactory.Properties.HeightRule = RowHeightRule.Exact;
            rActionUnsatisfactory.Properties.Height = rowHeight * 3.8f;

            SeverityLevel sevLevelUnsatisfactory = SeverityLevel.Unsatisfactory;
            cellColor = GetVibrationCellColor(sevLevelUnsatisfactory);
            severityFont = GetVibrationFont(sevLevelUnsatisfactory);
            description = SeverityLevelSetting.Settings[sevLevelUnsatisfactory].Description;

            TableCell cActionUnsatisfactory = AddCell(rActionUnsatisfactory, colWidthLabel, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cActionUnsatisfactory, description, severityFont, ParagraphAlignment.Center);

            cActionUnsatisfactory = AddCell(rActionUnsatisfactory, colWidthValue);
            AddParagraph(cActionUnsatisfactory, "Have a knowledgeable vibration technician conduct more advanced tests at the earliest opportunity. Consider maintenance action at the next planned downtime or maintenance period.");


            // Satisfactory Vibration Severity Row
            TableRow rActionSatisfactory = tableSeverityActions.Rows.Add();
            rActionSatisfactory.Properties.HeightRule = RowHeightRule.Exact;
            rActionSatisfactory.Properties.Height = rowHeight * 2.8f;

            SeverityLevel sevLevelSatisfactory = SeverityLevel.Satisfactory;
            cellColor = GetVibrationCellColor(sevLevelSatisfactory);
            severityFont = GetVibrationFont(sevLevelSatisfactory);
            description = SeverityLevelSetting.Settings[sevLevelSatisfactory].Description;

            TableCell cActionSatisfactory = AddCell(rActionSatisfactory, colWidthLabel, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cActionSatisfactory, description, severityFont, ParagraphAlignment.Center);

            cActionSatisfactory = AddCell(rActionSatisfactory, colWidthValue);
            AddParagraph(cActionSatisfactory, "No immediate repair action is required. Increase the frequency of measurements and monitor the condition of the machine.");


            // Good Vibration Severity Row
            TableRow rActionGood = tableSeverityActions.Rows.Add();
            rActionGood.Properties.HeightRule = RowHeightRule.Exact;
            rActionGood.Properties.Height = rowHeight * 1.8f;

            SeverityLevel sevLevelGood = SeverityLevel.Good;
            cellColor = GetVibrationCellColor(sevLevelGood);
            severityFont = GetVibrationFont(sevLevelGood);
            description = SeverityLevelSetting.Settings[sevLevelGood].Description;

            TableCell cActionGood = AddCell(rActionGood, colWidthLabel, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cActionGood, description, severityFont, ParagraphAlignment.Center);

            cActionGood = AddCell(rActionGood, colWidthValue);
            AddParagraph(cActionGood, "No repair action is recommended.");

            return tableSeverityActions;
        }

        /// <summary>
        /// Writes a subtitle and a five-row crest factor plus band table. The range texts are fixed
        /// strings rather than values read from CrestFactorPlusSeverityScale, so they must be
        /// edited by hand if that scale changes.
        /// </summary>
        private Table CreateCrestFactorSeverityReferenceTable(float rowHeight, float colWidthLabel, float colWidthValue, float tableWidth)
        {
            //
            // Create Table Title
            //
            Paragraph pTitleB = _docReport.ContentBlocks.AddParagraph();
            pTitleB.Properties.LeftIndent = 0f;
            pTitleB.Properties.Alignment = ParagraphAlignment.Left;

            pTitleB.ContentRuns.AddTextRun("Selmetra Crest Factor Plus Severity Criteria", _fontReportSubTitle);


            //
            // Create Table
            //


            // Create table
            Table tableCrestFactorPlusSeverity = _docReport.ContentBlocks.AddTable();
            tableCrestFactorPlusSeverity.Properties.Layout = TableLayout.Fixed;
            tableCrestFactorPlusSeverity.Properties.PreferredWidth = tableWidth;

            // Specify columns
            tableCrestFactorPlusSeverity.Columns.Add();

            // Header row
            TableRow rCrestFactorPlusHeader = tableCrestFactorPlusSeverity.Rows.Add();
            rCrestFactorPlusHeader.Properties.HeightRule = RowHeightRule.Exact;
            rCrestFactorPlusHeader.Properties.Height = rowHeight;

            TableCell cCrestFactorPlusHeader = AddCell(rCrestFactorPlusHeader, colWidthLabel);
            cCrestFactorPlusHeader.Properties.VerticalAlignment = TableCellVerticalAlignment.Center;
            AddParagraph(cCrestFactorPlusHeader, "Level", ParagraphAlignment.Center);

            cCrestFactorPlusHeader = AddCell(rCrestFactorPlusHeader, colWidthValue);
            cCrestFactorPlusHeader.Properties.VerticalAlignment = TableCellVerticalAlignment.Center;
            AddParagraph(cCrestFactorPlusHeader, "CF+", ParagraphAlignment.Center);

            // Unacceptable Severity Row
            TableRow rCrestFactorPlusLevelUnacceptable = tableCrestFactorPlusSeverity.Rows.Add();
            rCrestFactorPlusLevelUnacceptable.Properties.HeightRule = RowHeightRule.Exact;
            rCrestFactorPlusLevelUnacceptable.Properties.Height = rowHeight;

            SeverityLevel levelUnacceptable = SeverityLevel.Unacceptable;
            // These severity cells use the crest factor helpers, so they follow the crest factor
            // display mode rather than the vibration one.
            Color cellColor = GetCrestFactorCellColor(levelUnacceptable);
            Font severityFont = GetCrestFactorFont(levelUnacceptable);
            string description = SeverityLevelSetting.Settings[levelUnacceptable].Description;

            TableCell cCrestFactorPlusLevelUnacceptable = AddCell(rCrestFactorPlusLevelUnacceptable, colWidthLabel, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cCrestFactorPlusLevelUnacceptable, description, severityFont, ParagraphAlignment.Center);

            cCrestFactorPlusLevelUnacceptable = AddCell(rCrestFactorPlusLevelUnacceptable, colWidthValue);
            AddParagraph(cCrestFactorPlusLevelUnacceptable, "Above 15", ParagraphAlignment.Center);



            // Unsatisfactory Severity Row
            TableRow rCrestFactorPlusLevelUnsatisfactory = tableCrestFactorPlusSeverity.Rows.Add();
            rCrestFactorPlusLevelUnsatisfactory.Properties.HeightRule = RowHeightRule.Exact;
            rCrestFactorPlusLevelUnsatisfactory.Properties.Height = rowHeight;

            SeverityLevel levelUnsatisfactory = SeverityLevel.Unsatisfactory;
            cellColor = GetCrestFactorCellColor(levelUnsatisfactory);
            severityFont = GetCrestFactorFont(levelUnsatisfactory);
            description = SeverityLevelSetting.Settings[levelUnsatisfactory].Description;

            TableCell cCrestFactorPlusLevelUnsatisfactory = AddCell(rCrestFactorPlusLevelUnsatisfactory, colWidthLabel, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cCrestFactorPlusLevelUnsatisfactory, description, severityFont, ParagraphAlignment.Center);

            cCrestFactorPlusLevelUnsatisfactory = AddCell(rCrestFactorPlusLevelUnsatisfactory, colWidthValue);
            AddParagraph(cCrestFactorPlusLevelUnsatisfactory, "11 to 15", ParagraphAlignment.Center);


            // Satisfactory Severity Row
            TableRow rCrestFactorPlusLevelSatisfactory = tableCrestFactorPlusSeverity.Rows.Add();
            rCrestFactorPlusLevelSatisfactory.Properties.HeightRule = RowHeightRule.Exact;
            rCrestFactorPlusLevelSatisfactory.Properties.Height = rowHeight;

            SeverityLevel levelSatisfactory = SeverityLevel.Satisfactory;
            cellColor = GetCrestFactorCellColor(levelSatisfactory);
            severityFont = GetCrestFactorFont(levelSatisfactory);
            description = SeverityLevelSetting.Settings[levelSatisfactory].Description;

            TableCell cCrestFactorPlusLevelSatisfactory = AddCell(rCrestFactorPlusLevelSatisfactory, colWidthLabel, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cCrestFactorPlusLevelSatisfactory, description, severityFont, ParagraphAlignment.Center);

            cCrestFactorPlusLevelSatisfactory = AddCell(rCrestFactorPlusLevelSatisfactory, colWidthValue);
            AddParagraph(cCrestFactorPlusLevelSatisfactory, "6 to 10", ParagraphAlignment.Center);



            // Good Severity Row
            TableRow rCrestFactorPlusLevelGood = tableCrestFactorPlusSeverity.Rows.Add();
            rCrestFactorPlusLevelGood.Properties.HeightRule = RowHeightRule.Exact;
            rCrestFactorPlusLevelGood.Properties.Height = rowHeight;

            SeverityLevel levelGood = SeverityLevel.Good;
            cellColor = GetCrestFactorCellColor(levelGood);
            severityFont = GetCrestFactorFont(levelGood);
            description = SeverityLevelSetting.Settings[levelGood].Description;

            TableCell cCrestFactorPlusLevelGood = AddCell(rCrestFactorPlusLevelGood, colWidthLabel, TableCellVerticalAlignment.Center, cellColor);
            AddParagraph(cCrestFactorPlusLevelGood, description, severityFont, ParagraphAlignment.Center);

            cCrestFactorPlusLevelGood = AddCell(rCrestFactorPlusLevelGood, colWidthValue);
            AddParagraph(cCrestFactorPlusLevelGood, "1 to 5", ParagraphAlignment.Center);



            return tableCrestFactorPlusSeverity;
        }

        #endregion

        #region Document Printing Methods

        /// <summary>
        /// Adds text to a paragraph in the form of a new line
        /// </summary>
        /// <param name="p">Paragraph to access</param>
        /// <param name="text">Text to add</param>
        /// <param name="font">Font to use</param>
        private TextRun AddTextLine(Paragraph p, string text, Font font)
        {
            // The font is set only on the returned text run; the line break added by the other
            // overload keeps the paragraph's default.
            TextRun tr = AddTextLine(p, text);
            tr.Font = font;

            return tr;
        }
        /// <summary>
        /// Appends text and then a line break, so successive calls stack lines inside one
        /// paragraph. Passing an empty string makes a blank spacer line.
        /// </summary>
        private TextRun AddTextLine(Paragraph p, string text)
        {
            TextRun tr = p.ContentRuns.AddTextRun(text);

            // Force a new line
            p.ContentRuns.AddNewLine();

            return tr;
        }

        /// <summary>
        /// Add a cell to a passed in table row applying the passed in parameters
        /// </summary>
        /// <param name="row">TableRow to alter</param>
        /// <param name="vertAlignment">Vertical alignment of cell contents</param>
        /// <param name="cellBackgroundColor">Color to set background of cell</param>
        private TableCell AddCell(TableRow row, TableCellVerticalAlignment vertAlignment, Color cellBackgroundColor)
        {
            TableCell cell = row.Cells.Add();
            cell.Properties.VerticalAlignment = vertAlignment;
            cell.Properties.BackColor = cellBackgroundColor;

            return cell;
        }
        /// <summary>
        /// Builds on the width overload, then sets the background. It is used wherever a severity
        /// colour is applied to a cell.
        /// </summary>
        private TableCell AddCell(TableRow row, float cellWidth, TableCellVerticalAlignment vertAlignment, Color cellBackgroundColor)
        {
            TableCell cell = AddCell(row, cellWidth, vertAlignment);
            cell.Properties.BackColor = cellBackgroundColor;

            return cell;
        }
        /// <summary>
        /// No preferred width is set. It is used for the single full-width cell of the comments and
        /// actions boxes.
        /// </summary>
        private TableCell AddCell(TableRow row, TableCellVerticalAlignment vertAlignment)
        {
            TableCell cell = row.Cells.Add();
            cell.Properties.VerticalAlignment = vertAlignment;

            return cell;
        }
        private TableCell AddCell(TableRow row, float cellWidth, TableCellVerticalAlignment vertAlignment) // Preferred Width
        {
            TableCell cell = AddCell(row, cellWidth);
            cell.Properties.VerticalAlignment = vertAlignment;

            return cell;
        }
        /// <summary>
        /// Base overload. The width is a preferred width, which the tables' fixed layout turns into
        /// the column size.
        /// </summary>
        private TableCell AddCell(TableRow row, float cellWidth)
        {
            TableCell cell = row.Cells.Add();
            cell.Properties.PreferredWidth = cellWidth;

            return cell;
        }

        /// <summary>
        ///  Add paragraph to a cell, AddParagraph adds a new blank line first, this method does not
        /// </summary>
        /// <param name="cell">Cell object to access</param>
        /// <param name="textContents">Text of paragraph</param>
        /// <param name="alignment">Alignment of text in cell</param>
        private Paragraph AddParagraph(TableCell cell, string textContents, ParagraphAlignment alignment)
        {
            Paragraph para = AddParagraph(cell, textContents);
            para.Properties.Alignment = alignment;

            return para;
        }
        /// <summary>
        /// The run takes the document default font, so the text is 11-point black Arial unless a
        /// font overload is used.
        /// </summary>
        private Paragraph AddParagraph(TableCell cell, string textContents)
        {
            Paragraph para = cell.ContentBlocks.AddParagraph();             
            para.ContentRuns.AddTextRun(textContents);

            return para;
        }

        /// <summary>
        /// Add paragraph to a cell, AddParagraph adds a new blank line first, this method does not
        /// </summary>
        /// <param name="cell">Cell object to access</param>
        /// <param name="textContents">Text of paragraph</param>
        /// <param name="font">Font of text in cell</param>
        /// <param name="alignment">Alignment of text in cell</param>
        private Paragraph AddParagraph(TableCell cell, string textContents, Font font, ParagraphAlignment alignment)
        {
            Paragraph para = AddParagraph(cell, textContents, font);
            para.Properties.Alignment = alignment;

            return para;
        }
        /// <summary>
        /// The font applies to this run only, which is how severity colours reach single cells
        /// without affecting the rest of the table.
        /// </summary>
        private Paragraph AddParagraph(TableCell cell, string textContents, Font font)
        {
            Paragraph para = cell.ContentBlocks.AddParagraph();            
            para.ContentRuns.AddTextRun(textContents, font);

            return para;
        }

        #endregion

        #region Color and Font Accessors
        /// <summary>
        /// Returns cell color to reflect the vibration severity level
        /// </summary> 
        /// <param name="severity">Specifies how true measurement data has been evaluated</param>
        /// <returns>Color</returns>
        private Color GetVibrationCellColor(SeverityLevel severity)
        {
            // Starts from white, so any display mode other than ColorCells, and any severity level
            // without a case, gives an uncoloured cell.
            Color cellColor = _colorVibrationNone;

            if (_reportDefinition.VibrationTableSeverityDisplay == TableSeverityCriteriaDisplayMode.ColorCells)
            {
                switch (severity)
                {
                    case SeverityLevel.NoMeasurement:
                        cellColor = _colorVibrationNoMeasurement;
                        break;
                    case SeverityLevel.Good:
                        cellColor = _colorVibrationGood;
                        break;
                    case SeverityLevel.Satisfactory:
                        cellColor = _colorVibrationSatisfactory;
                        break;
                    case SeverityLevel.Unsatisfactory:
                        cellColor = _colorVibrationUnsatisfactory;
                        break;
                    case SeverityLevel.Unacceptable:
                        cellColor = _colorVibrationUnacceptable;
                        break;
                }
            }

            return cellColor;
        }

        private Color GetCrestFactorCellColor(SeverityLevel severity)
        {
            // Same pattern, driven by the crest factor display mode, so vibration and crest factor
            // rows can use different modes.
            Color cellColor = _colorCrestFactorNone;

            if (_reportDefinition.CrestFactorPlusTableSeverityDisplay == TableSeverityCriteriaDisplayMode.ColorCells)
            {
                switch (severity)
                {
                    case SeverityLevel.NoMeasurement:
                        cellColor = _colorCrestFactorNoMeasurement;
                        break;
                    case SeverityLevel.Good:
                        cellColor = _colorCrestFactorGood;
                        break;
                    case SeverityLevel.Satisfactory:
                        cellColor = _colorCrestFactorSatisfactory;
                        break;
                    case SeverityLevel.Unsatisfactory:
                        cellColor = _colorCrestFactorUnsatisfactory;
                        break;
                    case SeverityLevel.Unacceptable:
                        cellColor = _colorCrestFactorUnacceptable;
                        break;
                }
            }

            return cellColor;
        }

        /// <summary>
        /// Creates external ref fonts used
        /// </summary>
        private void CreateFonts()
        {
            // Report Title (used on Title Page)
            _fontReportTitle = _docReport.CreateFont();
            // Each font is created from the document before its properties are set. Apart from the
            // title and checklist fonts, the severity fonts differ only in foreground colour.
            _fontReportTitle.Name = REPORT_TITLE_FONT_NAME;
            _fontReportTitle.Size = REPORT_TITLE_FONT_SIZE;
            _fontReportTitle.Bold = true;

            // Report Sub Title (used on Title Page)
            _fontReportSubTitle = _docReport.CreateFont();
            _fontReportSubTitle.Name = REPORT_SUBTITLE_FONT_NAME;
            _fontReportSubTitle.Size = REPORT_SUBTITLE_FONT_SIZE;
            _fontReportSubTitle.Bold = true;

            // Page number on Measurement pages (used in footer on all pages)
            _fontReportPageNumber = _docReport.CreateFont();
            _fontReportPageNumber.Name = PAGE_NUMBER_FONT_NAME;
            _fontReportPageNumber.Size = PAGE_NUMBER_FONT_SIZE;


            // Title Font
            _fontSectionTitle = _docReport.CreateFont();
            _fontSectionTitle.Name = SECTION_TITLE_FONT_NAME;
            _fontSectionTitle.Size = SECTION_TITLE_FONT_SIZE;
            _fontSectionTitle.Bold = true;

            // checklist font
            _fontCheckList = _docReport.CreateFont();
            _fontCheckList.Name = REPORT_CHECKLIST_FONT_NAME;
            _fontCheckList.Size = REPORT_CHECKLIST_FONT_SIZE;
            // Starts non-bold. InsertMachineFromRoute switches Bold on only around the machine
            // category cell.
            _fontCheckList.Bold = false;

            // Dummy Font, used for dummy paragraphs that need to be empty
            _fontDummy = _docReport.CreateFont();
            _fontDummy.Name = DUMMY_FONT_NAME;
            _fontDummy.Size = DUMMY_FONT_SIZE;


            // Unacceptable Severity Font
            _fontVibrationUnacceptable = _docReport.CreateFont();
            _fontVibrationUnacceptable.Name = REPORT_DEFAULT_FONT_NAME;
            _fontVibrationUnacceptable.Size = REPORT_DEFAULT_FONT_SIZE;
            // Red, orange, yellow, green and blue run from Unacceptable down to NoMeasurement, in
            // the same order as the cell colour set.
            _fontVibrationUnacceptable.ForeColor = Color.Red;

            // Unsatisfactory Severity Font
            _fontVibrationUnsatisfactory = _docReport.CreateFont();
            _fontVibrationUnsatisfactory.Name = REPORT_DEFAULT_FONT_NAME;
            _fontVibrationUnsatisfactory.Size = REPORT_DEFAULT_FONT_SIZE;
            _fontVibrationUnsatisfactory.ForeColor = Color.Orange;

            // Satisfactory Severity Font
            _fontVibrationSatisfactory = _docReport.CreateFont();
            _fontVibrationSatisfactory.Name = REPORT_DEFAULT_FONT_NAME;
            _fontVibrationSatisfactory.Size = REPORT_DEFAULT_FONT_SIZE;
            _fontVibrationSatisfactory.ForeColor = Color.Yellow;

            // Good Severity Font
            _fontVibrationGood = _docReport.CreateFont();
            _fontVibrationGood.Name = REPORT_DEFAULT_FONT_NAME;
            _fontVibrationGood.Size = REPORT_DEFAULT_FONT_SIZE;
            _fontVibrationGood.ForeColor = Color.Green;

            // No Measurement Font
            _fontVibrationNoMeasurement = _docReport.CreateFont();
            _fontVibrationNoMeasurement.Name = REPORT_DEFAULT_FONT_NAME;
            _fontVibrationNoMeasurement.Size = REPORT_DEFAULT_FONT_SIZE;
            _fontVibrationNoMeasurement.ForeColor = Color.Blue;

            // Unacceptable Severity Font
            _fontCrestFactorUnacceptable = _docReport.CreateFont();
            _fontCrestFactorUnacceptable.Name = REPORT_DEFAULT_FONT_NAME;
            _fontCrestFactorUnacceptable.Size = REPORT_DEFAULT_FONT_SIZE;
            _fontCrestFactorUnacceptable.ForeColor = Color.Red;

            // Unsatisfactory Severity Font
            _fontCrestFactorUnsatisfactory = _docReport.CreateFont();
            _fontCrestFactorUnsatisfactory.Name = REPORT_DEFAULT_FONT_NAME;
            _fontCrestFactorUnsatisfactory.Size = REPORT_DEFAULT_FONT_SIZE;
            _fontCrestFactorUnsatisfactory.ForeColor = Color.Orange;

            // Satisfactory Severity Font
            _fontCrestFactorSatisfactory = _docReport.CreateFont();
            _fontCrestFactorSatisfactory.Name = REPORT_DEFAULT_FONT_NAME;
            _fontCrestFactorSatisfactory.Size = REPORT_DEFAULT_FONT_SIZE;
            _fontCrestFactorSatisfactory.ForeColor = Color.Yellow;

            // Good Severity Font
            _fontCrestFactorGood = _docReport.CreateFont();
            _fontCrestFactorGood.Name = REPORT_DEFAULT_FONT_NAME;
            _fontCrestFactorGood.Size = REPORT_DEFAULT_FONT_SIZE;
            _fontCrestFactorGood.ForeColor = Color.Green;

            // No Measurement Font
            _fontCrestFactorNoMeasurement = _docReport.CreateFont();
            _fontCrestFactorNoMeasurement.Name = REPORT_DEFAULT_FONT_NAME;
            _fontCrestFactorNoMeasurement.Size = REPORT_DEFAULT_FONT_SIZE;
            _fontCrestFactorNoMeasurement.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Returns font to reflect the vibration severity level
        /// </summary> 
        /// <param name="severity">Specifies how true measurement data has been evaluated</param>
        /// <returns>Font</returns>
        private Font GetVibrationFont(SeverityLevel severity)
        {
            // Falls back to the document default font, so in any mode other than ColorText the
            // text stays plain black.
            Font f = _docReport.DefaultFont;

            if (_reportDefinition.VibrationTableSeverityDisplay == TableSeverityCriteriaDisplayMode.ColorText)
            {

                switch (severity)
                {
                    case SeverityLevel.NoMeasurement:
                        f = _fontVibrationNoMeasurement;
                        break;
                    case SeverityLevel.Good:
                        f = _fontVibrationGood;
                        break;
                    case SeverityLevel.Satisfactory:
                        f = _fontVibrationSatisfactory;
                        break;
                    case SeverityLevel.Unsatisfactory:
                        f = _fontVibrationUnsatisfactory;
                        break;
                    case SeverityLevel.Unacceptable:
                        f = _fontVibrationUnacceptable;
                        break;
                }
            }

            return f;
        }

        private Font GetCrestFactorFont(SeverityLevel severity)
        {
            // Same fallback, but governed by the crest factor display mode.
            Font f = _docReport.DefaultFont;

            if (_reportDefinition.CrestFactorPlusTableSeverityDisplay == TableSeverityCriteriaDisplayMode.ColorText)
            {

                switch (severity)
                {
                    case SeverityLevel.NoMeasurement:
                        f = _fontCrestFactorNoMeasurement;
                        break;
                    case SeverityLevel.Good:
                        f = _fontCrestFactorGood;
                        break;
                    case SeverityLevel.Satisfactory:
                        f = _fontCrestFactorSatisfactory;
                        break;
                    case SeverityLevel.Unsatisfactory:
                        f = _fontCrestFactorUnsatisfactory;
                        break;
                    case SeverityLevel.Unacceptable:
                        f = _fontCrestFactorUnacceptable;
                        break;
                }
            }

            return f;
        }

        #endregion

        #region Misc Methods

        /// <summary>
        /// Returns a list of measurements, can apply an ordering of the data when applicable
        /// </summary>
        /// <param name="location">Location pointer object</param>
        /// <returns>list of measurements in DESC order of measurement date</returns>
        private List<VMMeasurement> GetOrderedMeasurments(VMLocation location)
        {
            // Ordering is required only if we are collecting LAST 10 or within a given date range
            List<VMMeasurement> oMeasurements;

            // Picks measurements by the definition's display range. The ordering and selection are
            // done by the location's GetOrderedMeasurements overloads.
            switch (_reportDefinition.MeasurementDisplayRange)
            {
                case DataDisplayRange.AllMeasurements:
                    oMeasurements = location.GetOrderedMeasurements();
                    break;
                case DataDisplayRange.LastNMeasurements:
                    // The definition's count is passed straight to the location, for example 10 to
                    // ask for the latest ten.
                    oMeasurements = location.GetOrderedMeasurements(_reportDefinition.LastNMeasurementCount);
                    break;
                case DataDisplayRange.MeasurementsInRange:
                    // LastNDays is a whole number of days. Example: 30 selects measurements
                    // between the current time minus 30 days and the current time.
                    TimeSpan ts = new TimeSpan(_reportDefinition.LastNDays, 0, 0, 0);

                    oMeasurements = location.GetOrderedMeasurements(DateTime.Now.Subtract(ts), DateTime.Now);
                    break;
                default:
                    // Any other range value yields an empty list, so the readings table gets label
                    // cells only.
                    oMeasurements = new List<VMMeasurement>();
                    break;
            }

            return oMeasurements;
        }

        #endregion

        #region Report Generation From Route Assignment

        /// <summary>
        /// Writes the checklist heading from the document title and a borderless two-row table
        /// naming the database and the route with its assignment state.
        /// </summary>
        private void CreateRouteSection()
        {
            float rowHeight = 18f;
            float colWidthLabel = POINTS_PER_INCH;
            float colWidthValue = (POINTS_PER_INCH * 4.5f);
            // 72 + 324 = 396 points wide.
            float tableWidth = colWidthLabel + colWidthValue;


            //
            // Create the route check list by adding content to the standard measurement section
            //

            // Create title paragraph
            Paragraph pTitle = _docReport.ContentBlocks.AddParagraph();
            pTitle.Properties.LeftIndent = 0f;
            pTitle.Properties.Alignment = ParagraphAlignment.Center;

            // Add Title
            AddTextLine(pTitle, _docReport.DocumentProperties.Title, _fontReportSubTitle);

            // Create table
            _tableMachineCheckList = _docReport.ContentBlocks.AddTable();
            _tableMachineCheckList.Properties.Layout = TableLayout.Fixed;
            _tableMachineCheckList.Properties.PreferredWidth = tableWidth;
            _tableMachineCheckList.Properties.BorderProperties.Style = TableBorderStyle.None;

            _tableMachineCheckList.Columns.Add();

            // Add Header

            TableRow r1 = _tableMachineCheckList.Rows.Add();
            r1.Properties.HeightRule = RowHeightRule.Exact;
            r1.Properties.Height = rowHeight;

            // Add cells
            TableCell c1 = AddCell(r1, colWidthLabel);
            AddParagraph(c1, "Database:");

            c1 = AddCell(r1, colWidthValue);
            AddParagraph(c1, _routeAssignement.DatabaseName);


            // Add Header

            TableRow r2 = _tableMachineCheckList.Rows.Add();
            r2.Properties.HeightRule = RowHeightRule.Exact;
            r2.Properties.Height = rowHeight;

            c1 = AddCell(r2, colWidthLabel);
            AddParagraph(c1, "Route:");

            string routeName;

            // A cleared assignment shows the route name with a not-assigned note. Otherwise the
            // meter serial number and the assignment date, in the culture's short date format, are
            // appended.
            if (_routeAssignement.IsCleared == true)
            {
                routeName = string.Format("{0} (Not assigned to a Selmetra 805 Vibration Meter)",
                                                                  _routeAssignement.RouteName);
            }
            else
            {
                routeName = string.Format("{0} (Assigned to Selmetra 805 SN:{1} on {2})",
                                                                   _routeAssignement.RouteName,
                                                                  _routeAssignement.SerialNumber,
                                                                  _routeAssignement.AssignmentDateTime.ToShortDateString());
            }

            c1 = AddCell(r2, colWidthValue);
            AddParagraph(c1, routeName);
        }

        /// <summary>
        /// Inserts measurement page for machine that was performed on a route
        /// </summary>
        /// <param name="machine">Machine to report on</param>
        public void InsertMachineFromRoute(VibrationMeter.VMMachine machine)
        {
            // Only a generator built from a route assignment accepts route machines. The check
            // stops standard-mode use before any content is added.
            if (_routeAssignement == null)
            {
                throw new System.InvalidOperationException("Report Generator is Configured for Standard Report Generation");
            }


            // Paper Size: 8.5" x 11"
            float pageWidth = POINTS_PER_INCH * 8.5f;

            // Row heigth of 0.25 inches
            float rowHeight = 18f;
            // 542 points wide, split into a 144-point description column and 398 points for the
            // category and the check boxes.
            float tableWidth = pageWidth - MEAS_SECTION_MARGIN_LEFT - MEAS_SECTION_MARGIN_RIGHT;
            float colWidthLabel = POINTS_PER_INCH * 2f; 
            float colWidthValue = tableWidth - colWidthLabel;

            //
            // Add Blank Line Between Machines In Checklist
            //
            Paragraph pBlank01 = _docReport.ContentBlocks.AddParagraph();
            // This empty paragraph sits before the table; it gets its spacer line only at the end
            // of this method.
            pBlank01.Properties.LeftIndent = 0f;
            pBlank01.Properties.Alignment = ParagraphAlignment.Left;


            //
            // Insert Checklist Item
            //

            // Create table
            _tableMachineCheckList = _docReport.ContentBlocks.AddTable();
            _tableMachineCheckList.Properties.Layout = TableLayout.Fixed;
            _tableMachineCheckList.Properties.PreferredWidth = tableWidth;
            // No borders, so the checklist prints as plain rows.
            _tableMachineCheckList.Properties.BorderProperties.Style = TableBorderStyle.None;

            _tableMachineCheckList.Columns.Add();

            // Add Header
            TableRow r2 = _tableMachineCheckList.Rows.Add();
            r2.Properties.HeightRule = RowHeightRule.Exact;
            r2.Properties.Height = rowHeight;

            TableCell c1 = AddCell(r2, colWidthLabel);
            AddParagraph(c1, machine.Description);

            // Bold is switched on for the category cell and back off after it, which restores the
            // shared checklist font for the location rows.
            _fontCheckList.Bold = true;
            c1 = AddCell(r2, colWidthValue);
            AddParagraph(c1, VibrationMeter.MachineCategorySetting.Settings[machine.CategoryID].Description, _fontCheckList);
            _fontCheckList.Bold = false;


            // Add Location Rows
            foreach (VMLocation location in machine.Locations)
            {
                // Add detail
                r2 = _tableMachineCheckList.Rows.Add();
                // Each location gets one 18-point row: its name indented by two spaces, then an
                // empty "[  ]" box for the technician to tick.
                r2.Properties.HeightRule = RowHeightRule.Exact;
                r2.Properties.Height = rowHeight;

                c1 = AddCell(r2, colWidthLabel);
                AddParagraph(c1, string.Format("  {0}", location.Description), _fontCheckList);

                c1 = AddCell(r2, colWidthValue);
                AddParagraph(c1, "[  ]", _fontCheckList);
            }

            // An empty line in the 26-point section title font gives the paragraph above this
            // machine's table its height, which separates machines in the checklist.
            AddTextLine(pBlank01, string.Empty, _fontSectionTitle);
        }
        #endregion
    }
}
