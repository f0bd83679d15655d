/*
 * Builds a Game180 bonus feature action from the current special symbol group and the previous
 * one.
 */
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.BonusFeatures
{
    internal interface IGame180FeatureProvider
    {
        AbstractAction CreateFeatureAction(SpecialSymbolGroup current, SpecialSymbolGroup previous);
    }
}
