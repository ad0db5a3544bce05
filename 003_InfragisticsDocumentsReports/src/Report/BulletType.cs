/*
 * Symbol bullets and Custom come first, then numbered styles from Decimal to BigRoman.
 */
using System;

namespace Infragistics.Documents.Reports.Report
{
    internal enum BulletType
    {
        BlackCircle,
        WhiteCircle,
        BlackSquare,
        WhiteSquare,
        Asterisk,
        Custom,
        Decimal,
        SmallLetters,
        BigLetters,
        SmallRoman,
        BigRoman
    }
}
