/*
 * Game164 respin controller: a side panel with two counts, prize collection at respin end or
 * before a level up, new-icon animation and row updates.
 */
using System.Collections.Generic;
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
	public interface IGame164RespinController
	{
		AbstractAction EnableSidePanel(int leftCount, int grandLeftCount, string state);
		AbstractAction UpdateSidePanel(int leftCount, int grandLeftCount);
		AbstractAction DisableSidePanel();
		AbstractAction EnableGrandAnim();
		AbstractAction CollectPrizesOnRespinEnd(ISpinResponse response);
		AbstractAction CollectPrizesBeforeLevelUp(ISpinResponse response);
		AbstractAction AnimateNewIcons(ISpinResponse response);
		AbstractAction UpdateRows(bool isLastLevel);
		void ReplaceInvisibleEntities(List<int> idsToReplace);
		/// <summary>
		/// Positions are nullable ints. ignoreIcons defaults to null, so callers may leave out the
		/// exclusion list.
		/// </summary>
		void SetBlankIcons(IList<int?> blankIconsPositions, int blankIconId, List<int> ignoreIcons = null);
	}
}
