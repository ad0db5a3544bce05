/*
 * Maps a requested font name to another font name.
 */
namespace Infragistics.Documents.Reports.Graphics
{
	internal interface IFontMapper
	{
		string MapFont( string name );
	}
}
