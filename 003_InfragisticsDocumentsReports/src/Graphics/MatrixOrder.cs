/*
 * Two-way choice for combining matrices, Append or Prepend; Append is zero.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal enum MatrixOrder : byte
	{
		Append,
		Prepend
	}
}
