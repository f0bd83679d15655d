/*
 * Compares doubles with a relative tolerance: exact matches pass, values at or near zero use the
 * absolute difference, and others divide the difference by the summed magnitudes.
 */
using System;

namespace Solrivex.Common.Util
{
    public static class ValueTypeEx
    {
        public static bool NearlyEquals(this Double a, Double b, Double epsilon = Double.Epsilon)
        {
            var absA = Math.Abs(a);
            var absB = Math.Abs(b);
            var diff = Math.Abs(a - b);

            if (a == b)
            {
                return true;
            }
            else if (a == 0 || b == 0 || diff < Double.Epsilon)
            {
                return diff < (epsilon);
            }
            else
            {
                // E.g. 100 and 101 with epsilon 0.01 give 1/201, about 0.005, so they count as
                // equal.
                return (diff / (absA + absB)) < epsilon;
            }
        }
    }
}
