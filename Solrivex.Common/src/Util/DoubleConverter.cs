/*
 * Parses a string as a double with NumberStyles.Any under the invariant culture, returning false
 * instead of throwing when parsing fails.
 */
using System.Globalization;

namespace Solrivex.Common.Util
{
    public static class DoubleConverter
    {
        public static bool TryConvert(string stringValue, out double value)
        {
            return double.TryParse(
                  stringValue,
                  NumberStyles.Any,
                  CultureInfo.InvariantCulture,
                  out value);
        }
    }
}
