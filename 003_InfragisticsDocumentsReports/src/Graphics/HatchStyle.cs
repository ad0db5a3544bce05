/*
 * Values follow declaration order, so inserting a member shifts every later byte value; for
 * example, Cross is 1.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum HatchStyle : byte
	{
		BackwardDiagonal,
		Cross,
		DiagonalBrick,
		DiagonalCross,
		Divot,
		ForwardDiagonal,
		Horizontal,
		HorizontalBrick,
		OutlinedDiamond,
		Percent05,
		Percent10,
		Percent20,
		Percent25,
		Percent30,
		Percent40,
		Percent50,
		Percent60,
		Percent70,
		Percent75,
		Percent80,
		Percent90,
		Shingle,
		SolidDiamond,
		Sphere,
		Trellis,
		Vertical,
		Wave,
		Weave,
		ZigZag,
	}
}
