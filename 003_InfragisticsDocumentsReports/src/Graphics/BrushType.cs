/*
 * Byte-sized list of brush kinds, from solid color to textures.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum BrushType : byte
	{
		SolidColor,	
		Hatch,
		LinearGradient,
		LinearGradientDirect,
		RadialGradient,
		RadialGradientDirect,
		Texture,
		TextureDirect
	}
}
