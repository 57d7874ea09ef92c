/*
 * Converts loosely typed values to int, double, string or DateTime, and substitutes a default when
 * the input is missing: 0 for numbers, an empty string for text and a fixed date for DateTime.
 * Only the DateTime conversion catches conversion errors; the others let Convert throw.
 */
using System;

namespace Tools
{

    public class Tools
    {
        public static int IifInt(object obj)
        {
            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            return 0;
        }

        public static int IifInt(string obj)
        {

            // The string overload also treats "" as missing, so IifInt("") returns 0 while
            // IifInt("abc") still throws FormatException.
            if (obj != string.Empty)
            {
                if (obj != null)
                {
                    return Convert.ToInt32(obj);
                }
            }
            return 0;
        }
        public static double IifDbl(object obj)
        {
            if (obj != null)
            {
                return Convert.ToDouble(obj);
            }

            return 0;
        }
        public static double IifDbl(string obj)
        {
            
            if (obj != null && obj != string.Empty)
            {
                return Convert.ToDouble(obj);
            }

            return 0;
        }

        public static string IifStr(object obj)
        {
            if (obj != null)
            {
                return Convert.ToString(obj);
            }
            return String.Empty;
        }

        public static DateTime IifDT(object obj)
        {
            // The fallback date is parsed from text under the current culture, and it is returned
            // both for null input and when the conversion fails.
            DateTime val = Convert.ToDateTime("01/01/01");
            if (obj != null)
            {
                try
                {
                    val = Convert.ToDateTime(obj);
                }
                catch (Exception)
                {
                    return val;
                }
            }
            return val;
        }
    }
}
