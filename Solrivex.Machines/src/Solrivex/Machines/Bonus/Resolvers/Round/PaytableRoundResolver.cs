/*
 * Extends the default round properties by grouping paytable entries, selected buttons and
 * not-selected buttons by type. It adds per-type keys of the form "type.suffix", so a paytable
 * with types A and B yields A.paytableIndexes, B.paytableValues and so on.
 */
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Bonus.Resolvers.Round
{
	public class PaytableRoundResolver : DefaultRoundResolver
	{
		public override Dictionary<string, object> Properties(BonusContext bonusContext, IBonusRound bonusRound)
		{
			Dictionary<string, object> props = base.Properties(bonusContext, bonusRound);

			if (bonusRound.paytable != null)
			{
				// Indexes come from each entry's own index property, not its position in the list.
				// Groups follow the order in which each type first appears.
				foreach (var paytableGroup in bonusRound.paytable.GroupBy(item => item.type))
				{
					props.Add(string.Format("{0}.{1}", paytableGroup.Key, "paytableIndexes"), paytableGroup.Select(p => p.index));
					props.Add(string.Format("{0}.{1}", paytableGroup.Key, "paytableValues"), paytableGroup.Select(p => NumberFormatter.Format(p.value)));
				}
			}

			// A null list is treated as empty, so no selected keys are added for it.
			List<IRoundButton> selectedButtons = (bonusRound.selectedButtons != null ? bonusRound.selectedButtons : new List<IRoundButton>());

			foreach (var selectedBtnGroup in selectedButtons.GroupBy(button => button.type))
			{
				props.Add(string.Format("{0}.{1}", selectedBtnGroup.Key, "selectedValues"), selectedBtnGroup.Select(button => NumberFormatter.Format(button.value)));
				props.Add(string.Format("{0}.{1}", selectedBtnGroup.Key, "selectedIndexes"), selectedBtnGroup.Select(button => button.index));
			}

			// The not-selected buttons follow the same rule and key pattern, with their own
			// suffixes.
			List<IRoundButton> notSelectedButtons = (bonusRound.notSelectedButtons != null ? bonusRound.notSelectedButtons : new List<IRoundButton>());

			foreach (var notSelectedBtnGroup in notSelectedButtons.GroupBy(button => button.type))
			{
				props.Add(string.Format("{0}.{1}", notSelectedBtnGroup.Key, "notSelectedValues"), notSelectedBtnGroup.Select(button => NumberFormatter.Format(button.value)));
				props.Add(string.Format("{0}.{1}", notSelectedBtnGroup.Key, "notSelectedIndexes"), notSelectedBtnGroup.Select(button => button.index));
			}

			return props;
		}
	}
}
