/*
 * Font family classes, Default through Bidi, with Default as zero.
 */
namespace Infragistics.Documents.Reports.RTF
{
	internal enum FontFamily
	{
		Default,
		Roman,
		Swiss,
		Modern,
		Script,
		Decor,
		Tech,
		Bidi
	}
}
