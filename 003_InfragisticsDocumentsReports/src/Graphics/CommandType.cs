/*
 * The four steps a path command can carry, stored as a byte.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum CommandType : byte
	{
		MoveTo,
		LineTo,
		CurveTo,
		ClosePath
	}
}
