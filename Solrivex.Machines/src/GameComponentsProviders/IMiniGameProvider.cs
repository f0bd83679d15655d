/*
 * Exposes a bonus scene and a bonus game together as two read-only properties.
 */
using Solrivex.Machines.Bonus.Interface;
using MinigameEngine.Interface;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public interface IMiniGameProvider
    {
        IBonusScene BonusScene { get; }

        IBonusGame BonusGame { get; }
    }
}
