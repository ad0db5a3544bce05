/*
 * Selects All, Even or Odd; All is 0 and so the default value.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum MasterRange
    {
        All,
        Even,
        Odd
    }
}
