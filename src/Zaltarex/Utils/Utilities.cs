/*
 * Formats an integer with comma thousands separators in any culture, e.g. 1234567 becomes
 * "1,234,567".
 */
using UnityEngine;
using System.Globalization;

namespace Zaltarex.Utils
{
    public static class Utilities
    {
        public static string ToCommaDelimitedString(int number)
        {
            return number.ToString("#,0", CultureInfo.InvariantCulture);
        }
    }
}
