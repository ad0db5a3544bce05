/*
 * A page with a fixed Width and Height, the IPdfGraphics used to draw on it, and AttachThumbnail
 * for a preview Image. IPdfGraphics.Page points back to this type.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.PDF
{
	internal interface IPdfPage
	{
        #region Public Properties
        float Width { get; }
        
        float Height { get; }
        
        IPdfGraphics Graphics { get; }
        #endregion //Public Properties

        #region Public Methods

        void AttachThumbnail( Image image );
        #endregion // Public Methods
    }
}
