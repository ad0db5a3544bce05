// Stand-in for the outside library NationalInstruments (Measurement Studio), which no package
// registry serves: only the members the program calls.
using System;

namespace NationalInstruments.UI
{
    /// <summary>An immutable closed interval; either end may be infinite.</summary>
    public class Range
    {
        private static readonly Range all = new Range(double.NegativeInfinity, double.PositiveInfinity);

        public Range(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        /// <summary>A time interval, held as seconds since 0001-01-01 like the graph's x values.</summary>
        public Range(DateTime minimum, DateTime maximum)
            : this(DataConverter.ToDouble(minimum), DataConverter.ToDouble(maximum))
        {
        }

        /// <summary>Every value, from negative to positive infinity.</summary>
        public static Range All
        {
            get { return all; }
        }

        public double Minimum { get; }

        public double Maximum { get; }

        /// <summary>The nearest value inside the range.</summary>
        internal double Coerce(double value)
        {
            return Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }
}
