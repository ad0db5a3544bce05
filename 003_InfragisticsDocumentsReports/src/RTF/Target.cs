/*
 * Destinations a parsed keyword can feed, from Format to Skip; Default is zero.
 */
namespace Infragistics.Documents.Reports.RTF
{
	internal enum Target
	{
		Default,
		Format,
		Symbol,
		Unicode,
		FontTable,
		ColorTable,
		InfoGroup,
		DocumentProperties,
		SectionProperties,
		ParagraphProperties,
		TableProperties,
		CharacterProperties,
		Field,
		Image,
		Skip
	}
}
