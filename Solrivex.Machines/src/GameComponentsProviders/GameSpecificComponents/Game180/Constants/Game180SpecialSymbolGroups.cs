/*
 * Game180 special symbol group names. The string behind NearMiss is Anticipation, not the
 * constant's own name.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants
{
    public static class Game180SpecialSymbolGroups
    {
        public const string BonusActivated = "BonusActivated";
        public const string BonusWin = "BonusWin";
        public const string NearMiss = "Anticipation";
    }
}
