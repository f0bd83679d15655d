/*
 * Configures the bonus game so that, when it finishes, two jackpot paytable-index properties are
 * carried over from the current properties. It also adds a "formula" text built from the bonus
 * result. The base class receives the delegate through UpdateBonusFinishPropertiesWithCurrent and
 * calls it with the response and both property dictionaries.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game75
{
    public class Game75BonusGameProvider : BonusGameProvider
    {
        /// <summary>
        /// The last two base arguments are fixed to null and true. The other settings pass through.
        /// </summary>
        public Game75BonusGameProvider(ServiceContainer container,
            bool hideSlot = true, bool hideHud = true, List<string> gameTypes = null, List<string> externalScenesIds = null)
            : base(container, hideSlot, hideHud, gameTypes, externalScenesIds, null, true)
        {
        }

        protected override Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> UpdateBonusFinishPropertiesWithCurrent()
        {
            return UpdateFinishedPropertiesWithCurrentAction;
        }

        private void UpdateFinishedPropertiesWithCurrentAction(IBonusResponse bonusResponse, Dictionary<string, object> finishProperties,
            Dictionary<string, object> currentProperties)
        {
            UpdateFinishedProperty("win_jp_count.paytableIndexes", finishProperties, currentProperties);
            UpdateFinishedProperty("win_jp_index.paytableIndexes", finishProperties, currentProperties);
            // Builds "win x bet = product" with each number passed through NumberFormatter.Format
            // with precision 2. For example, bonusWin 5 and bet 0.2 give a product of 1. The
            // indexer overwrites any existing "formula" entry.
            finishProperties["formula"] = $"{NumberFormatter.Format(bonusResponse.result.bonusWin, 2)} x {NumberFormatter.Format(bonusResponse.result.bet, 2)} = {NumberFormatter.Format(bonusResponse.result.bonusWin * bonusResponse.result.bet, 2)}";
        }

        /// <summary>
        /// Copies a key only when the current properties hold it. Dictionary.Add throws if
        /// finishProperties already contains that key.
        /// </summary>
        private void UpdateFinishedProperty(string key, Dictionary<string, object> finishProperties,
            Dictionary<string, object> currentProperties)
        {
            if (currentProperties.ContainsKey(key))
            {
                finishProperties.Add(key, currentProperties[key]);
            }
        }
    }
}
