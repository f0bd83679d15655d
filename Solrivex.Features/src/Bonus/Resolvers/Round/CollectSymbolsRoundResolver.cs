/*
 * Extends the default round resolver's properties for a collect-symbols round. It adds the
 * paytable as parallel arrays, and the player's selected and unselected buttons both as view
 * strings and as positions in the paytable.
 */
using Solrivex.Common.Util;
using Solrivex.Features.Bonus.Interface;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Features.Bonus.Resolvers.Round
{
    public class CollectSymbolsRoundResolver : DefaultRoundResolver
    {
        /// <summary>
        /// Paytable keys are written only when the round has a paytable; the two selection lists
        /// are always present, empty when the server sends none.
        /// </summary>
        public override Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound)
        {
            Dictionary<string, object> props = base.Properties(bonusContext, bonusRound);

            if (bonusRound.paytable != null)
            {
                props.Add("paytableTypes", bonusRound.paytable.Select(p => p.type).ToArray());
                // Positions 0 to n-1 in paytable order, so entry i of every paytable array
                // describes the same row.
                props.Add("paytableIndexes", bonusRound.paytable.Select((p, i) => i).ToArray());
                props.Add("paytableValues", bonusRound.paytable.Select(p => NumberFormatter.Format(p.value, 2)).ToArray());
                props.Add("paytableTotalValues", bonusRound.paytable.Select(p => NumberFormatter.Format(p.totalValue, 2)).ToArray());
            }

            List<string> selectedPaytable = bonusRound.selectedButtons != null ? bonusRound.selectedButtons.Select(selectedButton => selectedButton.view).ToList() : new List<string>();
            props.Add("selectedPaytable", selectedPaytable);

            List<string> notSelectedPaytable = bonusRound.notSelectedButtons != null ? bonusRound.notSelectedButtons.Select(notSelectedButton => notSelectedButton.view).ToList() : new List<string>();
            props.Add("notSelectedPaytable", notSelectedPaytable);

            if (bonusRound.paytable != null)
            {
                // Each view is matched to the first paytable entry whose type equals it. For
                // example, types [A, B, C] and selected views [C, A] give [2, 0]. These are
                // deferred LINQ queries, evaluated when read, not arrays.
                props.Add("selectedPaytableIndexes", selectedPaytable.Select(s => bonusRound.paytable.FindIndex(item => item.type == s)));
                props.Add("notSelectedPaytableIndexes", notSelectedPaytable.Select(s => bonusRound.paytable.FindIndex(item => item.type == s)));
            }

            return props;
        }
    }
}
