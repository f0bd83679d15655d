/*
 * Writes game 61's personal jackpot values into their text nodes using a custom formatter. Values
 * below 10^10 are shown in full with commas between groups of three digits. Larger values are cut
 * to ten leading digits, grouped the same way, and given a suffix letter from a table. For
 * example, 123456789012 becomes "123,456,789K".
 */
using System;
using System.Collections.Generic;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game61
{
    public class Game61PersonalJackpotCounterProvider : PersonalJackpotCounterProvider
    {
        public Game61PersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration)
            : base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration, false)
        {
        }

        protected override void SetJackpotValue(int jackpotIndex, double jackpotValue)
        {
            // Uses 10 as the digit limit, so jackpots under 10^10 are never shortened; a missing
            // text node is ignored.
            var text = Format(jackpotValue, 10);
            var textNode = GetJackpotTextNode(jackpotIndex);
            if (textNode != null)
                textNode.Text = text;
        }

        private string Format(double value, int digit)
        {
            int digitCount = digit;
            bool isShortied = true;
            bool isMetagered = true;
            double valueCopy = value;
            // Suffixes added in shortened mode, chosen by technicalIndex.
            List<string> simbols = new List<string>() { "0", "K", "M", "B", "T", "Q", "Q", "s", "S", "o", "n", "d", "U", "D", "T", "A", "C", "E", "F", "O", "N", "v", "c" };
            int technicalIndex = 0;
            if (value < Math.Pow(10, digit))           // truncated and non-metagered values
            {
                isShortied = false;
                isMetagered = false;
                // Counts the integer digits of value. For example, 12345 gives 5. Values below 1
                // show "0", since Log10 of 0 or a negative value is not finite.
                if (value < 1)
                    return "0";
                digitCount = (int)Math.Floor(Math.Log10(value) + 1);
            }

            // Counts the divisions by 1000, so 123456789012 ends as 123.456789 with technicalIndex
            // 3.
            while (value >= 1000)
            {
                value /= 1000;
                technicalIndex++;
            }
            // Divides by ten until the copy is no greater than 10^(digitCount + 1), so
            // 123456789012 becomes 12345678901.2 and the substring below keeps "1234567890".
            while (valueCopy > Math.Pow(10, digitCount + 1))
            {
                valueCopy /= 10;             // cut off extra characters
            }

            string resultText = valueCopy.ToString().Substring(0, digitCount);
            value = Math.Floor(value);
            // The integer digits left after the divisions (3 for 123) become the first group,
            // before the first separator.
            int emptyCharactersCount = (int)Math.Floor(Math.Log10(value) + 1);

            int delimiterCount;
            // In the example, 10 − 3 = 7 digits remain, which is not a multiple of 3, so 3
            // separators are used and technicalIndex becomes 3 − 3 + 1 = 1. The last separator is
            // a dot, marking the digits that are dropped.
            if ((digitCount - emptyCharactersCount) % 3 != 0) //non-pure metager value
            {
                delimiterCount = (digitCount - emptyCharactersCount) / 3 + 1;
                technicalIndex = technicalIndex - delimiterCount + 1;
            }
            else        //pure metager value 
            {
                isMetagered = false;
                delimiterCount = (digitCount - emptyCharactersCount) / 3;
                technicalIndex = technicalIndex - delimiterCount;
            }
            for (int i = 0; i < delimiterCount; i++)
            {
                // Each earlier insert adds a character, so each new separator goes 4 places
                // further: positions 3, 7 and 11 turn "1234567890" into "123,456,789.0".
                int delimiterPosition = 4 * i + emptyCharactersCount;

                if ((i == delimiterCount - 1) & isMetagered)
                    resultText = resultText.Insert(delimiterPosition, ".");
                else
                    resultText = resultText.Insert(delimiterPosition, ",");
            }
            // Drops the digits after the dot, leaving "123,456,789", which becomes "123,456,789K"
            // with suffix index 1.
            resultText = resultText.Split('.')[0];

            if (isShortied)
                return resultText + simbols[technicalIndex];
            else
                return resultText;
        }
    }
}
