/*
 * Four yes-or-no permissions, Add, Copy, Modify and Print, each readable and settable.
 */
namespace Infragistics.Documents.Reports.PDF
{
	internal interface IPermissions
	{
        #region Public Properties
        bool Add { get; set; }
        
        bool Copy { get; set; }
        
        bool Modify { get; set; }
        
        bool Print { get; set; }
        #endregion // Public Properties
    }
}
