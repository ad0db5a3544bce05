/*
 * Horizontal values come first and vertical ones after them, so Top is 4.
 */
namespace Infragistics.Documents.Reports.Report
{
	internal enum Alignment
	{
		#region Horizontal

		Left,
		Center,
		Right,
		Justify,

		#endregion Horizontal
		#region Vertical
		Top,
		Middle,
		Bottom,
		
		#endregion Vertical
	}
}
