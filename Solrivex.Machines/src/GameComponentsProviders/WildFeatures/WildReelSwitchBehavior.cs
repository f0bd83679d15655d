/*
 * Chooses whether wild reel switching repeats; DoNotRepeat, value zero, is the default.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public enum WildReelSwitchBehavior
    {
        DoNotRepeat,
        Repeat,
    }
}
