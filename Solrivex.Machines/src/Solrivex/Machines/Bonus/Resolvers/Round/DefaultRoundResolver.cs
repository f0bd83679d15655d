/*
 * Builds the message for one bonus round. The message type is Win when the round has at least one
 * selected button, and Click otherwise. Its properties are merged from the round and the result; a
 * null round or result contributes no keys. Round keys describe the selected and not-selected
 * buttons and the round number, and result keys carry the formatted wins. Every method is virtual,
 * so subclasses extend the key set by calling the base method and adding their own keys.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Bonus.Interface;
using MinigameEngine.Enums;
using MinigameEngine.Messaging;
using MinigameEngine.Utils;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Bonus.Resolvers.Round
{
    public class DefaultRoundResolver : IRoundMessageResolver
    {
        public virtual RoundMessage Message(BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult)
        {
            var type = bonusRound != null
                && bonusRound.selectedButtons != null
                && bonusRound.selectedButtons.Any()
                ? RoundMessageType.Win
                : RoundMessageType.Click;

            return new RoundMessage(type, Properties(bonusContext, bonusRound, bonusResult));
        }

        public virtual Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound, IBonusResult bonusResult)
        {
            var allProperties = new Dictionary<string, object>();
            if (bonusRound != null)
            {
                allProperties.AddRange(Properties(bonusContext, bonusRound));
            }
            if (bonusResult != null)
            {
                allProperties.AddRange(Properties(bonusContext, bonusResult));
            }
            return allProperties;
        }

        /// <summary>
        /// bonusRound is dereferenced without a check, so callers must pass a non-null round.
        /// </summary>
        public virtual Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound)
        {
            var properties = new Dictionary<string, object>();

            properties.Add("attempts", bonusRound.attemps);

            // Buttons with a negative index are left out of the value, index and type lists. Each
            // Select binds the collection current at that call, so reassigning allNonEmptyButtons
            // below does not change the selected lists. The lists stay lazy and are evaluated when
            // a consumer enumerates them.
            var allNonEmptyButtons = bonusRound.selectedButtons != null
                    ? bonusRound.selectedButtons.Where(button => button.index >= 0)
                    : Enumerable.Empty<IRoundButton>();

            properties.Add("selectedValues", allNonEmptyButtons.Select(button => NumberFormatter.Format(button.value)));
            properties.Add("selectedIndexes", allNonEmptyButtons.Select(button => button.index));
            properties.Add("selectedTypes", allNonEmptyButtons.Select(button => button.type));

            allNonEmptyButtons = bonusRound.notSelectedButtons != null
                    ? bonusRound.notSelectedButtons.Where(button => button.index >= 0)
                    : Enumerable.Empty<IRoundButton>();

            properties.Add("notSelectedValues", allNonEmptyButtons.Select(button => NumberFormatter.Format(button.value)));
            properties.Add("notSelectedIndexes", allNonEmptyButtons.Select(button => button.index));
            properties.Add("notSelectedTypes", allNonEmptyButtons.Select(button => button.type));

            // The round number is stored as a string, unlike the other entries.
            properties.Add("serverIndex", bonusRound.roundNumber.ToString());

            return properties;
        }

        public virtual Dictionary<string, object> Properties(BonusContext bonusContext, IBonusResult bonusResult)
        {
            // The formula joins bonusWin, bet and totalWin, each passed through
            // NumberFormatter.Format, as "bonusWin x bet = totalWin".
            return new Dictionary<string, object>()
            {
                {"bonusWin", NumberFormatter.Format(bonusResult.bonusWin)},
                {"totalWin", NumberFormatter.Format(bonusResult.totalWin)},
                {"formula", string.Format("{0} x {1} = {2}", NumberFormatter.Format(bonusResult.bonusWin), NumberFormatter.Format(bonusResult.bet), NumberFormatter.Format(bonusResult.totalWin))},
            };
        }
    }
}
