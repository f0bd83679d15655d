/*
 * Game190 wild reel prize kinds: Credit, which is the zero value, then five named tiers up to
 * Grand.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    public enum Game190WildReelPrizeType
    {
        Credit,
        Mini,
        Minor,
        Major,
        Royal,
        Grand
    }
}
