/*
 * Turns numbers and matrices into compact text. ToString(float) rounds to three decimals and drops
 * trailing zeros. ToString(Matrix) joins six such numbers inside brackets, and ToStringS joins an
 * array with a chosen separator. All of them go through ToString(double, int).
 */
using System;
using System.Text;

namespace Infragistics.Documents.Reports.Utils
{
	using Infragistics.Documents.Reports.Graphics;

    /// <summary>
    /// Common helper methods for type conversion.
    /// </summary>
    internal static class Converter
	{
		#region Public Methods
		
		/// <summary>
		/// Converts a <see cref="float"/> value into its equivalent string.
		/// </summary>
		/// <param name="value">The float value to convert.</param>
		/// <returns>The string that represents the float value.</returns>
		public static string ToString( float value )
		{
			// The float widens to double, so 0.1f becomes 0.100000001490116..., but rounding to 3
			// decimals gives "0.100", which is trimmed to "0.1".
			return ToString( value, 3 );
		}	
		
		/// <summary>
		/// Converts a double value into its equivalent string.
		/// </summary>
		/// <param name="value">The double value to convert.</param>
		/// <param name="decimals">The number of decimals in the string.</param>
		/// <returns>The string that represents the double value.</returns>
		public static string ToString( double value, int decimals )
		{
			string result;
		
			// NaN and both infinities are written as "0", so the output never contains NaN or
			// Infinity text.
			if( double.IsNaN( value ) )
			{
				result = "0";
			}
			else if( double.IsInfinity( value ) )
			{
				result = "0";
			}
			else
			{
				// F with the decimals count rounds to that many places, so 2.5 with 3 decimals
				// gives "2.500".
				result = value.ToString( "F" + decimals, System.Globalization.CultureInfo.InvariantCulture );

                // Trimming runs only when a '.' is present, so a whole result such as "120" from 0
                // decimals keeps its zeros.
                if( result.IndexOf( '.' ) >= 0 )
                {
                    // Trailing zeros are removed one at a time, and a dot left at the end is
                    // removed too: "2.500" becomes "2.5" and "3.000" becomes "3".
                    while( result[ result.Length - 1 ] == '0' )
                    {
                        result = result.Remove( result.Length - 1 );
                    }
                    if( result[ result.Length - 1 ] == '.' )
                    {
                        result = result.Remove( result.Length - 1 );
                    }
                }
			}

			return result;
		}

		/// <summary>
		/// Writes M11 M12 M21 M22 OffsetX OffsetY with single spaces between them, so the identity
		/// matrix gives [1 0 0 1 0 0].
		/// </summary>
		public static string ToString( Matrix matrix )
		{
			string result = "[";

			result += ToString( matrix.M11 );
			result += ' ';
			result += ToString( matrix.M12 );
			result += ' ';
			result += ToString( matrix.M21 );
			result += ' ';
			result += ToString( matrix.M22 );
			result += ' ';
			result += ToString( matrix.OffsetX );
			result += ' ';
			result += ToString( matrix.OffsetY );

			result += "]";

			return result;
		}
		
		/// <summary>
		/// Converts an array of float values into its equivalent string.
		/// </summary>
		/// <param name="values">The float value to convert.</param>
		/// <param name="decimals">The number of decimals.</param>
		/// <param name="separator">The separator to be used between the values in the string e.g. ';'.</param>
		/// <returns>The string that represents the float array.</returns>
		public static string ToStringS( float[] values, int decimals, char separator )
		{
			StringBuilder sb = new StringBuilder();

			// Null or empty input gives an empty string. Otherwise the separator goes only between
			// values, so {1, 2.5} with ';' gives "1;2.5".
			if( values != null && values.Length > 0 )
			{
				sb.Append( ToString( values[ 0 ], decimals ) );

				for( int i = 1; i < values.Length; i++ )
				{
					sb.Append( separator );
					sb.Append( ToString( values[ i ], decimals ) );
				}
			}

			return sb.ToString();
		}

		#endregion // Public Methods
	}
}
