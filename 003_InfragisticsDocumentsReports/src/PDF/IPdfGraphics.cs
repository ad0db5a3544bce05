/*
 * An IGraphics that also reports the IPdfPage it draws on.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.PDF
{
	internal interface IPdfGraphics : IGraphics
	{
        #region Public Properties
        IPdfPage Page { get; }
        #endregion // Public Properties
    }
}
