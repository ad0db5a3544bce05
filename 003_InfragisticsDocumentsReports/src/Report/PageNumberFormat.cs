/*
 * Five numbering styles, from Decimal at 0 through BigRoman at 4; Decimal is the default.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum PageNumberFormat
    {
        Decimal, SmallLetters, BigLetters, SmallRoman, BigRoman
    }
}
