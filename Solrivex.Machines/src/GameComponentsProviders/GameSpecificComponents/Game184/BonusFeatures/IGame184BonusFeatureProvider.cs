/*
 * Builds a Game184 bonus feature action from the current bonus group and the first one.
 */
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.BonusFeatures
{
	public interface IGame184BonusFeatureProvider
	{
		AbstractAction CreateFeatureAction(SpecialSymbolGroup currentBonusGroup, SpecialSymbolGroup firstBonusGroup);
	}
}
