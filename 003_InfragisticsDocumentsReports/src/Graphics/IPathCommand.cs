/*
 * One step of a path: Type says which CommandType it is, and Clone returns a copy.
 */
using System;

namespace Infragistics.Documents.Reports.Graphics
{
	internal interface IPathCommand
	{
        #region Public Methods

        IPathCommand Clone();
        #endregion // Public Methods

        #region Public Properties

        CommandType Type { get; }
        #endregion //Public Properties
    }
}
