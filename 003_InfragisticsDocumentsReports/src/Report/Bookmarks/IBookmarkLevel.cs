/*
 * A bookmark level whose only setting is the Opened flag.
 */
namespace Infragistics.Documents.Reports.Report.Bookmarks
{
    interface IBookmarkLevel
    {
        bool Opened { get; set; }
    }
}
