// Stand-in for the parts of the outside report library Infragistics.Documents.Reports that only
// 003_InfragisticsDocumentsReports' own files name (no package registry serves the library): the
// plainest declarations that let those files compile. Nothing in the program reaches them, apart
// from the members 003's code itself calls (Matrix, CharBuffer, ResourceCustomizerLocator).
using System.Text;

namespace Infragistics.Documents.Reports.Report.QuickText { internal interface IQuickText { } }
namespace Infragistics.Documents.Reports.Report.QuickList { internal interface IQuickList { } }
namespace Infragistics.Documents.Reports.Report.QuickTable { internal interface IQuickTable { } }
namespace Infragistics.Documents.Reports.Report.Grid { internal interface IGrid { } }
namespace Infragistics.Documents.Reports.Report.List { internal interface IList { } }
namespace Infragistics.Documents.Reports.Report.Tree { internal interface ITree { } }
namespace Infragistics.Documents.Reports.Report.Index { internal interface IIndex { } }
namespace Infragistics.Documents.Reports.Report.Shapes { internal interface IShapes { } }

namespace Infragistics.Documents.Reports.Report.Flow
{
    internal interface IFlowColumn { }

    internal class FlowPattern { }
}

namespace Infragistics.Documents.Reports.Report.Projection
{
    internal class Bounds { }

    internal class Composition { }
}

namespace Infragistics.Documents.Reports.Report.Text
{
    internal class Hyperlink { }
}

namespace Infragistics.Documents.Reports.Report
{
    internal class AttachedProperties { }

    internal class ElementCollection { }

    internal class VerticalMargins { }
}

namespace Infragistics.Documents.Reports.Graphics
{
    internal class Metafile { }

    internal class FontMetrics { }

    internal struct Point { }

    /// <summary>An affine transformation, read by Converter and XPS.Writer.</summary>
    internal class Matrix
    {
        public float M11 = 1, M12, M21, M22 = 1, OffsetX, OffsetY;
    }
}

namespace Infragistics.Documents.Reports.PDF
{
    internal class PdfDocument { }

    internal class Writer { }
}

namespace Infragistics.Documents.Reports.Utils
{
    /// <summary>A growing character buffer, as RTF.Info fills it.</summary>
    internal class CharBuffer
    {
        private readonly StringBuilder _buffer;

        public CharBuffer(int capacity)
        {
            _buffer = new StringBuilder(capacity);
        }

        public void Clear()
        {
            _buffer.Length = 0;
        }

        public void Add(char ch)
        {
            _buffer.Append(ch);
        }

        public void Add(string text)
        {
            _buffer.Append(text);
        }

        public override string ToString()
        {
            return _buffer.ToString();
        }
    }
}

namespace Infragistics.Shared
{
    /// <summary>Customized resource strings; none are registered, so every lookup falls through to
    /// the resources.</summary>
    internal class ResourceCustomizer
    {
        public string GetCustomizedString(string name)
        {
            return null;
        }
    }

    internal static class ResourceCustomizerLocator
    {
        public static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
    }
}
