/*
 * Write emits the item through the given Writer.
 */
namespace Infragistics.Documents.Reports.PDF.Atoms
{
	internal interface IAtom
	{
        void Write( Writer writer );
    }
}
