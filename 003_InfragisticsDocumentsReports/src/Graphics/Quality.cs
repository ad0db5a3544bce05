/*
 * Three quality levels, with High first, so High is the zero default.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum Quality : byte
	{
		High,
		Medium,
		Low
	}
}
