/*
 * Shared constants for the Game99 components: the free-spin mode names compared with the
 * response's FreeSpinsInfo.Name, the settings for the win counter animation and the id of the text
 * nodes it updates, and the reel index that gets frozen.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99 {
    public class Game99Constants {
        public const string FreeSpinName = "free";
        public const string FreeSpinMermaidMapName = "freeSpinsMermaidMap";
        /// <summary>
        /// A free-spin round with this name makes the end popup count its total win up from
        /// StartValue.
        /// </summary>
        public const string FreeRespinName = "freeRespin";
        /// <summary>
        /// This is the Duration given to the win counter's interpolation action.
        /// </summary>
        public const int InterpolateTextActionDuration = 2500;
        public const int StartValue = 0;

        public const string TotalWinText = "total_win_text";

        public const int MaxCollectCount = 415;
        public static readonly decimal OnePercent = 0.01M;
        public static readonly decimal OneHundredPercent = 1M;

        public const string SymbolCountGroup = "SymbolCount";
        public const string MapProgressGroup = "BonusProgress";
        public const string OverLimitGroup = "OverLimit";
        public const string SymbolCountOverLimitGroup = "SymbolCountOverLimit";

        /// <summary>
        /// This is the reel frozen in the mermaid map mode, and every row of it is redrawn.
        /// </summary>
        public const int FreezeReelIndex = 2;
        public const int FreezeIconId = 14;

        public const int FirstStepIndex = 0;
        public const int LastStepIndex = 19;

        public const string CastleMultiplierGroup = "CastleMultiplier";
        public const string CastleMultiplierRangeGroup = "CastleMultiplierRange";

        public const string MultiplierTextNode = "multiplier_txt";

        public const string SymbolPriceGroup = "SymbolPrice";
    }
}
