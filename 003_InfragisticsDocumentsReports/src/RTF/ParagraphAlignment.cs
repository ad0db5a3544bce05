/*
 * Paragraph alignments, LeftAligned through Distributed, with LeftAligned as the zero default.
 */
namespace Infragistics.Documents.Reports.RTF
{
	internal enum ParagraphAlignment
	{
		LeftAligned,
		Centered,
		RightAligned,
		Justified,
		Distributed
	}
}
