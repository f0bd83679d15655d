/*
 * Extends the default round properties for a collect-symbols round. It adds the paytable's
 * positions and formatted values, the view strings of the selected and not-selected buttons, and,
 * for each view, the paytable position whose type matches it.
 */
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Bonus.Resolvers.Round
{
	public class CollectSymbolsRoundResolver : DefaultRoundResolver
	{
		public override Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound)
		{
			Dictionary<string, object> props = base.Properties(bonusContext, bonusRound);

			// With no paytable, the paytable keys and the two index keys are not added, but the
			// button view lists still are.
			if (bonusRound.paytable != null)
			{
				props.Add("paytableIndexes", bonusRound.paytable.Select((p, i) => i).ToArray());
				props.Add("paytableValues", bonusRound.paytable.Select(p => NumberFormatter.Format(p.value)).ToArray());
			}

			// A null button list becomes an empty list, so both view-list keys are always present.
			List<string> selectedPaytable = (bonusRound.selectedButtons != null ? bonusRound.selectedButtons.Select(selectedButton => selectedButton.view).ToList() : new List<string>());
			props.Add("selectedPaytable", selectedPaytable);

			List<string> notSelectedPaytable = (bonusRound.notSelectedButtons != null ? bonusRound.notSelectedButtons.Select(notSelectedButton => notSelectedButton.view).ToList() : new List<string>());
			props.Add("notSelectedPaytable", notSelectedPaytable);

			if (bonusRound.paytable != null)
			{
				// FindIndex gives -1 for a view that matches no paytable entry type. These two
				// sequences are lazy and are only evaluated when enumerated.
				props.Add("selectedPaytableIndexes", selectedPaytable.Select(s => bonusRound.paytable.FindIndex(item => item.type == s)));
				props.Add("notSelectedPaytableIndexes", notSelectedPaytable.Select(s => bonusRound.paytable.FindIndex(item => item.type == s)));
			}

			return props;
		}
	}
}
