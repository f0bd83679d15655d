/*
 * Game166 collect animations, one for each kind of collected icon; each returns an action built
 * from SpecialSymbolGroup data.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Collect
{
	public interface IGame166CollectFeature
	{
		AbstractAction CollectIconAnimation(QuestCollection collections, SpecialSymbolGroup hrGroup);
		/// <summary>
		/// Besides the groups, takes the current win, the final win and whether free spins are
		/// running.
		/// </summary>
		AbstractAction CollectHRMultIconAnimation(IEnumerable<SpecialSymbolGroup> multGroup, double finalWin, double currentWin, bool isFreeSpins);
		AbstractAction CollectHRCreditIconAnimation(IEnumerable<SpecialSymbolGroup> creditGroup, IEnumerable<SpecialSymbolGroup> jackpotGroups, double winLinesWin, bool isFreeSpins);
		AbstractAction CollectHRExpandIconAnimation(IEnumerable<SpecialSymbolGroup> expandGroup);
		AbstractAction CollectHRFSIconAnimation(SpecialSymbolGroup fsSymbol);
		/// <summary>
		/// Works on a single group and a line number, while the HR collect methods take whole
		/// sequences.
		/// </summary>
		AbstractAction ActivateIcon(SpecialSymbolGroup hrGroup, int line);
	}
}
