/*
 * Sorts a pick round's buttons into wins and losses by type, then reports both the round outcome
 * and the sorted results. Message picks the outcome, and Properties adds index lists and
 * per-button "win"/"lose" states to the base properties.
 */
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Enums;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus.Resolvers.Round
{
	/// <summary>
	/// Treats FC, END and F as failing buttons and every other type as a win.
	/// </summary>
	public class PickUntilFailRoundResolver : DefaultRoundResolver
	{
		private const string SelectedButtonsStateKey = "selectedStates";
		private const string NotSelectedButtonsStateKey = "notSelectedStates";

		/// <summary>
		/// The match is exact and case-sensitive, so "f" or "Fc" counts as a win.
		/// </summary>
		private static readonly List<string> FailButtonTypes = new List<string>{"FC", "END", "F"};

		public override RoundMessage Message(BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult)
		{
			var properties = Properties(bonusContext, bonusRound, bonusResult);

			// A null or empty selection skips this branch and yields BonusCompleted below.
			if (bonusRound.selectedButtons != null && bonusRound.selectedButtons.Any())
			{
				// Only the first selected button decides whether the round ends with a balance
				// decrease or goes on.
				return new RoundMessage(
						FailButtonTypes.Contains(bonusRound.selectedButtons.First().type)
							? RoundMessageType.BonusCompletedAndDecreaseBalance
							: RoundMessageType.TourCompleted,
						properties);
			}

			return new RoundMessage(RoundMessageType.BonusCompleted, properties);
		}

		public override Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound)
		{
			// The base result must not already hold any key added below, because Dictionary.Add
			// throws on a duplicate key.
			var result = base.Properties(bonusContext, bonusRound);
			var winIndexes = new List<int>();
			var loseIndexes = new List<int>();
			var notSelectedWinIndexes = new List<int>();
			var notSelectedLoseIndexes = new List<int>();
			if (bonusRound.notSelectedButtons != null)
			{
				foreach (var button in bonusRound.notSelectedButtons)
				{
					// winIndexes and loseIndexes hold both unpicked and picked buttons, unpicked
					// ones first.
					if (FailButtonTypes.Contains(button.type))
					{
						notSelectedLoseIndexes.Add(button.index);
						loseIndexes.Add(button.index);
					}
					else
					{
						notSelectedWinIndexes.Add(button.index);
						winIndexes.Add(button.index);
					}
				}
			}
			if (bonusRound.selectedButtons != null)
			{
				foreach (var button in bonusRound.selectedButtons)
				{
					if (FailButtonTypes.Contains(button.type))
					{
						loseIndexes.Add(button.index);
					}
					else
					{
						winIndexes.Add(button.index);
					}
				}
			}
			// Example: picked {W,3},{F,5} with unpicked {FC,1} gives winIndexes [3], loseIndexes
			// [1,5], notSelectedWinIndexes [] and notSelectedLoseIndexes [1].
			result.Add("winIndexes", winIndexes);
			result.Add("loseIndexes", loseIndexes);
			result.Add("notSelectedWinIndexes", notSelectedWinIndexes);
			result.Add("notSelectedLoseIndexes", notSelectedLoseIndexes);

			// There is one state per button, in the same order as selectedButtons, so element i
			// describes selectedButtons[i].
			var selectedButtonStates = bonusRound.selectedButtons != null
				? bonusRound.selectedButtons.Select(selectedButton => FailButtonTypes.Contains(selectedButton.type) ? "lose" : "win").ToList()
				: new List<string>();
			result.Add(SelectedButtonsStateKey, selectedButtonStates);

			// A null list gives an empty state list rather than leaving the key out.
			var notSelectedButtonStates = bonusRound.notSelectedButtons != null
				? bonusRound.notSelectedButtons.Select(notSelectedButton => FailButtonTypes.Contains(notSelectedButton.type) ? "lose" : "win").ToList()
				: new List<string>();
			result.Add(NotSelectedButtonsStateKey, notSelectedButtonStates);

			return result;
		}
	}
}
