/*
 * Flattens a round's paytable and its selected and not-selected buttons into dictionary entries
 * for the message. Each list is grouped by type and stored under keys prefixed with that type. The
 * paytable is also stored whole under unprefixed keys. Values are formatted with NumberFormatter,
 * while indexes stay raw.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus.Resolvers.Round
{
	public class PaytableRoundResolver : DefaultRoundResolver
	{
		public override Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound)
		{
			var result = base.Properties(bonusContext, bonusRound);
			if (bonusRound.paytable != null)
			{
				// For paytable types A, B, A, the key A.paytableIndexes holds the two A indexes in
				// their original order, while paytableIndexes holds all three.
				var groupByForPaytable = bonusRound.paytable
					.GroupBy(item => item.type);
				foreach (var byType in groupByForPaytable)
				{
					// These are deferred LINQ sequences, read from the round only when the
					// consumer enumerates them; each key must be absent from the base properties,
					// since Add throws on duplicates.
					result.Add($"{byType.Key}.paytableTypes",
						byType.Select(p => p.type));
					result.Add($"{byType.Key}.paytableIndexes",
						byType.Select(p => p.index));
					result.Add($"{byType.Key}.paytableValues",
						byType.Select(p => NumberFormatter.Format(p.value)));
					result.Add($"{byType.Key}.paytableTotalValues",
						byType.Select(p => NumberFormatter.Format(p.totalValue)));
				}

				result.Add("paytableTypes",
					bonusRound.paytable.Select(p => p.type));
				result.Add("paytableIndexes",
					bonusRound.paytable.Select(p => p.index));
				result.Add("paytableValues",
					bonusRound.paytable.Select(p => NumberFormatter.Format(p.value)));
				result.Add("paytableTotalValues",
					bonusRound.paytable.Select(p => NumberFormatter.Format(p.totalValue)));
			}

			// A null list counts as empty, so no selected keys are added.
			var selectedButtons = bonusRound.selectedButtons ?? new List<IRoundButton>();
			var groupBySelectedButtons = selectedButtons
				.GroupBy(button => button.type);
			foreach (var byType in groupBySelectedButtons)
			{
				result.Add($"{byType.Key}.selectedValues",
						byType.Select(button => NumberFormatter.Format(button.value)));
				result.Add($"{byType.Key}.selectedIndexes",
						byType.Select(button => button.index));
			}

			var notSelectedButtons = bonusRound.notSelectedButtons ?? new List<IRoundButton>();
			var groupByNotSelectedButtons = notSelectedButtons
				.GroupBy(button => button.type);
			foreach (var byType in groupByNotSelectedButtons)
			{
				result.Add($"{byType.Key}.notSelectedValues",
					byType.Select(button => NumberFormatter.Format(button.value)));
				result.Add($"{byType.Key}.notSelectedIndexes",
					byType.Select(button => button.index));
			}

			return result;
		}
	}
}
