/*
 * Static helpers for game 140, with no shared state. They turn a feature name into three on/off
 * flags and shorten large numbers to a few significant digits with a letter suffix. They also
 * write a string into every matching text node of an icon, where FormatCoinsOnIcon output can be
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Math = System.Math;
using Pulse.Actions;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140
{
 public static   class Game140HelperComponent
 {
     public const int DELAY_BETWEEN_COLLECTS = 350;
     public const int DELAY_BETWEEN_ROTATE_AND_COLLECT = 300;
     public const int DELAY_BETWEEN_TRANSFORMATION_AND_EXPAND = 300;
     public const int COLLECT_ANIMATION_DURATION = 490;

     /// <summary>
     /// Each digit after "FG" turns on the matching flag, e.g. "FG02" gives (true, false, true);
     /// any unlisted name, null included, leaves all three false.
     /// </summary>
     public static Tuple<bool, bool, bool> GetEnabledFeatures(string name)
     {
         var fg0 = false;
         var fg1 = false;
         var fg2 = false;

         switch (name)
         {
             case "FG0":
                 fg0 = true;
                 break;
             case "FG1":
                 fg1 = true;
                 break;
             case "FG2":
                 fg2 = true;
                 break;
             case "FG01":
                 fg0 = true;
                 fg1 = true;
                 break;
             case "FG02":
                 fg0 = true;
                 fg2 = true;
                 break;
             case "FG12":
                 fg1 = true;
                 fg2 = true;
                 break;
             case "FG012":
                 fg0 = true;
                 fg1 = true;
                 fg2 = true;
                 break;
         }
         return new Tuple<bool, bool, bool>(fg0, fg1, fg2);
     }

        public static readonly List<string> JackpotTypes = new List<string>()
        {
            "mini", "minor", "major", "grand"
        };

      

        /// <summary>
        /// Keeps digits significant digits and appends a unitIndicator letter chosen by powers of
        /// 1000, e.g. 1234567 with 3 digits becomes "1.23M"; values below 10^digits return only
        /// their whole part, e.g. 500 gives "500".
        /// </summary>
        public static string Format(double value, int digits, bool trailingZero = false)
        {
            var doReformat = true;
            var doSuffix = true;
            var externalValue = value;

            const string unitIndicator = "0KMBtqQsSondUDTACEFONvc";
            var index = 0;

            // Small values take no suffix or separators, and digits becomes the length of the
            // whole part so the substring below keeps just that part.
            if (value < Math.Pow(10, digits))
            {
                doReformat = false;
                doSuffix = false;
                digits = ((int)value).ToString().ToCharArray().Count();
            }

            // index counts groups of 1000, and value ends as the leading group, e.g. 1234567
            // becomes 1.234567 with index 2.
            while (value >= 1000)
            {
                value /= 1000;
                index++;
            }

            // Shifts the leading digits in front of the decimal separator so the substring can
            // take them, e.g. 1234567 becomes 123.4567 and then "123".
            while (externalValue > Math.Pow(10, digits))
            {
                externalValue /= 10;
            }

            string valueString = externalValue.ToString().Substring(0, digits);

            //find part before decimal separator
            value = Math.Floor(value);
            var head = value.ToString().ToCharArray().Count();

            int separatorsCount;

            // Leftover digits that don't fill a group of three make the last separator a decimal
            // point; with digits 3 and head 1 there is one separator and index stays 2.
            if ((digits - head) % 3 != 0)
            {
                separatorsCount = (digits - head) / 3 + 1;
                index = index - separatorsCount + 1;
            }
            else
            {
                // Whole groups only, so every separator is a comma and each lowers the suffix;
                // 123456 has none and gives "123K".
                doReformat = false;
                separatorsCount = (digits - head) / 3;
                index -= separatorsCount;
            }

            for (var i = 0; i < separatorsCount; i++)
            {
                // Each earlier separator adds one character, hence a step of 4 per three digits.
                var positionToInsert = 4 * i + head;
                if (i == separatorsCount - 1 && doReformat)
                {
                    valueString = valueString.Insert(positionToInsert, ".");

                    if (!trailingZero)
                    {
                        // The appended space makes the Replace drop only the final zero, so "1.20"
                        // becomes "1.2".
                        if (valueString.ToCharArray().Last() == '0')
                        {
                            valueString += " ";
                            valueString = valueString.Replace("0 ", "");
                        }
                    }
                }
                else
                {
                    valueString = valueString.Insert(positionToInsert, ",");
                }
            }

            var formatted = valueString;
            if (doSuffix)
            {
                formatted = valueString + " " + unitIndicator[index];
            }

            // Removes a point followed by only zeros or nothing, then all spaces, so "1.0 M"
            // becomes "1M".
            var result = formatted.Replace(".0 ", "");
            result = result.Replace(".00 ", "");
            result = result.Replace(".000 ", "");
            result = result.Replace(". ", "");
            result = result.Replace(" ", "");

            return result;
        }

        public static string FormatCoinsOnIcon(this double textValue, int digits = 3)
        {
            string value = Format(textValue, digits);
            return value;
        }

        public static void UpdateTextOnIcon(Node iconNode, string value, string textId = "icon_txt")
        {
            var textNodes = iconNode.FindAllById<TextRendererNode>(textId);
            if (textNodes != null && textNodes.Any())
            {
                foreach (var item in textNodes)
                    item.Text = value;
            }
        }
    }
}
