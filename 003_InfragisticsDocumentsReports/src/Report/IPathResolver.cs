/*
 * Maps one path string to another and returns the resolved string.
 */
namespace Infragistics.Documents.Reports.Report
{
    interface IPathResolver
    {
        string Resolve(string path);
    }
}
