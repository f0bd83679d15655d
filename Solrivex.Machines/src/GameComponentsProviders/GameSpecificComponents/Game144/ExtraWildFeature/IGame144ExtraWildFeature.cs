/*
 * Game 144 extra-wild feature. It handles a feature group and a multipliers group, with a
 * fast-spins flag changing the result. It also swaps reel icons to extra-wild icons, adds a wild
 * at a position with optional text, and removes frozen icons.
 */
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ExtraWildFeature
{
    public interface IGame144ExtraWildFeature
    {
        AbstractAction ProcessFeatureResponse(SpecialSymbolGroup featureGroups, SpecialSymbolGroup multipliersGroup, bool fastSpins);
        AbstractAction ChangeReelIconsToExtraWildIcons(SpecialSymbolGroup group, SpecialSymbolGroup multipliersGroup);
        AbstractAction AddExtraWildsOnReel(int pos, int wildId, string text = null);
        AbstractAction RemoveFreezedIcons();
    }
}
