/*
 * Extends the default resolver for games that end on a fail pick: a button whose type is FC, END
 * or F counts as a loss, and any other type counts as a win. The message type comes from the first
 * selected button alone. Properties adds index lists split by win and loss, covering both all
 * buttons and the not-selected ones only, plus per-button "win"/"lose" state lists.
 */
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Enums;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Bonus.Resolvers.Round
{
    public class PickUntilFailRoundResolver : DefaultRoundResolver
    {
        /// <summary>
        /// List.Contains uses default string equality here, so the match is exact and
        /// case-sensitive.
        /// </summary>
        private static readonly List<string> FailButtonTypes = new List<string>() {"FC", "END", "F"};

        private const string SelectedButtonsStateKey = "selectedStates";
        private const string NotSelectedButtonsStateKey = "notSelectedStates";

        public override RoundMessage Message(BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult)
        {
            // Unlike the base Message, bonusRound is dereferenced without a null check, so it must
            // not be null.
            var properties = Properties(bonusContext, bonusRound, bonusResult);

            if (bonusRound.selectedButtons != null && bonusRound.selectedButtons.Any())
            {
                // Only the first selected button decides the type. For example, selected buttons
                // of types FC then X give Lose.
                var type = FailButtonTypes.Contains(bonusRound.selectedButtons.First().type)
                        ? RoundMessageType.Lose
                        : RoundMessageType.Win;
                return new RoundMessage(type, properties);
            }

            return new RoundMessage(RoundMessageType.Click, properties);
        }

        public override Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound)
        {
            var properties = base.Properties(bonusContext, bonusRound);

            // winIndexes and loseIndexes collect not-selected buttons first, then selected ones,
            // while the notSelected lists hold only the former. No index >= 0 filter applies here.
            // For example, not-selected {2, "F"} and selected {5, "M"} give winIndexes [5],
            // loseIndexes [2], notSelectedLoseIndexes [2] and notSelectedWinIndexes [].
            var winIndexes = new List<int>();
            var loseIndexes = new List<int>();
            var notSelectedWinIndexes = new List<int>();
            var notSelectedLoseIndexes = new List<int>();

            if (bonusRound.notSelectedButtons != null)
            {
                foreach (var button in bonusRound.notSelectedButtons)
                {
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

            // Dictionary.Add throws on a key that is already present, so these keys must stay
            // distinct from those set by the base method.
            properties.Add("winIndexes", winIndexes);
            properties.Add("loseIndexes", loseIndexes);
            properties.Add("notSelectedWinIndexes", notSelectedWinIndexes);
            properties.Add("notSelectedLoseIndexes", notSelectedLoseIndexes);

            // Fail types give "lose", as above. The lists follow the button order of the round.
            var selectedButtonStates = bonusRound.selectedButtons != null
                ? bonusRound.selectedButtons.Select(selectedButton => FailButtonTypes.Contains(selectedButton.type) ? "lose" : "win").ToList()
                : new List<string>();
            // ToList fills the state lists now, unlike the lazy base lists.
            properties.Add(SelectedButtonsStateKey, selectedButtonStates);

            var notSelectedButtonStates = bonusRound.notSelectedButtons != null
                ? bonusRound.notSelectedButtons.Select(notSelectedButton => FailButtonTypes.Contains(notSelectedButton.type) ? "lose" : "win").ToList()
                : new List<string>();
            properties.Add(NotSelectedButtonsStateKey, notSelectedButtonStates);

            return properties;
        }
    }
}
