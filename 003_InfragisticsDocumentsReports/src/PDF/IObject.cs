/*
 * Extends IAtom with an owning PdfDocument, a numeric Id and an AddNotify call, so numbered
 * objects are written like any other atom.
 */
using Infragistics.Documents.Reports.PDF.Atoms;

namespace Infragistics.Documents.Reports.PDF
{
    internal interface IObject : IAtom
    {
        #region Public Properties

        PdfDocument Document { get; set; }
        
        int Id { get; set; }
        
        #endregion // Public Properties
        
        #region Public Methods 

        void AddNotify();
        
        #endregion // Public Methods
    }
}
