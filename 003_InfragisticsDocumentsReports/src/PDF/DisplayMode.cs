/*
 * PDF display modes, Default through FullScreen, with Default as zero.
 */
namespace Infragistics.Documents.Reports.PDF
{
	internal enum DisplayMode
	{
		Default,
		Bookmarks,
		Thumbnails,
		Attachments,
		FullScreen
	}
}
