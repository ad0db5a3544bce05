/*
 * Receives parse events: OnStart and OnEnd bracket the run. Between them come info, keywords,
 * single characters, and images with a width and height.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.RTF
{
	internal interface ICallback
	{
        #region Public Methods

        void OnStart( );
        
        void OnEnd( );

        void OnInfo( Info info );
        
        void OnKeyword( Keyword keyword );

        void OnChar( char ch );

        void OnImage( Image image, int width, int height );
        #endregion // Public Methods
    }
}
