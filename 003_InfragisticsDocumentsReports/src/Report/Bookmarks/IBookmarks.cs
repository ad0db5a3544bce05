/*
 * Creates bookmark levels, either plainly or with Opened given up front.
 */
namespace Infragistics.Documents.Reports.Report.Bookmarks
{
    interface IBookmarks
    {
        IBookmarkLevel AddLevel();

        IBookmarkLevel AddLevel(bool opened);
    }
}
