/*
 * Holds the single action name used to update unplayed features.
 */
namespace Solrivex.Features.UplayedFeatures
{
    public static class UnplayedFeaturesConstants
    {
        public static class Actions
        {
            public const string UpdateUnplayedFeatureAction = "update_unplayed_features";
        }
    }
}
