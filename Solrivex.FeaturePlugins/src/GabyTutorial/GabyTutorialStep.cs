/*
 * Tutorial steps, each tagged with a Description name and a Label for its location: lobby for the
 * first three, slot for Spin and Bet, and level_up for LevelUpMap. Undefined has neither
 * attribute.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GabyTutorial
{
    public enum GabyTutorialStep
    {
        [Description("WelcomeBonus"), Label(new[] { "lobby" })]
        WelcomeBonus,
        [Description("HourlyBonus"), Label(new[] { "lobby" })]
        HourlyBonus,
        [Description("OpenGame"), Label(new[] { "lobby" })]
        OpenGame,
        [Description("Spin"), Label(new[] { "slot" })]
        Spin,
        [Description("Bet"), Label(new[] { "slot" })]
        Bet,
        [Description("LevelUpMap"), Label(new[] { "level_up" })]
        LevelUpMap,

        Undefined,
    }
}
