/*
 * Glass gradient styles for four edges with three numeric suffixes each, in a plain and a Bright
 * form. That gives 24 values, with GlassTop20 as zero.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum GlassGradientStyle
	{
		GlassTop20,
		GlassTop37,
		GlassTop50,
		GlassBottom20,
		GlassBottom37,
		GlassBottom50,
		GlassLeft20,
		GlassLeft37,
		GlassLeft50,
		GlassRight20,
		GlassRight37,
		GlassRight50,
		GlassTop20Bright,
		GlassTop37Bright,
		GlassTop50Bright,
		GlassBottom20Bright,
		GlassBottom37Bright,
		GlassBottom50Bright,
		GlassLeft20Bright,
		GlassLeft37Bright,
		GlassLeft50Bright,
		GlassRight20Bright,
		GlassRight37Bright,
		GlassRight50Bright
	}
}
