/*
 * Combinable bit flags; Regular is zero, and Bold | Underline gives 0x11.
 */
using System;

namespace Infragistics.Documents.Reports.Graphics
{
	[ Flags()]
	internal enum FontStyle : int
	{
		Regular				= 0x00000000,
		Bold				= 0x00000001,
		Italic				= 0x00000002,
		Strikeout			= 0x00000004,
		DoubleStrikeout		= 0x00000008,
		Underline			= 0x00000010,
		DoubleUnderline		= 0x00000020
	}
}
