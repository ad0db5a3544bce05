/*
 * Stroke end cap shapes; Flat is the zero default, in one byte.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum LineCap : byte
	{
		Flat,
		Round,
		Square
	}
}
