/*
 * Exercises the report and query model from Infragistics.Reports with xUnit, one fresh Report or
 * Query per test and no state shared between tests. The tests check query defaults and copies, the
 * page-height check on sections, exact-name lookups, scaling to a fixed paper, wrapping sections
 * when a data context is set, nesting depth, and property dispatch through GetValue and SetValue.
 * Sizes are given in pixels through Px, so each expected number can be worked out by hand from the
 * inputs.
 */
using System;
using Infragistics.Models.Data;
using Infragistics.Reports;
using Xunit;

public class InfragisticsReportsTests
{
    /// <summary>
    /// The subclasses exist only to reach the protected GetValue and SetValue from the dispatch
    /// test; they add no state of their own.
    /// </summary>
    private class OpenReport : Report
    {
        public object Get(DataProperty prop) { return GetValue(prop, false); }
        public void Set(DataProperty prop, object value) { SetValue(prop, value); }
    }

    private class OpenQuery : Query
    {
        public object Get(DataProperty prop) { return GetValue(prop, false); }
        public void Set(DataProperty prop, object value) { SetValue(prop, value); }
    }

    /// <summary>
    /// All measures in these tests are pixels, so heights and widths can be added and compared as
    /// plain numbers.
    /// </summary>
    private static Measure Px(double value) { return new Measure(value, Unit.Pixels); }

    [Fact]
    public void QueryDefaultsCloneAndUnchanged()
    {
        Query query = new Query();
        // A new query starts with a timeout of 30 and an empty, not null, command text.
        Assert.Equal(30, query.Timeout);
        Assert.Equal("", query.CommandText);

        query.CommandText = "SELECT * FROM Readings";
        query.Timeout = 5;
        Query clone = query.Clone();
        Assert.Equal("SELECT * FROM Readings", clone.CommandText);
        Assert.Equal(5, clone.Timeout);
        Assert.True(query.Unchanged(clone));

        // Unchanged returns false, and does not throw, for null or for an argument that is not a
        // query.
        Assert.False(query.Unchanged(null));
        Assert.False(query.Unchanged("SELECT * FROM Readings"));
        // The text comparison is case-sensitive: changing only the letter case counts as a change.
        clone.CommandText = "select * from Readings";
        Assert.False(query.Unchanged(clone));
        // A fresh clone, so that the timeout is the only difference.
        clone = query.Clone();
        clone.Timeout = 6;
        Assert.False(query.Unchanged(clone));
    }

    [Fact]
    public void ValidateSectionsSizeLeavesRoomBetweenHeaderAndFooter()
    {
        Report report = new Report();
        // A report with no page settings or sections fails the check.
        Assert.False(report.ValidateSectionsSize());

        report.PageSettings = new PageSettings { PaperSize = new PaperSize { Width = Px(500), Height = Px(1000) } };
        report.Margin = new Margin { Top = Px(100), Bottom = Px(100) };
        PageFooterSection footer = new PageFooterSection { Height = Px(500) };
        report.Sections.Add(new PageHeaderSection { Height = Px(300) });
        report.Sections.Add(new Section { Height = Px(400) });
        report.Sections.Add(footer);
        // The margin set on the report is the same object that its page settings hold.
        Assert.Same(report.PageSettings.Margin, report.Margin);
        // The printable height is 1000 - 100 - 100 = 800, and the sections need 300 + 400 + 500 =
        // 1200, so the check fails.
        Assert.False(report.ValidateSectionsSize());

        // A hidden footer is not counted: 300 + 400 = 700 fits within 800.
        footer.Visible = false;
        Assert.True(report.ValidateSectionsSize());

        // Landscape turns the 500 x 1000 paper, so the usable height drops to 500 - 200 = 300,
        // which is below the 700 the sections need.
        report.PageSettings.Landscape = true;
        Assert.False(report.ValidateSectionsSize());
    }

    [Fact]
    public void FindsDataSourcesAndImagesByExactName()
    {
        Report report = new Report();
        Assert.Null(report.GetReportDataSource("Readings"));
        Assert.Null(report.GetEmbeddedImage("Logo"));

        DataSource readings = new DataSource { Name = "Readings" };
        report.DataSources.Add(new DataSource { Name = "Machines" });
        report.DataSources.Add(readings);
        // A second source with the same name is added after the first, and the lookup returns the
        // first match.
        report.DataSources.Add(new DataSource { Name = "Readings" });
        EmbeddedImage logo = new EmbeddedImage { Name = "Logo" };
        report.EmbeddedImages.Add(logo);

        Assert.Same(readings, report.GetReportDataSource("Readings"));
        // Lookups match names exactly, so a different letter case finds nothing.
        Assert.Null(report.GetReportDataSource("readings"));
        Assert.Same(logo, report.GetEmbeddedImage("Logo"));
        Assert.Null(report.GetEmbeddedImage("logo"));
    }

    [Fact]
    public void UpdateFixedPaperSizeScalesSectionsToTheTurnedPaper()
    {
        Report report = new Report();
        report.PageSettings = new PageSettings { Landscape = true, PaperSize = new PaperSize { Width = Px(800), Height = Px(1100) } };
        report.DesignTimeSettings = new DesignTimeSettings();
        // The section sits inside a SectionScope, so scaling has to reach nested children.
        Section body = new Section { Height = Px(110), Width = Px(800) };
        SectionScope scope = new SectionScope();
        scope.Children.Add(body);
        report.Sections.Add(scope);

        // With FixedPaper unset, the call leaves the sections alone.
        report.UpdateFixedPaperSize(Px(800), Px(1100), false);
        Assert.Equal(110, body.Height.InPixels);

        // With fixed paper and landscape, the design surface becomes 1100 wide and 800 high. The
        // height scales by 800/1100, so 110 becomes 80, and the width becomes the turned paper
        // width of 1100.
        report.DesignTimeSettings.FixedPaper = true;
        report.UpdateFixedPaperSize(Px(800), Px(1100), false);
        Assert.Equal(1100, report.DesignTimeSettings.DesignSurfaceWidth.InPixels);
        Assert.Equal(800, report.DesignTimeSettings.DesignSurfaceHeight.InPixels);
        Assert.Equal(80, body.Height.InPixels, 6);
        Assert.Equal(1100, body.Width.InPixels);

        report.PageSettings.Landscape = false;
        // Back in portrait, the height scales by 1100/800, so 80 becomes 110 again.
        report.UpdateFixedPaperSize(Px(800), Px(1100), true);
        Assert.Equal(800, report.DesignTimeSettings.DesignSurfaceWidth.InPixels);
        Assert.Equal(110, body.Height.InPixels, 6);
    }

    [Fact]
    public void DataContextAddsAndRemovesTheIterator()
    {
        Report report = new Report();
        Section body = new Section();
        report.Sections.Add(new PageHeaderSection());
        report.Sections.Add(body);
        // DataContext reads as empty while no scope is present, and setting it to null changes
        // nothing.
        Assert.Equal("", report.DataContext);
        report.DataContext = null;
        Assert.Equal(2, report.Sections.Count);

        // Naming a context wraps the body section, but not the page header, in a SectionScope at
        // the same position, with the body as its only child.
        report.DataContext = "Readings";
        SectionScope scope = Assert.IsType<SectionScope>(report.Sections[1]);
        Assert.Same(body, Assert.Single(scope.Children));
        Assert.Equal("Readings", report.DataContext);

        // Clearing the context unwraps a scope that has a single child, putting the body back in
        // its place.
        report.DataContext = "";
        Assert.Same(body, report.Sections[1]);
        Assert.Equal("", report.DataContext);

        report.DataContext = "Readings";
        scope = (SectionScope)report.Sections[1];
        // With two children the scope stays, and only its own DataContext is cleared.
        scope.Children.Add(new Section());
        report.DataContext = "";
        Assert.Same(scope, report.Sections[1]);
        Assert.Equal("", scope.DataContext);
    }

    [Fact]
    public void DepthCountsTheDeepestNestedIterator()
    {
        Report report = new Report();
        report.Sections.Add(new Section());
        // A plain section counts as depth 1.
        Assert.Equal(1, report.Depth);

        SectionScope outer = new SectionScope();
        SectionScope inner = new SectionScope();
        inner.Children.Add(new Section());
        outer.Children.Add(inner);
        report.Sections.Add(new SectionScope());
        report.Sections.Add(outer);
        // Each SectionScope level adds one: outer, then inner, then the section gives 3. The empty
        // scope at the top level does not raise it.
        Assert.Equal(3, report.Depth);
    }

    [Fact]
    public void GetValueAndSetValueDispatchByProperty()
    {
        OpenQuery query = new OpenQuery();
        query.Set(Query.TimeoutProperty, 60);
        query.Set(Query.CommandTextProperty, "SELECT 1");
        Assert.Equal(60, query.Get(Query.TimeoutProperty));
        Assert.Equal("SELECT 1", query.Get(Query.CommandTextProperty));
        // The value is cast, not converted: the string "60" for an integer property throws
        // InvalidCastException.
        Assert.Throws<InvalidCastException>(() => query.Set(Query.TimeoutProperty, "60"));

        OpenReport report = new OpenReport();
        PageSettings settings = new PageSettings();
        Margin margin = new Margin();
        report.Set(Report.VersionProperty, "2");
        report.Set(Report.CalendarProperty, CalendarType.Gregorian);
        report.Set(Report.PageSettingsProperty, settings);
        // Setting the margin after the page settings stores it in those settings, as the next
        // assertions show.
        report.Set(Report.MarginProperty, margin);
        Assert.Equal("2", report.Get(Report.VersionProperty));
        Assert.Same(settings, report.Get(Report.PageSettingsProperty));
        Assert.Same(margin, settings.Margin);
        Assert.Same(margin, report.Get(Report.MarginProperty));
        // Collection properties hand back the report's own live collections.
        Assert.Same(report.Sections, report.Get(Report.SectionsProperty));
        Assert.Same(report.EmbeddedImages, report.Get(Report.EmbeddedImagesProperty));

        // The Parameters and Sections collections cannot be replaced through SetValue, which
        // throws InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => report.Set(Report.ParametersProperty, report.Parameters));
        Assert.Throws<InvalidOperationException>(() => report.Set(Report.SectionsProperty, report.Sections));
        // Same name lengths as Report's own properties, but not Report's: they reach the base.
        Assert.Throws<ArgumentException>(() => report.Get(Query.TimeoutProperty));
        Assert.Throws<ArgumentException>(() => report.Set(Query.CommandTextProperty, "x"));
    }
}
