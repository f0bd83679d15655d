/*
 * Game176 feature name strings: three single features and three triple variants. Each triple name
 * is the single name with tripleFeature_ inserted after Feature_.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants
{
    public static class Game176FeatureNames
    {
        public const string ExtraWilds = "Feature_extraWildsWild";
        public const string RemoveLow = "Feature_removeLowWild";
        public const string PicsSwap = "Feature_picsSwapWild";

        public const string TripleExtraWilds = "Feature_tripleFeature_extraWildsWild";
        public const string TripleRemoveLow = "Feature_tripleFeature_removeLowWild";
        public const string TriplePicsSwap = "Feature_tripleFeature_picsSwapWild";
    }
}
