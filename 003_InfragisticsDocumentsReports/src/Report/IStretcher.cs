/*
 * A stretcher element set by a single float, Clearance.
 */
namespace Infragistics.Documents.Reports.Report
{
    interface IStretcher
    {
        float Clearance { get; set; }
    }
}
