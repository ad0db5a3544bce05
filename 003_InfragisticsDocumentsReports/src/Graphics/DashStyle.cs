/*
 * Stroke dash patterns; Solid is the zero default value.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum DashStyle : byte
	{
		Solid, 
		Dash,
		DashDot,
		DashDotDot,
		Dot
	}
}
