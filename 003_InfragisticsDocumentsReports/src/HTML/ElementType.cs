/*
 * Kinds of markup token: tags, content, comments, declarations, instructions, whitespace.
 */
namespace Infragistics.Documents.Reports.HTML
{
	internal enum ElementType
	{
		StartTag,
		EndTag,
		Content,
		Comment,
		Declaration,
		Instruction,
		WhiteSpace
	}
}
