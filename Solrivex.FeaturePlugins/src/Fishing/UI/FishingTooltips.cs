/*
 * Holds one shared tooltip display duration and the keys of three fishing tooltips.
 */
namespace Solrivex.FeaturePlugins.Fishing.UI
{
    public static class FishingTooltips
    {
        public const float TooltipDuration = 4000f;

        public const string GetHooksTooltip = "Fishing.getHooksTooltip";
        public const string RaiseBetTooltip = "Fishing.raiseBetTooltip";
        public const string LastShotTooltip = "Fishing.lastShotTooltip";
    }
}
