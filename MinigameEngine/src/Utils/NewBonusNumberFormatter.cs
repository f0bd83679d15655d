/*
 * Static helpers that turn coin, money and jackpot amounts into display strings, always formatted
 * with en-US separators. Most methods pick a unit by comparing the value with the power-of-ten
 * constants, divide by that unit through one of the Divide helpers, then format through the
 * private FormatDecimal and FormatInteger family and append a suffix letter. Rounding depends on
 * the helper chosen: the "#,0.#" and "#,0" patterns round to nearest, the RoundDown and Down
 * helpers truncate or floor, and roundUp flags take a ceiling only where a helper applies one. The
 * FormatValueShort family instead walks _dividers for the smallest unit whose digit count fits a
 * budget, and ParseCurrency goes the other way, from text back to a number.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MinigameEngine.Utils
{
    public static class NewBonusNumberFormatter
    {
        #region Private Variables
        /// <summary>
        /// Suffix letters tell scales apart by case as well as by letter, so q (10^15) and Q
        /// (10^18), s (10^21) and S (10^24) must not be swapped when a constant or suffix is
        /// edited.
        /// </summary>
        const double _1K = 1000;
        const double _10K = 10000;
        const double _100K = 100000;

        const double _1M = 1000000;
        const double _10M = 10000000;
        const double _100M = 100000000;

        const double _1B = 1000000000;
        const double _10B = 10000000000;
        const double _100B = 100000000000;

        const double _1t = 1000000000000;
        const double _10t = 10000000000000;
        const double _100t = 100000000000000;

        const double _1q = 1000000000000000;
        const double _10q = 10000000000000000;
        const double _100q = 100000000000000000;

        const double _1Q = 1000000000000000000;
        const double _10Q = 10000000000000000000;
        const double _100Q = 100000000000000000000d;

        const double _1s = 1000000000000000000000d;
        const double _10s = 10000000000000000000000d;
        const double _100s = 100000000000000000000000d;

        const double _1S = 1000000000000000000000000d;
        const double _10S = 10000000000000000000000000d;
        const double _100S = 100000000000000000000000000d;

        const double _1o = 1000000000000000000000000000d;

        /// <summary>
        /// A fixed culture keeps separators as "," and "." whatever the device locale.
        /// </summary>
        private static readonly CultureInfo UsCultureInfo = new CultureInfo("en-US");

        /// <summary>
        /// Ordered smallest to largest; the short-value loops take the first divider whose result
        /// fits.
        /// </summary>
        private static readonly List<Tuple<double, string>> _dividers = new List<Tuple<double, string>>
        {
            new Tuple<double, string>(_1K, "K"),
            new Tuple<double, string>(_1M, "M"),
            new Tuple<double, string>(_1B, "B"),
            new Tuple<double, string>(_1t, "t"),
            new Tuple<double, string>(_1q, "q"),
            new Tuple<double, string>(_1Q, "Q"),
            new Tuple<double, string>(_1s, "s"),
            new Tuple<double, string>(_1S, "S"),
            new Tuple<double, string>(_1o, "O"),
        };
        #endregion

        #region Public Methods
        public static String FormatMoney(double sum)
        {
            // The "C" specifier under en-US always shows two rounded decimals, so 1234.5 becomes
            // "$1,234.50".
            return String.Format(UsCultureInfo, "{0:C}", sum);
        }

        /// <summary>
        /// For a positive sum, 1234.5 gives "1,234.50".
        /// </summary>
        public static String FormatMoneyNoCurrency(double sum)
        {
            // Drops the first character, assuming a single leading currency symbol; negatives
            // format differently under en-US.
            return FormatMoney(sum).Substring(1);
        }

        /// <summary>
        /// A null value is treated as 0 and prints "0"; with numDecimals 3 the pattern becomes
        /// "#,0.###".
        /// </summary>
        public static String Format(double? value, int numDecimals = 2)
        {
            // The pattern grows with the decimal count: 2 gives "#,0.##", so 1234.5 shows as
            // "1,234.5".
            return value.GetValueOrDefault().ToString("#,0.".PadRight(4 + numDecimals, '#'), UsCultureInfo);
        }

        public static String FormatCoinsShort2(double val)
        {
            var v = (double)val;
            // Below 10,000 the full value is shown with up to two decimals; above it, the short
            // form.
            if (v < _10K)
            {
                return NewBonusNumberFormatter.Format((double)val, 2);
            }
            else
            {
                return FormatCoinsShort(val);
            }
        }

        /// <summary>
        /// Same 10,000 threshold as FormatCoinsShort2, but the short form truncates rather than
        /// rounds, so 12,399 gives "12.3K".
        /// </summary>
        public static String FormatCoinsShort2RoundDown(double val)
        {
            var v = (double)val;
            if (v < _10K)
            {
                return NewBonusNumberFormatter.Format((double)val, 2);
            }
            else
            {
                return FormatCoinsShortRoundDown(val);
            }
        }

        /// <summary>
        /// The threshold is a parameter here, and roundUp is passed on, which matters only in
        /// FormatCoinsShort's whole-number branches, where FormatInteger takes the ceiling.
        /// </summary>
        public static String FormatCoinsShort2Up(double val, double maxNotShortend = _10K)
        {
            var v = (double)val;
            if (v < maxNotShortend)
            {
                return NewBonusNumberFormatter.Format((double)val, 2);
            }
            else
            {
                return FormatCoinsShort(val, true);
            }
        }

        /// <summary>
        /// Anything that gets shortened is at least 100 billion, so it always lands in
        /// FormatCoinsShort's final branch: 250,000,000,000 gives "250B", while 99,999,999,999
        /// stays in full.
        /// </summary>
        public static String FormatCoinsShort3(double val)
        {
            var v = (double)val;
            if (v < _100B)
            {
                return NewBonusNumberFormatter.Format((double)val, 2);
            }
            else
            {
                return FormatCoinsShort(val);
            }
        }

        /// <summary>
        /// Values from 100 billion on stay in B, e.g. 250,000,000,000 gives "250B".
        /// </summary>
        public static String FormatCoinsShort(double val, bool roundUp = false)
        {
            var v = (double)val;
            // Every negative value also takes this branch, since each later branch needs v of at
            // least 1,000.
            if (v < _1K)
            {
                // Uses the current culture, unlike the other branches.
                return v.ToString();
            }
            else if (v >= _1K && v < _100K)
            {
                // Keeps one decimal: 12,345 gives "12.3K".
                return FormatDecimal(DivideWithOneDecimal(v, _1K, roundUp)) + "K";
            }
            else if (v >= _100K && v < _1M)
            {
                // Whole thousands: 123,456 gives "123K", or "124K" with roundUp; 999,600 rounds to
                // "1,000K" rather than moving up to M.
                return FormatInteger(v / _1K, roundUp) + "K";
            }
            else if (v >= _1M && v < _100M)
            {
                // DivideWithOneDecimal returns the full quotient and FormatDecimal rounds it to
                // one decimal, so 2,345,678 gives "2.3M"; roundUp has no effect in these
                // one-decimal branches.
                return FormatDecimal(DivideWithOneDecimal(v, _1M, roundUp)) + "M";
            }
            else if (v >= _100M && v < _1B)
            {
                return FormatInteger(v / _1M, roundUp) + "M";
            }
            else if (v >= _1B && v < _100B)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1B, roundUp)) + "B";
            }
            else 
            {
                // Uses val rather than v, but both hold the same number.
                return FormatInteger(val / _1B, roundUp) + "B";
            }
        }

        /// <summary>
        /// Same tiers as FormatCoinsShort up to 100 billion, then adds trillions. Every tier
        /// truncates instead of rounding, so 99,999 gives "99.9K" where FormatCoinsShort gives
        /// "100K"; roundUp raises the truncated digit by one when anything was cut.
        /// </summary>
        public static String FormatCoinsShortRoundDown(double val, bool roundUp = false)
        {
            var v = (double)val;
            if (v < _1K)
            {
                return v.ToString();
            }
            else if (v >= _1K && v < _100K)
            {
                return FormatDecimal(DivideWithOneDecimalRoundDown(v, _1K, roundUp)) + "K";
            }
            else if (v >= _100K && v < _1M)
            {
                // Floors the thousands: 999,999 gives "999K", or "1,000K" with roundUp.
                return FormatIntegerRoundDown(v / _1K, roundUp) + "K";
            }
            else if (v >= _1M && v < _100M)
            {
                return FormatDecimal(DivideWithOneDecimalRoundDown(v, _1M, roundUp)) + "M";
            }
            else if (v >= _100M && v < _1B)
            {
                return FormatIntegerRoundDown(v / _1M, roundUp) + "M";
            }
            else if (v >= _1B && v < _100B)
            {
                return FormatDecimal(DivideWithOneDecimalRoundDown(v, _1B, roundUp)) + "B";
            }
            else if (v >= _100B && v < _1t)
            {
                // 999,999,999,999 divided by a billion is 999.999..., which floors to "999B".
                return FormatIntegerRoundDown(v / _1B, roundUp) + "B";
            }
            else if (v >= _1t && v < _100t)
            {
                return FormatDecimal(DivideWithOneDecimalRoundDown(v, _1t, roundUp)) + "t";
            }
            else
            {
                // Everything from 100 trillion up stays in t.
                return FormatIntegerRoundDown(val / _1t, roundUp) + "t";
            }
        }

        /// <summary>
        /// Each shortened tier truncates to two decimals, and roundUp adds one hundredth when
        /// anything was cut: 1,234,567 gives "1.23M", or "1.24M" with roundUp.
        /// </summary>
        public static String FormatCoinsShortTwoDigits(double val, double maxNotShortend = _10K, bool roundUp = false)
        {
            var v = (double)val;

            // Any value under the threshold is printed whole, so raising the threshold above 1,000
            // skips the first K branch.
            if (v < maxNotShortend)
            {
                // FormatInteger is called without roundUp, so the value rounds to nearest: 9,999.6
                // prints as "10,000".
                return FormatInteger(v);
            }
            else if (v >= _1K && v < _10K)
            {
                // Two decimals truncated, then ".00" removed: 2,000 gives "2K", while 2,500 gives
                // "2.50K".
                return FormatDecimalTwoDigit(DivideWithTwoDecimal(v, _1K, roundUp)).Replace(".00", "") + "K";
            }
            else if (v >= _10K && v < _1M)
            {
                // 123,456 becomes 123.45 after truncation and prints as "123.45K"; 50,000 becomes
                // "50.00" and loses the ".00", giving "50K".
                return FormatDecimalTwoDigit(DivideWithTwoDecimal(v, _1K, roundUp)).Replace(".00", "") + "K";
            }
            else if (v >= _1M && v < _1B)
            {
                // The int cast in DivideWithTwoDecimal stays in range here, since the scaled
                // quotient in this tier is below 100,000.
                return FormatDecimalTwoDigit(DivideWithTwoDecimal(v, _1M, roundUp)).Replace(".00", "") + "M";
            }
            else if (v >= _1B && v < _1t)
            {
                return FormatDecimalTwoDigit(DivideWithTwoDecimal(v, _1B, roundUp)).Replace(".00", "") + "B";
            }
            else if (v >= _1t && v < _100t)
            {
                return FormatDecimalTwoDigit(DivideWithTwoDecimal(v, _1t, roundUp)).Replace(".00", "") + "t";
            }
            else
            {
                // From 100 trillion up, whole trillions: 250,000,000,000,000 gives "250t", and
                // roundUp takes the ceiling.
                return FormatInteger(val / _1t, roundUp) + "t";
            }
        }

        private static double DivideWithOneDecimalDouble(double longVal, double _1K, bool roundUp = false)
        {
            double tmpResult = longVal * 10 / _1K;
            // tmpResult is the same unrounded quotient, so this check is never true and roundUp
            // has no effect here.
            if (roundUp && tmpResult < longVal * 10 / _1K)
            {
                tmpResult++;
            }
            return (tmpResult / 10);
        }

        /// <summary>
        /// Multiplying by 10 and later dividing by 10 gives back longVal / _1K up to floating-point
        /// error; no digits are cut here. The roundUp check compares the quotient with itself, so
        /// it never increments, and the decimal is only fixed by whichever formatter receives the
        /// result.
        /// </summary>
        private static double DivideWithOneDecimal(double longVal, double _1K, bool roundUp = false)
        {
            double tmpResult = (double)(longVal * 10 / _1K);
            if (roundUp && tmpResult < longVal * 10 / _1K)
            {
                tmpResult++;
            }
            return tmpResult / 10;
        }

        private static double DivideWithOneDecimalRoundDown(double longVal, double _1K, bool roundUp = false)
        {
            // The cast to int truncates, so 12,399 gives 12.3K; roundUp then lifts it to 12.4K.
            // Int overflow limits this to quotients below about 2.1 billion.
            double tmpResult = (int)(longVal * 10 / _1K);
            if (roundUp && tmpResult < longVal * 10 / _1K)
            {
                tmpResult++;
            }
            return tmpResult / 10;
        }

        private static double DivideWithTwoDecimal(double longVal, double _1K, bool roundUp = false)
        {
            // Same truncation with two decimals: 1,234,567 / 1,000,000 gives 1.23.
            double tmpResult = (int)(longVal * 100 / _1K);
            // With roundUp the truncated value is lifted by one hundredth when any fraction was
            // dropped: 123.4567 truncates to 123, becomes 124, and returns 1.24.
            if (roundUp && tmpResult < longVal * 100 / _1K)
            {
                tmpResult++;
            }
            return tmpResult / 100;
        }

        /// <summary>
        /// Tiers are joined to a spaced suffix: 12,345 gives "12.3 K", 2,500,000 gives "2.5 M".
        /// </summary>
        public static String FormatCoins(double val)
        {
            var v = (double)val;
            // Note the inclusive bound: exactly 1,000,000 gives "1,000 K", not "1 M".
            if (val < _10K)
            {
                return FormatInteger(v, false);
            }
            else if (val <= _1M)
            {
                // One decimal rounded to nearest, so 10,000 gives "10 K" because "#,0.#" drops a
                // zero decimal.
                return FormatDecimal(DivideWithOneDecimal(v, _1K, false)) + " K";
            }
            else if (val <= _1B)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1M, false)) + " M";
            }
            else
            {
                // Above one billion the amount stays in millions, truncated to whole numbers.
                return FormatInteger((long)(val / _1M), false) + " M";
            }
        }

        /// <summary>
        /// Upper bounds here are strict, so exactly 1,000,000 moves to "1 M". Each tier still
        /// rounds to nearest, so 999,960 stays in K and prints "1,000 K".
        /// </summary>
        public static String FormatLongCoins(double val)
        {
            var v = (double)val;
            if (val < _10K)
            {
                return FormatInteger(v, false);
            }
            else if (val < _1M)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1K, false)) + " K";
            }
            else if (val < _1B)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1M, false)) + " M";
            }
            else if (val < _1t)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1B, false)) + " B";
            }
            else if (val < _1q)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1t, false)) + " t";
            }
            else if (val < _1Q)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1q, false)) + " q";
            }
            else if (val < _1s)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1Q, false)) + " Q";
            }
            else if (val < _1S)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1s, false)) + " s";
            }
            else if (val < _1o)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1S, false)) + " S";
            }

            // Values of 10^27 and above use "o" as the unit.
            return FormatInteger(val / _1o, false) + " o";
        }

        /// <summary>
        /// Shortening starts at 1,000 rather than 10,000, and every tier floors to one decimal;
        /// withSpace only controls the gap before the suffix letter.
        /// </summary>
        public static String FormatLongCoins1K(double val, bool withSpace = true)
        {
            var v = (double)val;
            if (val < _1K)
            {
                // Values under 1,000, negatives included, are shown whole and rounded to nearest.
                return FormatInteger(v, false);
            }
            else if (val < _1M)
            {
                // DivideWithOneDecimal leaves the full quotient, and FormatDecimalDown floors it
                // to one decimal: 1,999 gives "1.9 K".
                return FormatDecimalDown(DivideWithOneDecimal(v, _1K, false)) + (withSpace ? " K" : "K");
            }
            else if (val < _1B)
            {
                return FormatDecimalDown(DivideWithOneDecimal(v, _1M, false)) + (withSpace ? " M" : "M");
            }
            else if (val < _1t)
            {
                return FormatDecimalDown(DivideWithOneDecimal(v, _1B, false)) + (withSpace ? " B" : "B");
            }
            else if (val < _1q)
            {
                return FormatDecimalDown(DivideWithOneDecimal(v, _1t, false)) + (withSpace ? " t" : "t");
            }
            else if (val < _1Q)
            {
                return FormatDecimalDown(DivideWithOneDecimal(v, _1q, false)) + (withSpace ? " q" : "q");
            }
            else if (val < _1s)
            {
                return FormatDecimalDown(DivideWithOneDecimal(v, _1Q, false)) + (withSpace ? " Q" : "Q");
            }
            else if (val < _1S)
            {
                return FormatDecimalDown(DivideWithOneDecimal(v, _1s, false)) + (withSpace ? " s" : "s");
            }
            else if (val < _1o)
            {
                return FormatDecimalDown(DivideWithOneDecimal(v, _1S, false)) + (withSpace ? " S" : "S");
            }
            return FormatInteger(val / _1o, false) + (withSpace ? " o" : "o");
        }

        /// <summary>
        /// Returns the value unshortened when it has fewer than numDigits digits, otherwise tries
        /// each divider in _dividers from K upward. Example with defaults: 1,234,567 has 7 digits,
        /// which is not fewer than 7, so the K divider gives "1,234.6", 5 digits, and the result is
        /// "1,234.6K". roundUp matters only in the whole-number attempt, through FormatInteger.
        /// </summary>
        public static string FormatValueShort(double jackpotValue, int numDigitsRaw = 8, bool roundUp = false, bool trailingZero = false)
        {
            var trailingZeroDigits = 1;
            var decimalCount = trailingZero ? 1 : 0;
            // One digit is kept for the suffix and one more for a forced decimal, so the default 8
            // leaves 7 digits, or 6 with trailingZero.
            var numDigits = numDigitsRaw - trailingZeroDigits - decimalCount;
            // "#,0.#" keeps at most one rounded decimal, so 123.45 becomes "123.5" before the
            // digit count.
            var ret = jackpotValue.ToString("#,0.#", UsCultureInfo);
            if(trailingZero)
            {
                ret = jackpotValue.ToString("#,0.0", UsCultureInfo);
            }
            // Digit count ignores separators: 1,234,567.8 counts as 8 digits.
            if(ret.Replace(",", "").Replace(".", "").Length < numDigits)
            {
                // The first check uses strict less-than while the loop uses at-most, so a value
                // with exactly numDigits digits is always shortened.
                return ret;
            }

            foreach (var divider in _dividers)
            {
                var format = trailingZero ? "#,0.0" : "#,0.#";
                // With trailingZero a whole quotient still shows ".0", and that digit counts
                // against the budget.
                ret = DivideWithOneDecimal(jackpotValue, divider.Item1, roundUp).ToString(format, UsCultureInfo);
                // Tries one decimal first, then a whole number, before moving to the next larger
                // unit.
                if (ret.Replace(",", "").Replace(".", "").Length <= numDigits)
                    return ret + divider.Item2;
                // The whole-number form rounds to nearest, or takes the ceiling with roundUp.
                ret = FormatInteger(jackpotValue / divider.Item1, roundUp);
                if (ret.Replace(",", "").Replace(".", "").Length <= numDigits)
                    return ret + divider.Item2;
            }
            // Reached only when even the largest divider doesn't fit; ret then holds an O-scale
            // number but gets the "B" suffix.
            return ret + "B";
        }

        /// <summary>
        /// Same digit budget and divider walk as FormatValueShort, but every shortened result is
        /// floored instead of rounded; values under 1,000 skip the budget altogether.
        /// </summary>
        public static string FormatValueShortDown(double jackpotValue, int numDigitsRaw = 8, bool roundUp = false, bool trailingZero = false)
        {
            // Below 1,000 the value is truncated to a whole number: 999.9 gives "999".
            if (Math.Truncate(jackpotValue) < _1K)
            {
                var v = Math.Truncate(jackpotValue);
                return v.ToString("#,0", UsCultureInfo);
            }
            // With the default 8 and trailingZero the budget is 6 digits, exactly as in
            // FormatValueShort.
            var trailingZeroDigits = 1;
            var decimalCount = trailingZero ? 1 : 0;
            var numDigits = numDigitsRaw - trailingZeroDigits - decimalCount;
            var ret = jackpotValue.ToString("#,0.#", UsCultureInfo);
            if(trailingZero)
            {
                ret = jackpotValue.ToString("#,0.0", UsCultureInfo);
            }

            if(ret.Replace(",", "").Replace(".", "").Length < numDigits)
            {
                return ret;
            }

            foreach (var divider in _dividers)
            {
                // Floors to one decimal, so 1,999,999 / 1,000 shows as "1,999.9", not "2,000".
                ret = RoundDecimalDown(DivideWithOneDecimal(jackpotValue, divider.Item1, roundUp), trailingZero);
                if (ret.Replace(",", "").Replace(".", "").Length <= numDigits)
                    return ret + divider.Item2;
                // Floors the whole number: 1,999.99 gives "1,999", unless roundUp takes the
                // ceiling.
                ret = FormatIntegerRoundDown(jackpotValue / divider.Item1, roundUp);
                if (ret.Replace(",", "").Replace(".", "").Length <= numDigits)
                    return ret + divider.Item2;
            }
            return ret + "B";
        }

        /// <summary>
        /// Unlike the other two short variants, numDigits is used as given, with no digit reserved,
        /// and no decimal is ever shown.
        /// </summary>
        public static string FormatIntValueShortDown(double jackpotValue, int numDigits = 8, bool roundUp = false)
        {
            var ret = jackpotValue.ToString("#,0", UsCultureInfo);
            // A value with exactly numDigits digits is shortened, as the loop below accepts at
            // most numDigits.
            if (ret.Replace(",", "").Replace(".", "").Length < numDigits)
            {
                return ret;
            }

            foreach (var divider in _dividers)
            {
                // Floors then shows with no decimals, so this step behaves like a floored whole
                // number.
                ret = RoundIntDecimalDown(DivideWithOneDecimal(jackpotValue, divider.Item1, roundUp));
                if (ret.Replace(",", "").Replace(".", "").Length <= numDigits)
                    return ret + divider.Item2;
                ret = FormatIntegerRoundDown(jackpotValue / divider.Item1, roundUp);
                if (ret.Replace(",", "").Replace(".", "").Length <= numDigits)
                    return ret + divider.Item2;
            }
            // Reached only when no divider fits; the suffix is then "B" whatever scale ret holds.
            return ret + "B";
        }


        /// <summary>
        /// The long is compared and divided as a double. Shortening starts at 10 million, and
        /// roundUp defaults to true, so the whole-number tiers take ceilings.
        /// </summary>
        public static String FormatJackpotLongValue(long jackpotValue, bool roundUp = true)
        {
            var v = jackpotValue;
            // Integer values under 10 million are shown in full; for a long, roundUp changes
            // nothing.
            if (v < _10M)
            {
                return FormatInteger(v, roundUp);
            }
            else if (v >= _10M && v < _100M)
            {
                // Between 10M and 100M the unit is K with one decimal, so 12,345,678 gives
                // "12,345.7K".
                return FormatDecimal(DivideWithOneDecimal(v, _1K, roundUp)) + "K";
            }
            else if (v >= _100M && v < _1B)
            {
                // 123,456,789 divided by a thousand is 123,456.789, which the default ceiling
                // shows as "123,457K".
                return FormatInteger(v / _1K, roundUp) + "K";
            }
            else if (v >= _1B && v < _10B)
            {
                // 1,234,567,890 gives "1,234.6M", rounded to nearest since the one-decimal helper
                // ignores roundUp.
                return FormatDecimal(DivideWithOneDecimal(v, _1M, roundUp)) + "M";
            }
            else if (v >= _10B && v < _100B)
            {
                // 12,345,678,901 gives "12,346M" with the default ceiling.
                return FormatInteger(v / _1M, roundUp) + "M";
            }
            else if (v >= _100B && v < _1t)
            {
                // 123,456,789,012 gives "123.5B".
                return FormatDecimal(DivideWithOneDecimal(v, _1B, roundUp)) + "B";
            }
            else
            {
                // Everything from a trillion up stays in B: 1,234,567,890,123 gives "1,235B" with
                // the ceiling.
                return FormatInteger(jackpotValue / _1B, roundUp) + "B";
            }
        }

        public static String FormatJackpotDoubleValue(double jackpotValue, bool roundUp = true)
        {
            var v = jackpotValue;
            // A fractional value under 10 million is shown whole, and with the default roundUp
            // 9,999,999.2 prints as "10,000,000".
            if (v < _10M)
            {
                return FormatInteger(v, roundUp);
            }
            else if (v >= _10M && v < _100M)
            {
                return FormatDecimal(DivideWithOneDecimalDouble(v, _1K, roundUp)) + "K";
            }
            else if (v >= _100M && v < _1B)
            {
                return FormatInteger(v / _1K, roundUp) + "K";
            }
            else if (v >= _1B && v < _10B)
            {
                return FormatDecimal(DivideWithOneDecimalDouble(v, _1M, roundUp)) + "M";
            }
            else if (v >= _10B && v < _100B)
            {
                return FormatInteger(v / _1M, roundUp) + "M";
            }
            else if (v >= _100B && v < _1t)
            {
                return FormatDecimal(DivideWithOneDecimalDouble(v, _1B, roundUp)) + "B";
            }
            else
            {
                return FormatInteger(jackpotValue / _1B, roundUp) + "B";
            }
        }

        /// <summary>
        /// The offset variants start shortening later: the default threshold is 100 million; with
        /// a lower threshold, values from it up to 100 million are shown in K with one decimal.
        /// </summary>
        public static String FormatCoinsShortWithOffset(double val, double maxNotShortend = _100M)
        {
            // Everything below the threshold, negatives included, is printed whole and rounded to
            // nearest.
            var v = (double)val;
            if (val < maxNotShortend)
            {
                return FormatInteger(v);
            }

            if (val < _100M)
            {
                // 12,345,678 gives "12,345.7K".
                return FormatDecimal(DivideWithOneDecimal(v, _1K)) + "K";
            }

            if (val >= _100M && val < _1B)
            {
                // No roundUp is passed, so whole thousands round to nearest: 123,456,789 gives
                // "123,457K".
                return FormatInteger(v / _1K) + "K";
            }

            if (val >= _1B && val < _10B)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1M)) + "M";
            }

            if (val >= _10B && val < _100B)
            {
                return FormatInteger(v / _1M) + "M";
            }

            if (val >= _100B && val < _1t)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1B)) + "B";
            }

            // From a trillion up the value stays in whole billions.
            return FormatInteger(val / _1B) + "B";
        }

        /// <summary>
        /// Same tiers as FormatCoinsShortWithOffset up to 100 billion, but B then runs to 10^15 and
        /// t to 10^18 before the last branch.
        /// </summary>
        public static String FormatCoinsShortTrillionWithOffset(double val, double maxNotShortend = _100M)
        {
            var v = (double)val;
            if (val < maxNotShortend)
            {
                return FormatInteger(v);
            }

            if (val < _100M)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1K)) + "K";
            }

            if (val >= _100M && val < _1B)
            {
                return FormatInteger(v / _1K) + "K";
            }

            if (val >= _1B && val < _10B)
            {
                return FormatDecimal(DivideWithOneDecimal(v, _1M)) + "M";
            }

            if (val >= _10B && val < _100B)
            {
                return FormatInteger(v / _1M) + "M";
            }

            if (val >= _100B && val < _1q)
            {
                // The B tier is wide here: 500,000,000,000,000 gives "500,000B".
                return FormatDecimal(DivideWithOneDecimal(v, _1B)) + "B";
            }

            if (val >= _1q && val < _1Q)
            {
                // 2,500,000,000,000,000 divided by a trillion gives "2,500t".
                return FormatDecimal(DivideWithOneDecimal(v, _1t)) + "t";
            }

            // Values from 10^18 up are divided by a trillion but labelled "q".
            return FormatInteger(val / _1t) + "q";
        }

        /// <summary>
        /// Only the spaces FormatCoins puts before K and M are removed: "12.3 K" becomes "12.3K".
        /// </summary>
        public static String FormatCoinsNoSpaces(double val)
        {
            return FormatCoins(val).Replace(" ", "");
        }
        #endregion

        #region Private Methods
        private static String FormatDecimal(double val)
        {
            // Rounds to one decimal and drops a zero decimal: 12.36 gives "12.4", 12.04 gives
            // "12".
            return val.ToString("#,0.#", UsCultureInfo);
        }

        private static String FormatDecimalTwoDigit(double val)
        {
            // Always two decimals, which the ".00" removal in FormatCoinsShortTwoDigits relies on.
            return val.ToString("#,0.00", UsCultureInfo);
        }

        private static String FormatDecimalDown(double val)
        {
            // Floors rather than rounds: 2.99 becomes 2.9.
            val = Math.Floor(val * 10) / 10;
            return val.ToString("#,0.#", UsCultureInfo);
        }

        private static String RoundDecimalDown(double val, bool trailingZero = false)
        {
            // trailingZero forces a decimal, so a floored 5 prints as "5.0" instead of "5".
            var format = trailingZero ? "#,0.0" : "#,0.#";
            val = Math.Floor(val * 10) / 10;
            return val.ToString(format, UsCultureInfo);
        }

        private static String RoundIntDecimalDown(double val)
        {
            val = Math.Floor(val * 10) / 10;
            // The value is floored to one decimal and then formatted with "#,0", which rounds to
            // the nearest whole number: 2.96 floors to 2.9 and prints as "3".
            return val.ToString("#,0", UsCultureInfo);
        }

        private static String FormatInteger(double val, bool roundUp = false)
        {
            if (!roundUp)
            {
                // "#,0" rounds to nearest, so 12.6 gives "13" and 12.4 gives "12".
                return val.ToString("#,0", UsCultureInfo);
            }
            else
            {
                // Round-up shows 12.1 as "13"; without it, "#,0" rounds to nearest.
                return Math.Ceiling(val).ToString("#,0", UsCultureInfo);
            }
        }

        private static String FormatIntegerRoundDown(double val, bool roundUp = false, bool tralingZero = false)
        {
            if (roundUp == false)
            {
                // Floor moves toward negative infinity: 12.9 gives "12", and -1.2 gives "-2".
                return Math.Floor(val).ToString("#,0", UsCultureInfo);
            }
            else
            {
                return Math.Ceiling(val).ToString("#,0", UsCultureInfo);
            }
        }

        /// <summary>
        /// A null input makes Regex.Replace throw, and the catch turns that into 0; so does text
        /// with two dots, such as "1.2.3".
        /// </summary>
        public static double ParseCurrency(string input)
        {
            try
            {
                // Keeps only digits and dots, so "-$1,234.50" parses as 1234.5 and loses its sign;
                // unparsable input gives 0.
                var output = Double.Parse(Regex.Replace(input, @"[^\d.]", ""), UsCultureInfo);
                return output;
            }
            catch { }
            return 0;
        }
        #endregion
    }
}
