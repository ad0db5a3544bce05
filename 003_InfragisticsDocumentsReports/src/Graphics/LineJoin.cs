/*
 * Stroke corner join shapes; Miter is the zero default, in one byte.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum LineJoin : byte
	{
		Miter,
		Round,
		Bevel
	}
}
