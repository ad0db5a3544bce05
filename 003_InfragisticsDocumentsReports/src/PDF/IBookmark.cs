/*
 * Adds a bookmark at a page position and returns it, so bookmarks can nest.
 */
namespace Infragistics.Documents.Reports.PDF
{
	internal interface IBookmark
	{
        #region Public Methods
        IBookmark AddBookmark( int pageIndex, float x, float y, string title, bool opened );
        #endregion //Public Methods
    }
}
