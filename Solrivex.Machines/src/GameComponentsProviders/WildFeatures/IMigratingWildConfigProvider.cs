/*
 * Supplies migrating-wild settings: how many wilds appear, and on which line.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public interface IMigratingWildConfigProvider
    {
        int GetWildsCount();
        int GetWildsAppearLine();
    }
}
