/*
 * Selects the Alternate or Winding fill rule; Alternate is zero.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum FillMode : byte
	{
		Alternate,
		Winding
	}
}
