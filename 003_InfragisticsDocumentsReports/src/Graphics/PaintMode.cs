/*
 * Selects whether a shape is filled, stroked, both, or used as a clip.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum PaintMode : byte
	{
		Fill,
		Stroke,
		FillStroke,
		Clip
	}
}
