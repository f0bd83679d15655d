/*
 * Holds scene file names as constants. IconScene builds a per-icon name from a template; for
 * example, IconScene(7) gives "icon_7_feature.scene". Values can only be read here, and no file is
 * loaded or checked.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants
{
    public static class Game176Scenes
    {
        private const string IconSceneTemplate = "icon_{0}_feature.scene";
        public const string Feature = "feature.scene";
        public const string FeatureChip = "chip_feature.scene";
        public const string FeatureMult = "feature_mult.scene";
        public const string FeatureExtraWilds = "feature_wilds.scene";
        public const string FeaturePicsSwap = "feature_swap_high_wilds.scene";
        public const string FeatureRemoveLows = "remove_low.scene";
        public const string FeatureTripleExtraWilds = "triple_feature_wilds.scene";
        public const string FeatureTriplePicsSwap = "triple_feature_swap_high_wilds.scene";
        public const string FeatureTripleRemoveLows = "triple_remove_low.scene";
        public const string Frame = "ramka.scene";
        public const string Map = "scene.scene";
        public const string Limo = "limo_feature.scene";

        public static string IconScene(int iconId) => string.Format(IconSceneTemplate, iconId);
    }
}
