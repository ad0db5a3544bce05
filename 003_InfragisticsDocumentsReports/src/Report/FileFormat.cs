/*
 * Lists the three export targets; PDF is 0 and so the default value.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum FileFormat
    {
        PDF,
        XPS,
        PlainText
    }
}
