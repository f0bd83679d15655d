/*
 * Turns coin, jackpot and money amounts into en-US display strings. Most formatters pick a
 * magnitude band, divide by its power of a thousand and append a suffix letter such as K, M, B, t
 * or q. They differ in where shortening starts, in which bands keep one or two decimals or show
 * whole units, and in rounding: pattern rounding, flooring through PerformDivisionWithFloor, or
 * ceilings where the integer and floored helpers honour roundUp. The private helpers at the bottom
 * hold the format patterns. The _dividers list drives the digit-budget formatters, and
 * FormatCoinsWithMaxDigits picks a unit that FormatCoinsWithTargetRound renders with
 * GetLiteralForValue; ParseCurrency turns money text back into a number.
 */
using System;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Solrivex.Common;

namespace Solrivex.Common.Util
{
    public static class NumberFormatter
    {
        /// <summary>
        /// Fixed en-US culture, so pattern-based output uses ',' for groups and '.' for decimals
        /// whatever the current culture is; FormatCoinsShortWithoutZeros splits on '.' and depends
        /// on this.
        /// </summary>
        private static readonly CultureInfo UsCultureInfo = new CultureInfo("en-US");

        /// <summary>
        /// Ascending (divisor, suffix) pairs tried in order by the FormatValueShort family; the
        /// first divisor whose scaled value fits the digit budget wins, so the list must stay in
        /// ascending order.
        /// </summary>
        private static readonly List<Tuple<double, string>> _dividers = new List<Tuple<double, string>>()
        {
            new Tuple<double, string>(1   *  1000, "K"),
            new Tuple<double, string>(1   *  1000 * 1000, "M"),
            new Tuple<double, string>(1   *  1000 * 1000 * 1000, "B"),
            new Tuple<double, string>(1e12, "t"),
            new Tuple<double, string>(1e15, "q"),
            new Tuple<double, string>(1e18, "Q"),
            new Tuple<double, string>(1e21, "s"),
            new Tuple<double, string>(1e24, "S"),
            new Tuple<double, string>(1e27, "O"),
        };

        /// <summary>
        /// Powers of ten named by their suffix letter; the L suffixes on _10B, _100B and _1t move
        /// those products into long arithmetic, since the results do not fit in int.
        /// </summary>
        private const double _1K = 1000;
        private const double _10K = 1000 * 10;
        private const double _100K = 1000 * 100;
        private const double _1M = 1000 * 1000;
        private const double _10M = 1000 * 1000 * 10;
        private const double _100M = 1000 * 1000 * 100;
        private const double _1B = 1000 * 1000 * 1000; 
        private const double _10B = 1000 * 1000 * 1000 * 10L;
        private const double _100B = 1000 * 1000 * 1000 * 100L;
        private const double _1t = 1000 * 1000 * 1000 * 1000L;
        private const double _10t = 1e13;
        private const double _100t = 1e14;
        private const double _1q = 1e15;
        private const double _10q = 1e16;
        private const double _100q = 1e17;
        private const double _1Q = 1e18;
        private const double _10Q = 1e19;
        private const double _100Q = 1e20;
        private const double _1s = 1e21;
        private const double _10s = 1e22;
        private const double _100s = 1e23;
        private const double _1S = 1e24;
        private const double _10S = 1e25;
        private const double _100S = 1e26;
        private const double _1o = 1e27;

        /// <summary>
        /// Currency pattern under en-US with two decimals, e.g. 1234.5 -&gt; "$1,234.50".
        /// </summary>
        public static string FormatMoney(this double sum)
        {
            return string.Format(UsCultureInfo, "{0:C}", sum);
        }

        /// <summary>
        /// Drops the first character, which for a non-negative sum is the "$", giving "1,234.50".
        /// </summary>
        public static string FormatMoneyNoCurrency(double sum)
        {
            return FormatMoney(sum).Substring(1);
        }

        public static string Format(this double? value, int numDecimals = 2)
        {
            // The pattern is "#,0." padded with numDecimals optional '#' digits (2 gives
            // "#,0.##"), so trailing zeros vanish: 1234.5 -> "1,234.5", 3.0 -> "3"; null formats
            // as 0.
            return (value ?? 0).ToString("#,0.".PadRight(4 + numDecimals, '#'), UsCultureInfo);
        }

        public static string Format(this double value, int numDecimals = 2) => Format((double?)value, numDecimals);

        /// <summary>
        /// Rounds to precision decimals with the F pattern first, then cuts the text to numDecimals
        /// digits with no further rounding: 1.2399 with numDecimals 1 and precision 3 gives "1.240"
        /// and then "1.2". The F pattern adds no group separators.
        /// </summary>
        public static string FormatWithRequiredDecimals(double? value, int numDecimals = 2, int precision = 2)
        {
            double val = value ?? 0;
            string doubleValue = val.ToString(string.Format("F{0}", precision), UsCultureInfo);

            if (numDecimals == precision)
            {
                return doubleValue;
            }

            string sep = UsCultureInfo.NumberFormat.NumberDecimalSeparator;

            string[] parts = doubleValue.Split(new string[] { sep }, StringSplitOptions.None);

            if (numDecimals == 0)
            {
                return parts[0];
            }

            // Requires numDecimals <= precision: a longer Substring throws
            // ArgumentOutOfRangeException, and precision 0 leaves no parts[1] at all.
            string decimals = parts[1].Substring(0, numDecimals);

            return parts[0] + sep + decimals;
        }

        /// <summary>
        /// Strips trailing zeros and then a dangling '.' from the fixed-decimal text, e.g. "12.50"
        /// -&gt; "12.5" and "3.00" -&gt; "3".
        /// </summary>
        public static string FormatWithOptionalDecimals(double? value, int numDecimals = 2, int precision = 2)
        {
            StringBuilder builder = new StringBuilder(FormatWithRequiredDecimals(value, numDecimals, precision));
            // Text without a decimal point is returned unchanged, so the zeros of a whole number
            // such as "100" are kept.
            if (!builder.ToString().Contains(UsCultureInfo.NumberFormat.NumberDecimalSeparator))
            {
                return builder.ToString();
            }

            while (builder[builder.Length - 1] == '0')
            {
                builder.Remove(builder.Length - 1, 1);
            }

            if (builder[builder.Length - 1].ToString() == UsCultureInfo.NumberFormat.NumberDecimalSeparator)
            {
                builder.Remove(builder.Length - 1, 1);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Shows up to two decimals below 10K (9,999.456 -&gt; "9,999.46") and switches to
        /// FormatCoinsShort's suffix style from 10K up.
        /// </summary>
        public static string FormatCoinsShort2(this double val)
        {
            double longVal = val;

            if (longVal < _10K)
            {
                return NumberFormatter.Format(val, 2);
            }
            return FormatCoinsShort(val);
        }

        /// <summary>
        /// Same split as FormatCoinsShort2 with a caller-chosen threshold, but large values go
        /// through the flooring FormatCoinsShortRoundDown.
        /// </summary>
        public static string FormatCoinsShort2RoundDown(double val,double maxNotShortend = _10K)
        {
            double longVal = val;

            if (longVal < maxNotShortend)
            {
                return NumberFormatter.Format(val, 2);
            }
            return FormatCoinsShortRoundDown(val);
        }

        /// <summary>
        /// Threshold variant that passes roundUp = true, so FormatCoinsShort's whole-unit bands use
        /// ceilings.
        /// </summary>
        public static string FormatCoinsShort2Up(double val, double maxNotShortend = _10K)
        {
            double longVal = val;

            if (longVal < maxNotShortend)
            {
                return NumberFormatter.Format(val, 2);
            }
            return FormatCoinsShort(val, true);
        }

        /// <summary>
        /// Keeps the two-decimal form for everything below 100B and only shortens from there.
        /// </summary>
        public static string FormatCoinsShort3(double val)
        {
            double longVal = val;

            if (longVal < _100B)
            {
                return NumberFormatter.Format(val, 2);
            }
            return FormatCoinsShort(val);
        }

        /// <summary>
        /// Each unit gets two decades with up to one decimal and a third in whole units: 12,345
        /// -&gt; "12.3K", 250,400 -&gt; "250K" (or "251K" with roundUp), 3,460,000 -&gt; "3.5M".
        /// </summary>
        public static string FormatCoinsShort(double val, bool roundUp = false)
        {
            double longVal = val;
            
            if (longVal < _1K)
            {
                // Below 1K the default ToString is used, so the current culture applies and the
                // fraction is not rounded, e.g. 999.456 -> "999.456" under en-US.
                return longVal.ToString();
            }

            if (longVal >= _1K && longVal < _100K)
            {
                // Near the top of a band the one-decimal pattern can round up to the next band's
                // value, e.g. 99,960 -> 99.96 -> "100K".
                return FormatDecimal(DivideWithOneDecimal(longVal, _1K, roundUp)) + "K";
            }

            if (longVal >= _100K && longVal < _1M)
            {
                return FormatInteger(longVal / _1K, roundUp) + "K";
            }
            
            if (longVal >= _1M && longVal < _100M)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1M, roundUp)) + "M";
            }

            if (longVal >= _100M && longVal < _1B)
            {
                return FormatInteger(longVal / _1M, roundUp) + "M";
            }
            
            if (longVal >= _1B && longVal < _100B)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1B, roundUp)) + "B";
            }

            if (longVal >= _100B && longVal < _1t)
            {
                return FormatInteger(longVal / _1B, roundUp) + "B";
            }

            if (longVal >= _1t && longVal < _100t)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1t, roundUp)) + "t";
            }

            if (longVal >= _100t && longVal < _1q)
            {
                return FormatInteger(longVal / _1t, roundUp) + "t";
            }

            if (longVal >= _1q && longVal < _100q)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1q, roundUp)) + "q";
            }

            if (longVal >= _100q && longVal < _1Q)
            {
                return FormatInteger(longVal / _1q, roundUp) + "q";
            }
               
            if (longVal >= _1Q && longVal < _100Q)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1Q, roundUp)) + "Q";
            }

            // Everything from 100Q up is shown in whole Q, e.g. 1e21 -> "1,000Q".
            return FormatInteger(val / _1Q, roundUp) + "Q";
        }

        /// <summary>
        /// Same bands as FormatCoinsShort up to 100t, but tenths and whole units are floored, so
        /// 12,399 gives "12.3K" rather than "12.4K". From 100t up everything is shown in whole t;
        /// roundUp turns the floors into ceilings.
        /// </summary>
        public static string FormatCoinsShortRoundDown(double val, bool roundUp = false)
        {
            double longVal = val; 

            if (longVal < _1K)
            {
                return longVal.ToString();
            }

            if (longVal >= _1K && longVal < _100K)
            {
                return FormatDecimal(DivideWithOneDecimalRoundDown(longVal, _1K, roundUp)) + "K";
            }

            if (longVal >= _100K && longVal < _1M)
            {
                return FormatIntegerRoundDown(longVal / _1K, roundUp) + "K";
            }
            
            if (longVal >= _1M && longVal < _100M)
            {
                return FormatDecimal(DivideWithOneDecimalRoundDown(longVal, _1M, roundUp)) + "M";
            }

            if (longVal >= _100M && longVal < _1B)
            {
                return FormatIntegerRoundDown(longVal / _1M, roundUp) + "M";
            }
            
            if (longVal >= _1B && longVal < _100B)
            {
                return FormatDecimal(DivideWithOneDecimalRoundDown(longVal, _1B, roundUp)) + "B";
            }

            if (longVal >= _100B && longVal < _1t)
            {
                return FormatIntegerRoundDown(longVal / _1B, roundUp) + "B";
            }

            if (longVal >= _1t && longVal < _100t)
            {
                return FormatDecimal(DivideWithOneDecimalRoundDown(longVal, _1t, roundUp)) + "t";
            }

            return FormatIntegerRoundDown(val / _1t, roundUp) + "t";
        }

        /// <summary>
        /// Works on FormatCoinsShortTwoDigits output, where the text after '.' is two digits plus
        /// the suffix letter. A second decimal of zero is dropped: "1.50K" -&gt; "1.5K", while
        /// "1.05K" is kept.
        /// </summary>
        public static string FormatCoinsShortWithoutZeros(double val, double maxNotShortend = _10K, bool roundUp = false)
        {
            string shortened = FormatCoinsShortTwoDigits(val,maxNotShortend,roundUp);

            var shortenedSplit = shortened.Split('.');
            // Unshortened output has no '.' because FormatInteger prints whole numbers, so it is
            // returned here.
            if (shortenedSplit.Length != 2)
                return shortened;
            
            var decimals = shortenedSplit[1];
            // Only a three-character tail, two digits and a suffix, is edited; a ".00" case has
            // already lost its decimals in FormatCoinsShortTwoDigits.
            if (decimals.Length != 3)
                return shortened;

            var twoDecimals = shortenedSplit[1].Substring(0, 2);
            if (twoDecimals[1] == '0')
            {
                //the second decimal is zero, let's drop it
                shortened = $"{shortenedSplit[0]}.{twoDecimals[0]}{decimals[2]}";
            }

            return shortened;
        }

        /// <summary>
        /// Below maxNotShortend the value is a rounded whole number. Above it, the value is floored
        /// to hundredths of its unit (unless roundUp is set) and shown with two decimals, with an
        /// exact ".00" removed: 1,234,567 -&gt; 1.23 -&gt; "1.23M", 2,000,000 -&gt; "2M". From 100t
        /// up it is shown in whole t.
        /// </summary>
        public static string FormatCoinsShortTwoDigits(this double val, double maxNotShortend = _10K, bool roundUp = false)
        {
            double longVal = val;

            if (longVal < maxNotShortend)
            {
                return FormatInteger(longVal);
            }

            // Reached only when maxNotShortend is lowered below 10K; with the default the first
            // check already returns for these values.
            if (longVal >= _1K && longVal < _10K)
            {
                return FormatDecimalTwoDigit(DivideWithTwoDecimal(longVal, _1K, roundUp)).Replace(".00", "") + "K";
            }

            if (longVal >= _10K && longVal < _1M)
            {
                return FormatDecimalTwoDigit(DivideWithTwoDecimal(longVal, _1K, roundUp)).Replace(".00", "") + "K";
            }

            if (longVal >= _1M && longVal < _1B)
            {
                return FormatDecimalTwoDigit(DivideWithTwoDecimal(longVal, _1M, roundUp)).Replace(".00", "") + "M";
            }

            if (longVal >= _1B && longVal < _1t)
            {
                return FormatDecimalTwoDigit(DivideWithTwoDecimal(longVal, _1B, roundUp)).Replace(".00", "") + "B";
            }

            if (longVal >= _1t && longVal < _100t)
            {
                return FormatDecimalTwoDigit(DivideWithTwoDecimal(longVal, _1t, roundUp)).Replace(".00", "") + "t";
            }
            return FormatInteger(val / _1t, roundUp) + "t";
        }

        /// <summary>
        /// Same arithmetic as DivideWithOneDecimal; used by FormatJackpotDoubleValue.
        /// </summary>
        private static double DivideWithOneDecimalDouble(double longVal, double _1K, bool roundUp = false)
        {
            double tempVal = longVal / _1K * 10;

            if (roundUp)
            {
                if (tempVal < longVal / _1K * 10)
                {
                    tempVal++;
                }
            }

            double convertedVal = tempVal / 10;

            return convertedVal;
        }

        /// <summary>
        /// Returns val in units of the divisor by way of tenths: 12,345 with 1,000 gives 123.45 and
        /// then 12.345. The single shown decimal is left to the caller's pattern, such as
        /// FormatDecimal's "#,0.#".
        /// </summary>
        private static double DivideWithOneDecimal(double longVal, double _1K, bool roundUp = false)
        {
            double tempVal = longVal / _1K * 10;

            if (roundUp)
            {
                if (tempVal < longVal/_1K*10)
                {
                    tempVal++;
                }
            }

            double convertedVal = tempVal/10;

            return convertedVal;
        }

        /// <summary>
        /// Floors the quotient, except that a fraction above 0.999999 is taken as float error and
        /// rounded up: 123.99 floors to 123, but 122.9999999999998 becomes 123.
        /// </summary>
        private static double PerformDivisionWithFloor(double longVal, double divider)
        {
            double doubleUp = longVal / divider;
            double floor = Math.Floor(doubleUp);
            if (Math.Abs(floor - doubleUp) > 0.999999) // handling cases for 0.999999999998 that should eb 1. didn't handle negatives as they do not exist
            {
                floor = Math.Ceiling(doubleUp); // might be 0.9999999999998 treat is 1
            }
            return floor;
        }

        private static double DivideWithOneDecimalRoundDown(double longVal, double _1K, bool roundUp = false)
        {
            // Counts whole tenths of the divisor by dividing by a tenth of it and flooring, then
            // scales back: 12,399 / 100 = 123.99 -> 123 -> 12.3.
            double tempVal = PerformDivisionWithFloor(longVal, _1K / 10);

            // Any remainder past the floored tenth bumps it to the next tenth: 12,301 -> 123 <
            // 123.01 -> 124 -> 12.4.
            if (roundUp)
            {
                if (tempVal < longVal / _1K * 10)
                {
                    tempVal++;
                }
            }

            double convertedVal = tempVal / 10;

            return convertedVal;
        }

        private static double DivideWithTwoDecimal(double longVal, double _1K, bool roundUp = false)
        {
            // The same in hundredths: 1,234,567 with 1M divides by 10,000 to 123.4567, floors to
            // 123 and returns 1.23; with roundUp the remainder makes it 124, so 1.24.
            double tempVal = PerformDivisionWithFloor(longVal, _1K / 100);

            if (roundUp)
            {
                if (tempVal < longVal / _1K * 100)
                {
                    tempVal++;
                }
            }

            double convertedVal = tempVal / 100;

            return convertedVal;
        }

        /// <summary>
        /// Whole numbers below 10K, one-decimal K up to and including 1M (1,000,000 -&gt;
        /// "1,000K"), one-decimal M up to and including 1B, and then whole millions truncated by
        /// the long cast: 2,500,000,000 -&gt; "2,500M".
        /// </summary>
        public static string FormatCoins(double val)
        {
            double longVal = val;

            if (val < _10K)
            {
                return FormatInteger(longVal);
            }

            if (val <= _1M)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1K)) + "K";
            }

            if (val <= _1B)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1M)) + "M";
            }

            return FormatInteger((long)(val / _1M)) + "M";
        }

        /// <summary>
        /// Below 10K the value is a rounded whole number. Above that the strict upper bounds give
        /// one unit per factor of 1,000 with up to one decimal, e.g. 12,345,678 -&gt; "12.3M", and
        /// whole "o" units from 1e27.
        /// </summary>
        public static string FormatLongCoins(double val)
        {
            double longVal = val;

            if (val < _10K)
            {
                return FormatInteger(longVal);
            }

            if (val < _1M)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1K)) + "K";
            }

            if (val < _1B)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1M)) + "M";
            }

            if (val < _1t)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1B)) + "B";
            }

            if (val < _1q)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1t)) + "t";
            }

            if (val < _1Q)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1q)) + "q";
            }

            if (val < _1s)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1Q)) + "Q";
            }

            if (val < _1S)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1s)) + "s";
            }

            if (val < _1o)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1S)) + "S";
            }

            return FormatInteger(val / _1o) + "o";
        }

        /// <summary>
        /// Shortens from 1K up and floors the shown decimal through FormatDecimalDown, so 1,999
        /// -&gt; "1.9K". withSpace puts a space before the suffix, and numCount is passed on to
        /// drop the decimal when the integer part is wide.
        /// </summary>
        public static string FormatLongCoins1K(this double val, bool withSpace = false, int numCount = 0)
        {
            double longVal = val;

            if (val < _1K)
            {
                return FormatInteger(longVal);
            }

            if (val < _1M)
            {
                return FormatDecimalDown(DivideWithOneDecimal(longVal, _1K), numCount) + (withSpace ? " K" : "K");
            }

            if (val < _1B)
            {
                return FormatDecimalDown(DivideWithOneDecimal(longVal, _1M), numCount) + (withSpace ? " M" : "M");
            }

            if (val < _1t)
            {
                return FormatDecimalDown(DivideWithOneDecimal(longVal, _1B), numCount) + (withSpace ? " B" : "B");
            }

            if (val < _1q)
            {
                return FormatDecimalDown(DivideWithOneDecimal(longVal, _1t), numCount) + (withSpace ? " t" : "t");
            }

            if (val < _1Q)
            {
                return FormatDecimalDown(DivideWithOneDecimal(longVal, _1q), numCount) + (withSpace ? " q" : "q");
            }

            if (val < _1s)
            {
                return FormatDecimalDown(DivideWithOneDecimal(longVal, _1Q), numCount) + (withSpace ? " Q" : "Q");
            }

            if (val < _1S)
            {
                return FormatDecimalDown(DivideWithOneDecimal(longVal, _1s), numCount) + (withSpace ? " s" : "s");
            }

            if (val < _1o)
            {
                return FormatDecimalDown(DivideWithOneDecimal(longVal, _1S), numCount) + (withSpace ? " S" : "S");
            }

            return FormatInteger(val / _1o) + (withSpace ? " o" : "o");
        }

        /// <summary>
        /// Shortens to a digit budget, counting digits with ',' and '.' removed. Otherwise each
        /// divider is tried in ascending order, first with one decimal and then in whole units, and
        /// the first result within numDigits wins: with 8, 123,456,789 -&gt; "123,456.8K".
        /// </summary>
        public static string FormatValueShort(double jackpotValue, int numDigits = 8, bool roundUp = false)
        {
            string result = jackpotValue.ToString("#,0", UsCultureInfo);

            // The strict < means a value with exactly numDigits digits is still shortened: with 8,
            // 12,345,678 -> "12,345.7K".
            if (result.Replace(",", "").Replace(".", "").Length < numDigits)
            {
                return result;
            }

            foreach (var pair in _dividers)
            {
                result = DivideWithOneDecimal(jackpotValue, pair.Item1, roundUp).ToString("#,0.0", UsCultureInfo);

                if (result.Replace(",", "").Replace(".", "").Length <= numDigits)
                {
                    return result + pair.Item2;
                }

                result = FormatInteger(jackpotValue / pair.Item1, roundUp);

                if (result.Replace(",", "").Replace(".", "").Length <= numDigits)
                {
                    return result + pair.Item2;
                }
            }

            return result + "B";
        }

        /// <summary>
        /// Unlike FormatValueShort, a value with exactly numDigits digits stays whole. The decimal
        /// candidate is floored to tenths and always keeps one decimal: with 8, 987,654,321 -&gt;
        /// 987,654.321 -&gt; "987,654.3K".
        /// </summary>
        public static string FormatValueShortDown(double jackpotValue, int numDigits = 8, bool roundUp = false)
        {
            string result = jackpotValue.ToString("#,0", UsCultureInfo);

            if (result.Replace(",", "").Replace(".", "").Length <= numDigits)
            {
                return result;
            }

            foreach (var pair in _dividers)
            {
                result = RoundDecimalDown(DivideWithOneDecimal(jackpotValue, pair.Item1, roundUp));

                if (result.Replace(",", "").Replace(".", "").Length <= numDigits)
                {
                    return result + pair.Item2;
                }

                // The whole-unit candidate is floored too, or taken as the ceiling when roundUp is
                // set.
                result = FormatIntegerRoundDown(jackpotValue / pair.Item1, roundUp);

                if (result.Replace(",", "").Replace(".", "").Length <= numDigits)
                {
                    return result + pair.Item2;
                }
            }

            return result + "B";
        }

        /// <summary>
        /// Like FormatValueShortDown, but the decimal candidate is printed without decimals after
        /// flooring to tenths, and a value with exactly numDigits digits is shortened: with 8,
        /// 12,345,432 -&gt; 12,345.4 -&gt; "12,345K".
        /// </summary>
        public static string FormatIntValueShortDown(double jackpotValue, int numDigits = 8, bool roundUp = false)
        {
            string result = jackpotValue.ToString("#,0", UsCultureInfo);

            if (result.Replace(",", "").Replace(".", "").Length < numDigits)
            {
                return result;
            }

            foreach (var pair in _dividers)
            {
                result = RoundIntDecimalDown(DivideWithOneDecimal(jackpotValue, pair.Item1, roundUp));

                if (result.Replace(",", "").Replace(".", "").Length <= numDigits)
                {
                    return result + pair.Item2;
                }

                result = FormatIntegerRoundDown(jackpotValue / pair.Item1, roundUp);

                if (result.Replace(",", "").Replace(".", "").Length <= numDigits)
                {
                    return result + pair.Item2;
                }
            }

            return result + "B";
        }


        /// <summary>
        /// Keeps up to seven integer digits whole, then shortens with fixed widths: 10M–100M as
        /// one-decimal K (12,345,678 -&gt; "12,345.7K"), 100M–1B as whole K, the same pattern in M
        /// for 1B–100B, one-decimal B up to 1t and whole B beyond. roundUp is on by default and
        /// makes the whole-unit bands use ceilings.
        /// </summary>
        public static string FormatJackpotLongValue(long jackpotValue, bool roundUp = true)
        {
            long longVal = jackpotValue;

            if (longVal < _10M)
            {
                return FormatInteger(longVal, roundUp);
            }

            if (longVal >= _10M && longVal < _100M)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1K, roundUp)) + "K";
            }

            if (longVal >= _100M && longVal < _1B)
            {
                return FormatInteger(longVal / _1K, roundUp) + "K";
            }

            if (longVal >= _1B && longVal < _10B)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1M, roundUp)) + "M";
            }

            if (longVal >= _10B && longVal < _100B)
            {
                return FormatInteger(longVal / _1M, roundUp) + "M";
            }

            if (longVal >= _100B && longVal < _1t)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1B, roundUp)) + "B";
            }

            return FormatInteger(jackpotValue / _1B, roundUp) + "B";
        }

        /// <summary>
        /// Double counterpart with the same bands. Here roundUp also takes the ceiling of
        /// fractional amounts below 10M, e.g. 1,234.2 -&gt; "1,235", and 123,456,001 -&gt;
        /// 123,456.001 -&gt; "123,457K".
        /// </summary>
        public static string FormatJackpotDoubleValue(double jackpotValue, bool roundUp = true)
        {
            double longVal = jackpotValue;

            if (longVal < _10M)
            {
                return FormatInteger(longVal, roundUp);
            }

            if (longVal >= _10M && longVal < _100M)
            {
                return FormatDecimal(DivideWithOneDecimalDouble(longVal, _1K, roundUp)) + "K";
            }

            if (longVal >= _100M && longVal < _1B)
            {
                return FormatInteger(longVal / _1K, roundUp) + "K";
            }

            if (longVal >= _1B && longVal < _10B)
            {
                return FormatDecimal(DivideWithOneDecimalDouble(longVal, _1M, roundUp)) + "M";
            }

            if (longVal >= _10B && longVal < _100B)
            {
                return FormatInteger(longVal / _1M, roundUp) + "M";
            }

            if (longVal >= _100B && longVal < _1t)
            {
                return FormatDecimal(DivideWithOneDecimalDouble(longVal, _1B, roundUp)) + "B";
            }

            return FormatInteger(jackpotValue / _1B, roundUp) + "B";
        }

        /// <summary>
        /// Below maxNotShortend, which defaults to 100M, full digits are shown. The K band below
        /// 100M is only reached when a caller passes a lower threshold.
        /// </summary>
        public static string FormatCoinsShortWithOffset(double val, double maxNotShortend = _100M)
        {
            double longVal = (double)val;

            if (val < maxNotShortend)
            {
                return FormatInteger(longVal);
            }

            if (val < _100M)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1K)) + "K";
            }

            // Above the threshold the bands alternate per factor of ten: 150,000,000 ->
            // "150,000K", 2,500,000,000 -> "2,500M", one-decimal B from 100B and whole B from 1t.
            if (val >= _100M && val < _1B)
            {
                return FormatInteger(longVal / _1K) + "K";
            }

            if (val >= _1B && val < _10B)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1M)) + "M";
            }

            if (val >= _10B && val < _100B)
            {
                return FormatInteger(longVal / _1M) + "M";
            }

            if (val >= _100B && val < _1t)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1B)) + "B";
            }

            return FormatInteger(longVal / _1B) + "B";
        }

        /// <summary>
        /// Same bands as FormatCoinsShortWithOffset up to 100B, but B runs on to 1q (5e14 -&gt;
        /// "500,000B"), then one-decimal t up to 1Q (2e15 -&gt; "2,000t") and whole t beyond.
        /// </summary>
        public static string FormatCoinsShortTrillionWithOffset(double val, double maxNotShortend = _100M)
        {
            double longVal = (double)val;

            if (val < maxNotShortend)
            {
                return FormatInteger(longVal);
            }

            if (val < _100M)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1K)) + "K";
            }

            if (val >= _100M && val < _1B)
            {
                return FormatInteger(longVal / _1K) + "K";
            }

            if (val >= _1B && val < _10B)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1M)) + "M";
            }

            if (val >= _10B && val < _100B)
            {
                return FormatInteger(longVal / _1M) + "M";
            }

            if (val >= _100B && val < _1q)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1B)) + "B";
            }

            if (val >= _1q && val < _1Q)
            {
                return FormatDecimal(DivideWithOneDecimal(longVal, _1t)) + "t";
            }

            return FormatInteger(longVal / _1t) + "t";
        }

        public static string FormatCoinsNoSpaces(double val)
        {
            return FormatCoins(val).Replace(" ", "");
        }

        static string FormatDecimal(double val)
        {
            // Up to one decimal with grouping: 1234.56 -> "1,234.6", 12.0 -> "12".
            return val.ToString("#,0.#", UsCultureInfo);
        }

        static string FormatDecimalTwoDigit(double val)
        {
            // Always two decimals: 1.5 -> "1.50".
            return val.ToString("#,0.00", UsCultureInfo);
        }
        
        static string FormatDecimalDown(double val, int numCount = 0)
        {
            // Floors to one decimal before formatting: 1.999 -> "1.9".
            val = Math.Floor(val * 10) / 10;

            string formatted = val.ToString("#,0.#", UsCultureInfo);

            // When the integer part has at least numCount digits, the decimal is dropped by
            // flooring again: with numCount 3, 123.45 -> "123", while 12.34 -> "12.3". Splitting
            // the default ToString on both ',' and '.' finds the integer digits whichever decimal
            // separator the current culture uses, since that format adds no group separators.
            if (numCount > 0)
            {
                string[] split = val.ToString().Split(',');

                if (val.ToString().Contains("."))
                {
                    split = val.ToString().Split('.');
                }
               
                if(split[0].Length >= numCount)
                {
                    formatted = Math.Floor(val).ToString("#,0.#", UsCultureInfo);
                }
            }

            return formatted;
        }
        
        static string RoundDecimalDown(double val)
        {
            // Floors to tenths and always prints one decimal: 12.39 -> "12.3", 5 -> "5.0".
            val = Math.Floor(val * 10) / 10;

            return val.ToString("#,0.0", UsCultureInfo);
        }

        static string RoundIntDecimalDown(double val)
        {
            // Floors to tenths, then prints with no decimals: 12.34 -> 12.3 -> "12".
            val = Math.Floor(val * 10) / 10;

            return val.ToString("#,0", UsCultureInfo);
        }

        /// <summary>
        /// Rounds to a whole number through the "#,0" pattern (1234.6 -&gt; "1,235"), or takes the
        /// ceiling when roundUp is set (1234.2 -&gt; "1,235").
        /// </summary>
        static string FormatInteger(double val, bool roundUp = false)
        {
            if (!roundUp)
            {
                return val.ToString("#,0", UsCultureInfo);
            }

            return Math.Ceiling(val).ToString("#,0", UsCultureInfo);
        }

        static string FormatIntegerRoundDown(double val, bool roundUp = false)
        {
            // Floors (1234.9 -> "1,234") unless roundUp is set, which takes the ceiling instead.
            if (!roundUp)
            {
                return Math.Floor(val).ToString("#,0", UsCultureInfo);
            }

            return Math.Ceiling(val).ToString("#,0", UsCultureInfo);
        }

        /// <summary>
        /// Keeps only digits and '.', then parses with the invariant culture: "$1,234.50" -&gt;
        /// "1234.50" -&gt; 1234.5. A minus sign is removed too, so the result is never negative.
        /// Any failure, such as null input, an empty remainder or more than one '.', returns 0.
        /// </summary>
        public static double ParseCurrency(string input)
        {
            try
            {
                return double.Parse(Regex.Replace(input, @"[^\d.]", ""), CultureInfo.InvariantCulture);
            }
            catch { }

            return 0;
        }
        
        /// <summary>
        /// Suffix for the thousands band of a value, from "" below 1K up to "Q" for 1e18 and above;
        /// GetRound1kValue returns the matching divisor for the same bands.
        /// </summary>
        static public string GetLiteralForValue(double longVal)
        {
            if (longVal < _1K) return "";
            if (longVal >= _1K && longVal < _1M) return "K";
            if (longVal >= _1M && longVal < _1B) return "M";
            if (longVal >= _1B && longVal < _1t) return "B";
            if (longVal >= _1t && longVal < _1q) return "t";
            if (longVal >= _1q && longVal < _1Q) return "q";
            return "Q";
        }

        /// <summary>
        /// Divisor paired with GetLiteralForValue: 1 below 1K, then 1K, 1M and so on up to 1Q, e.g.
        /// 45,000 -&gt; 1,000.
        /// </summary>
        static public double GetRound1kValue(double longVal)
        {
            if (longVal < _1K) return 1;
            if (longVal >= _1K && longVal < _1M) return _1K;
            if (longVal >= _1M && longVal < _1B) return _1M;
            if (longVal >= _1B && longVal < _1t) return _1B;
            if (longVal >= _1t && longVal < _1q) return _1t;
            if (longVal >= _1q && longVal < _1Q) return _1q;
            return _1Q;
        }

        /// <summary>
        /// Formats val in units of roundValue, taking the suffix from GetLiteralForValue. Below ten
        /// units it keeps up to one decimal, otherwise whole units: with roundValue 1M, 2,345,678
        /// -&gt; 2.345678 -&gt; "2.3M".
        /// </summary>
        public static string FormatCoinsWithTargetRound(double val, double roundValue, bool roundUp = false)
        {
            double maximalValue = roundValue * 10;

            if (roundValue < _1K) return Format(val, 0);  //Round value is smaller than thousand: should not be round
            if (val < maximalValue)
            {
                return Format(DivideWithOneDecimal(val, roundValue, roundUp), 1) + GetLiteralForValue(roundValue);
            }

            return Format(val / roundValue, 0) + GetLiteralForValue(roundValue);
        }
        
        /// <summary>
        /// Multiplies the divisor by 1000 until fewer than maxDigits integer digits remain or it
        /// reaches 1Q, with a floor of 3. With 3 digits, 1,234,567 -&gt; divisor 1M -&gt; "1.2M".
        /// </summary>
        public static string FormatCoinsWithMaxDigits(double val, int maxDigits = 3, bool roundUp = false)
        {
            if (maxDigits < 3) maxDigits = 3;

            double maximalValue = Math.Pow(10, maxDigits);
            double divider = _1K;
            double roundedTargetValue = 1;

            // Stops at the first divisor that leaves val below 10^maxDigits, so up to maxDigits
            // integer digits remain, or at 1Q. With 3, 456,789 stops at 1K because 456.789 <
            // 1,000, and the whole-unit branch then applies because 456,789 is not below 10K.
            while (val/roundedTargetValue >= maximalValue && roundedTargetValue < _1Q)
            {
                roundedTargetValue *= divider;
            }

            return FormatCoinsWithTargetRound(val, roundedTargetValue, roundUp);
        }
    }
}
