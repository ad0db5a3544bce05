// Stand-in for the outside library NationalInstruments (Measurement Studio), which no package
// registry serves: only the members the program calls. Time values on a graph are doubles that
// count seconds since 0001-01-01 00:00 (DateTime.MinValue), that is DateTime.Ticks / 1e7.
using System;
using System.Globalization;

namespace NationalInstruments
{
    /// <summary>Converts between graph doubles and DateTime values.</summary>
    public static class DataConverter
    {
        private const double TicksPerSecond = TimeSpan.TicksPerSecond;

        /// <summary>
        /// Converts value to conversionType. A double becomes a DateTime (seconds since
        /// 0001-01-01) and a DateTime becomes that double; anything else goes through
        /// System.Convert.
        /// </summary>
        public static object Convert(object value, Type conversionType)
        {
            if (conversionType == typeof(DateTime) && !(value is DateTime))
            {
                return ToDateTime(System.Convert.ToDouble(value, CultureInfo.InvariantCulture));
            }
            if (value is DateTime && conversionType == typeof(double))
            {
                return ToDouble((DateTime)value);
            }
            return System.Convert.ChangeType(value, conversionType, CultureInfo.InvariantCulture);
        }

        internal static DateTime ToDateTime(double seconds)
        {
            double ticks = Math.Round(seconds * TicksPerSecond);
            if (ticks <= DateTime.MinValue.Ticks)
            {
                return DateTime.MinValue;
            }
            if (ticks >= DateTime.MaxValue.Ticks)
            {
                return DateTime.MaxValue;
            }
            return new DateTime((long)ticks);
        }

        internal static double ToDouble(DateTime value)
        {
            return value.Ticks / TicksPerSecond;
        }
    }
}
