/*
 * String identifiers for the scene types used when loading marketing resources, such as universal
 * items, level popups, feature logos and battle pass items.
 */
namespace Solrivex.Features.Common.MarketingResources
{
    public static class SceneTypeConstants
    {
        public const string UniversalItem = "universal_item";
        public const string UniversalItemCut = "universal_item_cut";
        public const string LevelMapPopupItem = "level_popup";
        public const string EndlessOfferItem = "endlessOffer";
        public const string FeatureLogo = "logo";
        public const string BattlePassItem = "battle_pass";
    }
}
