/*
 * Selects Default, Hex or Escape writing for streams; Default is zero.
 */
namespace Infragistics.Documents.Reports.PDF
{
	internal enum StreamFormat
	{
		Default,
		Hex,
		Escape
	}
}
