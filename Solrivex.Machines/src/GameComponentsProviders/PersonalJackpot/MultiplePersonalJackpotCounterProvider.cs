/*
 * Resets and shows every jackpot that a finished bonus awarded, where one bonus can award several.
 * ParseBonusResult picks the round's paytable entries that carry the configured won index and
 * match the bonus regex, and reads a jackpot index from each. SetInitialJackpot then shows each
 * such jackpot's initial value, plus its configured-bet amount when one is known, as formatted
 * bitmap text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Solrivex.Common.Util;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot
{
	public class MultiplePersonalJackpotCounterProvider : PersonalJackpotCounterProvider
	{
		/// <summary>
		/// The paytable item index that marks an entry as a won jackpot.
		/// </summary>
		private readonly int _wonIndexTemplate;

		public MultiplePersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration, int wonIndexTemplate)
			: base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration)
		{
			_wonIndexTemplate = wonIndexTemplate;
		}

		protected override void SetInitialJackpot(BonusFinishedArgs bonusFinishedArgs)
		{
			if (bonusFinishedArgs != null)
			{
				var jackpotIndexes = ParseBonusResult(bonusFinishedArgs);

				List<double> jackpotValues = GetInitialResponseJackpotValues();

				foreach (var jackpotIndex in jackpotIndexes)
				{
					// Negative indexes, indexes with no value node and indexes past the initial
					// value list are skipped; a repeated index just sets the same value again.
					if (jackpotIndex >= 0 && _jackpotValueNodes.ContainsKey(jackpotIndex) && jackpotValues != null && jackpotValues.Count > jackpotIndex)
					{
						var initialValue = jackpotValues[jackpotIndex];
						// Example: initial value 1000 with CurrentJackpots[index] = 250 shows and
						// records 1250.
						if (_jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null)
							initialValue += _jackpotConfiguredBetsController.CurrentJackpots[jackpotIndex];
						SetJackpotValue(jackpotIndex, initialValue);
						lastResponseValues[jackpotIndex] = initialValue;
					}
				}
			}
		}

		private int[] ParseBonusResult(BonusFinishedArgs bonusFinishedArgs)
		{
			// Only entries whose index equals _wonIndexTemplate and whose type matches the regex
			// are kept, in paytable order.
			var jackpotIndexList = bonusFinishedArgs.Response.currentRound.paytable.Where(item => item.index == _wonIndexTemplate && Regex.IsMatch(item.type, _bonusSelectedViewRegex)).Select(item =>
			{
				var viewName = Regex.Match(item.type, _bonusSelectedViewRegex).Value;
				if (!string.IsNullOrEmpty(viewName))
				{
					// The first run of digits in the matched text is the jackpot index; for a
					// matched text "jp3" that is 3. An empty match gives -1.
					return int.Parse(Regex.Match(viewName, @"\d+").Value);
				}
				return -1;
			});

			return jackpotIndexList.ToArray();
		}

		protected override void SetJackpotValue(int jackpotIndex, double jackpotValue)
		{
			BitmapTextNode node = GetJackpotTextNode(jackpotIndex);

			if (node != null)
			{
				// Nothing is written when no text node is found for the index.
				node.Text = NumberFormatter.FormatJackpotDoubleValue(jackpotValue, true);
			}
		}
	}
}
