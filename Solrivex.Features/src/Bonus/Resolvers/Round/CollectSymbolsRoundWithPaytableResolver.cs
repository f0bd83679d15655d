/*
 * Builds collect-symbols round properties the same way as CollectSymbolsRoundResolver. It also
 * groups the paytable by type and writes each group's types, indexes, values and total values
 * under keys prefixed with the type name.
 */
using Solrivex.Common.Util;
using Solrivex.Features.Bonus.Interface;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Features.Bonus.Resolvers.Round
{
    public class CollectSymbolsRoundWithPaytableResolver : DefaultRoundResolver
    {
        public override Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound)
        {
            Dictionary<string, object> props = base.Properties(bonusContext, bonusRound);

            if (bonusRound.paytable != null)
            {
                props.Add("paytableTypes", bonusRound.paytable.Select(p => p.type).ToArray());
                props.Add("paytableIndexes", bonusRound.paytable.Select((p, i) => i).ToArray());
                props.Add("paytableValues", bonusRound.paytable.Select(p => NumberFormatter.Format(p.value, 2)).ToArray());
                props.Add("paytableTotalValues", bonusRound.paytable.Select(p => NumberFormatter.Format(p.totalValue, 2)).ToArray());

                //SE VOGLIAMO RAGGRUPPARE I PROPERTIES IN BASE AL TIPO USIAMO LA POSSIBILITà DI AVERE ARRRAY INCLUSI DENTRO ALTRI ARRAY
                foreach (var paytableTypeData in bonusRound.paytable.GroupBy(item => item.type))
                {
                    // Keys take the form "<type>.paytableTypes" and so on. Groups follow the first
                    // appearance of each type and keep paytable order. For example, entries X with
                    // index 0, Y with 1 and X with 2 give "X.paytableIndexes" [0, 2] and
                    // "Y.paytableIndexes" [1].
                    props.Add($"{paytableTypeData.Key}.paytableTypes", paytableTypeData.Select(p => p.type));
                    // Uses each entry's own index field, unlike the flat paytableIndexes, which
                    // holds list positions.
                    props.Add($"{paytableTypeData.Key}.paytableIndexes", paytableTypeData.Select(p => p.index));
                    // Group values are left as deferred queries rather than arrays, so they are
                    // formatted when read.
                    props.Add($"{paytableTypeData.Key}.paytableValues", paytableTypeData.Select(p => NumberFormatter.Format(p.value, 2)));
                    props.Add($"{paytableTypeData.Key}.paytableTotalValues", paytableTypeData.Select(p => NumberFormatter.Format(p.totalValue, 2)));
                }
            }

            // Views of the selected buttons, or an empty list when the round has none.
            List<string> selectedPaytable = bonusRound.selectedButtons != null ? bonusRound.selectedButtons.Select(selectedButton => selectedButton.view).ToList() : new List<string>();
            props.Add("selectedPaytable", selectedPaytable);

            List<string> notSelectedPaytable = bonusRound.notSelectedButtons != null ? bonusRound.notSelectedButtons.Select(notSelectedButton => notSelectedButton.view).ToList() : new List<string>();
            props.Add("notSelectedPaytable", notSelectedPaytable);

            if (bonusRound.paytable != null)
            {
                // Views are matched against paytable types and yield list positions, not the
                // entries' own index fields; both results stay deferred queries.
                props.Add("selectedPaytableIndexes", selectedPaytable.Select(s => bonusRound.paytable.FindIndex(item => item.type == s)));
                props.Add("notSelectedPaytableIndexes", notSelectedPaytable.Select(s => bonusRound.paytable.FindIndex(item => item.type == s)));
            }

            return props;
        }
    }
}
