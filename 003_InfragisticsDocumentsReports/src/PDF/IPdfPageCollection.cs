/*
 * A read-only set of pages with Count and an indexer, which can also be enumerated.
 */
using System.Collections.Generic;

namespace Infragistics.Documents.Reports.PDF
{
	internal interface IPdfPageCollection : IEnumerable< IPdfPage >
	{
        #region Public Properties

        int Count { get; }
        
        IPdfPage this[ int index ] { get; }
        #endregion // Public Properties
    }
}
