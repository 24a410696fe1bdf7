/*
 * Formats a decimal amount as a string in one of three ways: grouped with the culture's default
 * decimals, with an all-zero fraction dropped, or rounded to a whole number.
 */
using System;

namespace QuoteSys.Helper_Classes
{
    public class NumberUtil
    {
        public static string GetRoundedString( decimal dollars )
        {
            return dollars.ToString( "N" );
        }

        public static string GetStringHideZero( decimal dollars )
        {
            string ret = dollars.ToString();

            if ( ret.Contains( "." ) )
            {
                int index = ret.IndexOf( '.' );
                string decimalChar = ret.Substring( index );
                // Only a fraction of one or two zero digits is cut, e.g. "12.00" gives "12" while
                // "12.50" and "12.000" stay as they are.
                if ( decimalChar.Equals( ".00" ) || decimalChar.Equals( ".0" ) ) { ret = ret.Substring( 0, index ); }
            }

            return ret;
        }

        public static string GetRoundedNoDecimalsString( decimal dollars )
        {
            // Round to the closest number then we ignore the decimal
            decimal rounded = Math.Round( dollars );

            // Math.Round on a decimal rounds halves to even, so 2.5 gives 2 and 3.5 gives 4; the
            // int cast throws OverflowException beyond the int range.
            return ( (int)rounded ).ToString();
        }
    }
}
