/*
 * Left, Center or Right placement, with Left as the zero default.
 */
namespace Infragistics.Documents.Reports.Report
{
	internal enum AlphabetAlignment
	{
		Left,
		Center,
		Right
	}
}
