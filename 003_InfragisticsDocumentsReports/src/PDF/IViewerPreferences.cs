/*
 * Viewer switches for hiding the toolbar, menubar and window UI, and for fitting or centering the
 * window; each is a settable bool.
 */
namespace Infragistics.Documents.Reports.PDF
{
	internal interface IViewerPreferences
	{
        #region Public Properties
        bool HideToolbar { get; set; }
        
        bool HideMenubar { get; set; }
        
        bool HideWindowUI { get; set; }
        
        bool FitWindow { get; set; }
        
        bool CenterWindow { get; set; }
        #endregion //Public Properties
    }
}
