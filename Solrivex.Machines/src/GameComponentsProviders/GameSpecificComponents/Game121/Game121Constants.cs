/*
 * Formats a number for display by shortening large values to a given count of significant digits,
 * with comma groups, a decimal point and a suffix character taken from the symbols string by the
 * count of thousands removed. Values below 10^digits come back as their integer digits with commas
 * and no suffix.
 */
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
	public static class Game121Constants
	{
		public const string Game121RespinAgain = "respinAgain";
		public const string Game121NewRespinRound = "newRespinRound";
		
		public const string Game121UpdateHorizontal = "horizontalUpgrade";
		public const string Game121UpdateVertical = "verticalUpgrade";
		public const string Game121UpdateAll = "fullUpgrade";
		public const string Game121OneMoreRespin = "extraRespin";

		public static string FormatValues (double value, int digits)
		{

			var isShorten = true;
			var isInRange = true;
			var numCopy = value;
			var symbols =
				"0KMBtqQsSondUDTACEFONvc";
			int _M = 0;
			
			// Below 10^digits nothing is shortened and digits becomes the integer's length, so 500
			// with digits 4 returns "500".
			if (value < Math.Pow(10, digits))
			{
				isShorten = false;
				isInRange = false;
				digits = ((int)value).ToString().ToCharArray().Count();
			}
			
			while (value >= 1000)
			{
				value = value / 1000;
				_M++;
			}

			while (numCopy > Math.Pow(10, digits))
			{
				numCopy = numCopy/10;
			}

            int separatorCount;
			
			var result = numCopy.ToString().Substring (0, digits);
			value = Math.Floor (value);

			var integerPartLength = value.ToString().ToCharArray().Count();

			// Example 12345678 with digits 4: value becomes 12.345678 with _M 2 and result is
			// "1234", with an integer part 2 long; 2 % 3 is nonzero, so the one separator is a
			// point, giving "12.34" plus symbols[2].
			if ((digits - integerPartLength) % 3 != 0)
			{
                 separatorCount = (digits - integerPartLength) / 3 + 1;

				_M = _M - separatorCount + 1;
			}
			else
			{
				isShorten = false;
                separatorCount = (digits - integerPartLength) / 3;

				_M = _M - separatorCount;
			}
			
			for (int i=0; i<separatorCount; i++)
			{
				var startInd = 4 * i + integerPartLength;
				
				if ((i == separatorCount - 1) && isShorten)
				{
					result = result.Insert(startInd, ".");

					if (result.ToCharArray().Last() == '0')
					{
						result = result + " ";
						result = result.Replace("0 ", "");
					}
				}
				else
				{
					result = result.Insert(startInd, ",");
				}
			}

			if (isInRange)
			{
				return result + " " + symbols[_M];
			}
			
			return result;
		}
	}
}
