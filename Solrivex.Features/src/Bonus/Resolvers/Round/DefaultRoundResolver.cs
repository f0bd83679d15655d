/*
 * Builds a RoundMessage for a bonus round. The message type is Selected when the round has any
 * selected buttons and Autoplay otherwise. Its properties are a flat string-keyed dictionary built
 * by the three-argument Properties: first the paytable lists, both grouped by entry type under a
 * type prefix and ungrouped, then the keys from the round overload, then the win and bet keys from
 * the result overload. List values are deferred LINQ queries, so they are evaluated when read,
 * against the collections as they are then.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Common.Util;
using MinigameEngine.Messaging;
using MinigameEngine.Utils;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus.Resolvers.Round
{
	/// <summary>
	/// Every method is virtual, so a derived resolver can add, replace or drop keys without
	/// rebuilding the whole dictionary.
	/// </summary>
	public class DefaultRoundResolver : IRoundMessageResolver
	{
		/// <summary>
		/// Used only to pick randomNotSelectedIndex, so that key can differ between calls for the
		/// same round.
		/// </summary>
		readonly System.Random _random = new System.Random();

		public virtual RoundMessage Message(BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult)
		{
			// A null round and a null button list both compare as not true, so either case yields
			// Autoplay.
			var type = bonusRound?.selectedButtons?.Any() == true ? MinigameEngine.Enums.RoundMessageType.Selected : MinigameEngine.Enums.RoundMessageType.Autoplay;
			var properties = Properties(bonusContext, bonusRound, bonusResult);
			return new RoundMessage(type, properties);
		}

		/// <summary>
		/// Either argument may be null; its keys are then simply missing from the result.
		/// </summary>
		public virtual Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult)
		{
			var props = new Dictionary<string, object>();

			if (bonusRound?.paytable != null)
			{
				// Paytable types coin, coin, gem give coin.paytableTypes with two items and
				// gem.paytableTypes with one. Group keys are distinct, so these Add calls cannot
				// collide with each other.
				foreach (var paytables in bonusRound.paytable.GroupBy(item => item.type))
				{
					props.Add($"{paytables.Key}.paytableTypes", paytables.Select(p => p.type));
					props.Add($"{paytables.Key}.paytableIndexes", paytables.Select(p => p.index));
					props.Add($"{paytables.Key}.paytableValues", paytables.Select(p => NumberFormatter.Format(p.value)));
					props.Add($"{paytables.Key}.paytableTotalValues", paytables.Select(p => NumberFormatter.Format(p.totalValue)));
				}

				// The ungrouped lists keep the paytable's own order across all types.
				props.Add("paytableTypes", bonusRound.paytable.Select(p => p.type));
				props.Add("paytableIndexes", bonusRound.paytable.Select(p => p.index));
				props.Add("paytableValues", bonusRound.paytable.Select(p => NumberFormatter.Format(p.value)));
				props.Add("paytableTotalValues", bonusRound.paytable.Select(p => NumberFormatter.Format(p.totalValue)));
			}

			if (bonusRound != null)
			{
				// Round and result keys are merged into the paytable keys; where a name is already
				// there, the earlier entry is kept and the later one dropped.
				props.AddRange(Properties(bonusContext, bonusRound));
			}

			if (bonusResult != null)
			{
				props.AddRange(Properties(bonusContext, bonusResult));
			}
			return props;
		}

		/// <summary>
		/// The round must be non-null because it is dereferenced directly. Only the three-argument
		/// overload guards against null.
		/// </summary>
		public virtual Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound)
		{
			var props = new Dictionary<string, object>();

			props.Add("attempts", bonusRound.attemps);
			// The value is clamped at zero: 3 gives 2, while 0 or a negative count gives 0.
			props.Add("nextAttempts", bonusRound.attemps > 0 ? bonusRound.attemps - 1 : 0);
			props.Add("attemptsUsed", bonusRound.attempsUsed);

			// Buttons with a negative index are dropped, and a null list becomes empty. ToList
			// fixes one snapshot, so Count, First and Last all see the same buttons.
			var buttons = (bonusRound.selectedButtons?.Where(button => button.index >= 0) ?? Enumerable.Empty<IRoundButton>()).ToList();
			props.Add("selectedValues", buttons.Select(button => NumberFormatter.Format(button.value)));
			props.Add("selectedTotalValues", buttons.Select(button => NumberFormatter.Format(button.totalValue)));
			props.Add("selectedIndexes", buttons.Select(button => button.index));
			props.Add("selectedTypes", buttons.Select(button => button.type));
			props.Add("selectedRoutingIndexes", buttons.Select(button => button.routingIndex));

			var views = buttons.Select(button => button.view).Where(s => s != null);
			// The selectedViews key is left out entirely, rather than set to an empty list, when
			// no button has a view.
			if (views.Any())
				props.Add("selectedViews", views);

			// These keys exist only when at least one button survives the filter. With a single
			// button, each first and last pair is equal.
			if (buttons.Count > 0)
			{
				props.Add("firstSelectedIndex", buttons.FirstOrDefault().index);
				props.Add("lastSelectedIndex", buttons.LastOrDefault().index);
				props.Add("firstSelectedTotalValue", NumberFormatter.Format(buttons.FirstOrDefault().totalValue));
				props.Add("lastSelectedTotalValue", NumberFormatter.Format(buttons.LastOrDefault().totalValue));
				props.Add("firstSelectedValue", NumberFormatter.Format(buttons.FirstOrDefault().value));
				props.Add("lastSelectedValue", NumberFormatter.Format(buttons.LastOrDefault().value));
				props.Add("lastSelectedView", buttons.LastOrDefault().view);
				props.Add("firstSelectedView", buttons.FirstOrDefault().view);
				props.Add("firstSelectedType", buttons.FirstOrDefault().type);
				props.Add("lastSelectedType", buttons.LastOrDefault().type);
				props.Add("lastSelectedRoutingIndex", NumberFormatter.Format(buttons.LastOrDefault().routingIndex));
			}

			// Collects each extra-value type that appears on any selected button, with each type
			// listed once.
			var extraValuesForSelectedButtons = buttons
				.Where(button => button.extraValues != null)
				.SelectMany(item => item.extraValues)
				.Select(gain => gain.type)
				.Distinct();

			foreach (var propKey in extraValuesForSelectedButtons)
			{
				// Takes the first gain of that type from each button and skips buttons without
				// one. For buttons at indexes 2 (bonus=5), 4 (no extras) and 7 (bonus=3, bonus=9),
				// this gives bonus.selectedExtraValues [5,3] and bonus.selectedIndexes [2,7].
				props.Add($"{propKey}.selectedExtraValues", buttons
					.Where(item => item.extraValues != null)
					.Select(button => button.extraValues.FirstOrDefault(gain => gain.type == propKey))
					.Where(gain => gain != null)
					.Select(gain => gain.value));

				props.Add($"{propKey}.selectedIndexes", buttons
					.Where(item => item.extraValues != null && item.extraValues.Any(gain => gain.type == propKey))
					.Select(button => button.index));
			}

			// The same extra-value scheme is applied to paytable entries. Here the values are
			// added unformatted.
			if (bonusRound.paytable != null)
			{
				var paytableProperties = bonusRound.paytable
					.Where(button => button.extraValues != null)
					.SelectMany(item => item.extraValues)
					.Select(gain => gain.type)
					.Distinct();

				foreach (var propKey in paytableProperties)
				{
					props.Add($"{propKey}.paytableExtraValues", bonusRound.paytable
						.Where(item => item.extraValues != null)
						.Select(button => button.extraValues.FirstOrDefault(gain => gain.type == propKey))
						.Where(gain => gain != null)
						.Select(gain => gain.value));

					props.Add($"{propKey}.paytableIndexes", bonusRound.paytable
						.Where(item => item.extraValues != null && item.extraValues.Any(gain => gain.type == propKey))
						.Select(button => button.index));
				}
			}

			// Reuses the buttons variable. Queries already stored took the earlier list as their
			// source when they were created, so they are unaffected.
			buttons = (bonusRound.serverSelectedButtons?.Where(button => button.index >= 0) ?? Enumerable.Empty<IRoundButton>()).ToList();
			props.Add("serverSelectedValues", buttons.Select(button => NumberFormatter.Format(button.value)));
			props.Add("serverSelectedIndexes", buttons.Select(button => button.index));
			props.Add("serverSelectedTypes", buttons.Select(button => button.type));

			views = buttons.Select(button => button.view).Where(s => s != null);
			if (views.Any())
				props.Add("serverSelectedViews", views);

			// Not selected buttons
			buttons = (bonusRound.notSelectedButtons?.Where(button => button.index >= 0) ?? Enumerable.Empty<IRoundButton>()).ToList();
			props.Add("notSelectedValues", buttons.Select(button => NumberFormatter.Format(button.value)));
			props.Add("notSelectedTotalValues", buttons.Select(button => NumberFormatter.Format(button.totalValue)));
			props.Add("notSelectedIndexes", buttons.Select(button => button.index));
			props.Add("notSelectedTypes", buttons.Select(button => button.type));
			props.Add("notSelectedRoutingIndexes", buttons.Select(button => button.routingIndex));

			if (buttons.Any())
				props.Add("randomNotSelectedIndex", buttons.ElementAt(_random.Next(buttons.Count)).index);

			views = buttons.Select(button => button.view).Where(s => s != null);
			if (views.Any())
				props.Add("notSelectedViews", views);

			// The extra-value scheme is repeated for the not-selected buttons, under notSelected
			// keys.
			extraValuesForSelectedButtons = buttons
				.Where(button => button.extraValues != null)
				.SelectMany(item => item.extraValues)
				.Select(gain => gain.type)
				.Distinct();

			foreach (var propKey in extraValuesForSelectedButtons)
			{
				props.Add($"{propKey}.notSelectedExtraValues", buttons
					.Where(item => item.extraValues != null)
					.Select(button => button.extraValues.FirstOrDefault(gain => gain.type == propKey))
					.Where(gain => gain != null)
					.Select(gain => gain.value));

				props.Add($"{propKey}.notSelectedIndexes", buttons
					.Where(item => item.extraValues != null && item.extraValues.Any(gain => gain.type == propKey))
					.Select(button => button.index));
			}

			// roundNumber is zero-based here: a round number of 0 gives serverIndex "0" and
			// userFriendlyRoundNumber "1".
			props.Add("serverIndex", bonusRound.roundNumber.ToString());
			props.Add("userFriendlyRoundNumber", (bonusRound.roundNumber + 1).ToString());
			props.Add("roundType", bonusRound.roundType);

			return props;
		}

		public virtual Dictionary<string, object> Properties(BonusContext bonusContext, IBonusResult bonusResult)
		{
			return new Dictionary<string, object>
			{
				{ "bonusWin", NumberFormatter.Format(bonusResult.bonusWin) },
				{ "totalWin", NumberFormatter.Format(bonusResult.totalWin) },
				{ "additionWin", NumberFormatter.Format(bonusResult.additionWin) },
				{ "bet", NumberFormatter.Format(bonusResult.bet) },
				{ "lines", NumberFormatter.Format(bonusResult.lines) },
				{ "totalBet", NumberFormatter.Format(bonusResult.bet * bonusResult.lines) },
				{ "totalBetWithMultiplier", NumberFormatter.Format(bonusResult.bet * bonusResult.lines * bonusResult.multiplier) },
				{ "multiplier", NumberFormatter.Format(bonusResult.multiplier) },
				{ "formula", $"{NumberFormatter.Format(bonusResult.bonusWin)} x {NumberFormatter.Format(bonusResult.bet)} = {NumberFormatter.Format(bonusResult.totalWin)}" }
			};
		}
	}
}
