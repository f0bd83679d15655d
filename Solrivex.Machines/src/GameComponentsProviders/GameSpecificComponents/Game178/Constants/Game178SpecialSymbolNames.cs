/*
 * Fixed icon ids and group name strings for this game: the scatter id, a check that matches the
 * multiplier ids 13, 14 and 15, and two group names.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.Constants
{
    public static class Game178Icons
    {
        public const int Scatter = 1;

        public static bool IsMultiplier(int icon)
        {
            return icon == 13 || icon == 14 || icon == 15;
        }
    }

    public class Game178SpecialSymbolGroupNames
    {
        public const string Multiplier = "Multiplier";
        public const string SymbolPrice = "SymbolPrice";
    }
}
