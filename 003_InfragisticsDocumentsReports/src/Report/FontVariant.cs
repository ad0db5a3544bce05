/*
 * Selects a font rendering variant; Normal is 0 and so the default value.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum FontVariant
    {
        Normal,
        Subscript,
        Superscript,
        AllCaps,
        SmallCaps
    }
}
