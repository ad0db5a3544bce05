/*
 * Font, Image and Metafile, the same three kinds that have loader interfaces; Font is 0.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum ResourceType
    {
        Font,
        Image,
        Metafile
    }
}
