// Stand-in for the outside library NationalInstruments (Measurement Studio), which no package
// registry serves: only the members the program calls. Number and date formats for axis labels
// and numeric edits.
using System;

namespace NationalInstruments.UI
{
    public enum FormatStringMode
    {
        DateTime,
        Numeric
    }

    /// <summary>A .NET format string applied either to numbers or to dates.</summary>
    public class FormatString
    {
        public FormatString(FormatStringMode mode, string format)
        {
            Mode = mode;
            Format = format;
        }

        internal FormatStringMode Mode { get; }

        internal string Format { get; }
    }

    /// <summary>How a NumericEdit shows its value.</summary>
    public class NumericFormatMode
    {
        private NumericFormatMode(string format)
        {
            Format = format;
        }

        internal string Format { get; }

        /// <summary>Fixed-point with the given number of digits after the decimal point.</summary>
        public static NumericFormatMode CreateSimpleDoubleMode(int digitsOfPrecision)
        {
            return new NumericFormatMode("F" + digitsOfPrecision);
        }
    }

    /// <summary>The labelled divisions of an axis.</summary>
    public class ScaleLabeledDivisions
    {
        public FormatString LabelFormat { get; set; } = new FormatString(FormatStringMode.Numeric, "G");
    }

    public class BeforeChangeNumericValueEventArgs : System.ComponentModel.CancelEventArgs
    {
        public BeforeChangeNumericValueEventArgs(double newValue)
        {
            NewValue = newValue;
        }

        /// <summary>The value asked for, before it is checked against the range.</summary>
        public double NewValue { get; }
    }

    public delegate void BeforeChangeNumericValueEventHandler(object sender, BeforeChangeNumericValueEventArgs e);
}
