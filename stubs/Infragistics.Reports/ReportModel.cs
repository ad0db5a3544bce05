// Stand-in for the outside report library's model types beside 004_InfragisticsReports (report items, sections,
// page settings, measures), which no package registry serves: only the members 004 uses, with the plainest bodies.
namespace Infragistics.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Generic.Reactive;
    using System.Linq;
    using Infragistics.Models.Data;

    public abstract class ReportItem : DataObject
    {
    }

    public interface ILocalizableItem
    {
        ReportItem ReportItem { get; }
    }

    public interface IHierarchy
    {
        IHierarchy HierarchyParent { get; }
        IReadOnlyObservableCollection<ModelItem> HierarchyChildren { get; }
    }

    public abstract class SectionElement : ModelItem
    {
    }

    public class Section : SectionElement
    {
        public bool Visible { get; set; } = true;
        public Measure Height { get; set; }
        public Measure Width { get; set; }
    }

    public class PageHeaderSection : Section
    {
    }

    public class PageFooterSection : Section
    {
    }

    /// <summary>An iterator: its children repeat for each item of its data context.</summary>
    public class SectionScope : SectionElement
    {
        public string DataContext { get; set; }

        public List<SectionElement> Children { get; } = new List<SectionElement>();

        /// <summary>The nesting levels of this scope: itself and its deepest nested scope.</summary>
        public int Depth
        {
            get { return 1 + this.Children.OfType<SectionScope>().Select(scope => scope.Depth).DefaultIfEmpty(0).Max(); }
        }
    }

    internal static class ReportSections
    {
        /// <summary>Puts the report's body sections (all but its page header and footer) into a new iterator.</summary>
        public static void AddIterator(this Report report)
        {
            List<SectionElement> body = report.Sections.Where(s => !(s is PageHeaderSection) && !(s is PageFooterSection)).ToList();
            int index = body.Count > 0 ? report.Sections.IndexOf(body[0]) : report.Sections.Count;
            SectionScope scope = new SectionScope();
            foreach (SectionElement section in body)
            {
                report.Sections.Remove(section);
                scope.Children.Add(section);
            }
            report.Sections.Insert(index, scope);
        }

        /// <summary>Replaces the iterator by its children.</summary>
        public static void RemoveIterator(this Report report, SectionScope scope)
        {
            int index = report.Sections.IndexOf(scope);
            report.Sections.RemoveAt(index);
            report.Sections.InsertRange(index, scope.Children);
        }

        public static void TraverseSections(this Report report, Action<Section> action, bool nested)
        {
            Traverse(report.Sections, action, nested);
        }

        private static void Traverse(IEnumerable<SectionElement> elements, Action<Section> action, bool nested)
        {
            foreach (SectionElement element in elements)
            {
                if (element is Section)
                    action((Section)element);
                else if (nested && element is SectionScope)
                    Traverse(((SectionScope)element).Children, action, nested);
            }
        }
    }

    public enum Unit
    {
        Pixels
    }

    public struct Measure
    {
        // Pixels is the only unit here.
        public Measure(double value, Unit unit)
        {
            this.InPixels = value;
        }

        public double InPixels { get; }
    }

    /// <summary>
    /// This stub holds no color components, so every Color is the same empty value.
    /// </summary>
    public struct Color
    {
    }

    public class Margin
    {
        public Measure Top { get; set; }
        public Measure Bottom { get; set; }
    }

    public class MarginWidthValidator
    {
    }

    public class NotNegativeMarginValidator
    {
    }

    public class MarginHeightValidator
    {
    }

    public class PaperSize
    {
        public Measure Width { get; set; }
        public Measure Height { get; set; }
    }

    public class PageSettings
    {
        public bool Landscape { get; set; }
        public PaperSize PaperSize { get; set; } = new PaperSize();
        public Margin Margin { get; set; } = new Margin();
        public Color ContentBackground { get; set; }

        /// <summary>The paper's height as the page is turned.</summary>
        public Measure OrientedHeight
        {
            get { return this.Landscape ? this.PaperSize.Width : this.PaperSize.Height; }
        }
    }

    public class DesignTimeSettings
    {
        public bool FixedPaper { get; set; }
        public Measure DesignSurfaceWidth { get; set; }
        public Measure DesignSurfaceHeight { get; set; }
    }

    public class Language
    {
    }

    internal static class LanguageDataType
    {
        public static readonly DataType Instance = new DataType("Infragistics.Reports", "Language", DataTypeKind.Class, typeof(Language), typeof(object), null, (t) => new Language(), null, null);
    }

    public enum CalendarType
    {
        Gregorian
    }

    internal static class CalendarTypeDataType
    {
        public static readonly DataEnumType Instance = new DataEnumType("Infragistics.Reports", "CalendarType", typeof(CalendarType), (t) => CalendarType.Gregorian, false);
    }

    public class Parameter
    {
    }

    public class DataSource
    {
        public string Name { get; set; }
    }

    public class EmbeddedImage
    {
        public string Name { get; set; }
    }
}
