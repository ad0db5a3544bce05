using System;

namespace Infragistics.Documents.Reports.PDF
{
	/// <summary>
	/// Document information for a PDF: fixed text fields, creation and modification times, and
	/// AddProperty for any further name and value pair beyond those fields.
	/// </summary>
	internal interface IPdfInfo
	{
        #region Public Properties

        string Author { get; set; }
        
        string Creator { get; set; }
        
        string Producer { get; set; }
        
        string Title { get; set; }
        
        string Subject { get; set; }
        
        string Keywords { get; set; }
        
        DateTime Created { get; set; }
        
        DateTime Modified { get; set; }
        #endregion // Public Properties

        #region Public Methode

        void AddProperty( string name, string value );
        #endregion //Public Method
    }
}
