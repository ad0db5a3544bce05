/*
 * Selects RGB, Grey or BW conversion, stored in one byte.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum ConverterType : byte
	{
		RGB,
		Grey,
		BW
	}
}
