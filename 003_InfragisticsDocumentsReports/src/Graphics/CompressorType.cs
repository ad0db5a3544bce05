/*
 * Selects JPEG or Flate compression, stored in one byte.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum CompressorType : byte
	{
		JPEG,
		Flate
	}
}
