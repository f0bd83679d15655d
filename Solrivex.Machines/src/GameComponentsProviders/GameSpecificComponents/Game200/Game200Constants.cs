/*
 * Holds the group subtype strings, icon ids and JSON-configurable delays used by the Game200
 * components. The subtype strings are compared with SpecialSymbolGroup.SubType when groups are
 * filtered and recovered.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Json;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game200
{
    public class Game200Constants : BaseSlotFeatureConfig
    {
        /// <summary>
        /// Declared with new, so code that reaches it through Game200Constants gets this value
        /// instead of the base class member.
        /// </summary>
        public new static readonly string WatermarkPrize = "Watermark";
        public static readonly string CreditPrize = "Credit";
        public static readonly string FreeSpins = "FreeBonus";
        public static readonly string FinalPrize = "Final";
    

        public const int EmptyIcon = 15;
        public const int CreditIcon = 12;
        public const int FreeSpinsIcon = 14;
        public const int FullActivatorIcon = 1300;
        public const int ActivatorPosition = 5;

        /// <summary>
        /// Each delay defaults to 600 and is replaced when its JSON key is present.
        /// Game200SlotController waits the first two between prize steps.
        /// </summary>
        [JsonMember("betweenActivatorTransformAndPrizeAppear")]
        public int BetweenActivatorTransformAndPrizeAppear { get; set; } = 600;
        [JsonMember("betweenPrizeAppearAndPrizeCollect")]
        public int BetweenPrizeAppearAndPrizeCollect { get; set; } = 600;
        [JsonMember("betweenPrizeColllectAndActivatorCollect")]
        public int BetweenPrizeColllectAndActivatorCollect { get; set; } = 600;
    }
}
