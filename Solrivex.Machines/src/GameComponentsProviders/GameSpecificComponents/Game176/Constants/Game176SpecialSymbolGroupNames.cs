/*
 * Game176 special symbol group names as string constants. The first block holds the three feature
 * groups and FeatureChests. The second holds chests, symbol price, collapse meter, multiplier and
 * wild reel.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants
{
    public static class Game176SpecialSymbolGroupNames
    {
        public const string ExtraWilds = "ExtraWilds";
        public const string RemoveLow = "RemoveLow";
        public const string PicsSwap = "PicsSwap";
        /// <summary>
        /// The constant's name is singular but its value is FeatureChests, so look it up by the
        /// value when matching group names.
        /// </summary>
        public const string FeatureChest = "FeatureChests";

        public const string CreditsChest = "CreditsChest";
        public const string AdvanceChest = "AdvanceChest";
        public const string SymbolPrice = "SymbolPrice";
        public const string CreditChestCollected = "CreditChestCollected";
        public const string CollapseMeter = "CollapseMeter";
        public const string AdvanceChestActivated = "AdvanceChestActivated";
        public const string Multiplier = "Multiplier";
        public const string WildReel = "WildReel";
    }
}
