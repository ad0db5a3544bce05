/*
 * A gap element whose only setting is its Height.
 */
namespace Infragistics.Documents.Reports.Report
{
    interface IGap
    {
        Height Height { get; set; }
    }
}
