/*
 * Two enums give each of five prize kinds a Description string and a Label string. The Description
 * strings are shared by both enums; the Label strings differ between them.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Solrivex.Shared.Utils;
using Newtonsoft.Json;
using Pulse.Utils;



namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public enum GoldAdventureMapPrizeColors
    {
        [Label("green")]
        [Description("COINS")]
        Coins,

        [Label("white")]
        [Description("WILD")]
        Wild,

        [Label("red")]
        [Description("WILD_REEL")]
        WildReel,

        [Label("yellow")]
        [Description("FREE_SPINS")]
        FreeSpins,

        [Label("blue")]
        [Description("EXTRA_TURN")]
        ExtraTurn,
    }

    /// <summary>
    /// Members line up with GoldAdventureMapPrizeColors by order, with values 0 to 4, so an int
    /// cast between the two enums keeps the prize kind. Reordering either enum breaks that.
    /// </summary>
    public enum GoldAdventureMapPrizeStates
    {
        [Label("coin")]
        [Description("COINS")]
        Coins,

        [Label("wild")]
        [Description("WILD")]
        Wild,

        [Label("wild_reel")]
        [Description("WILD_REEL")]
        WildReel,

        [Label("add_fs")]
        [Description("FREE_SPINS")]
        FreeSpins,

        [Label("extra_turn")]
        [Description("EXTRA_TURN")]
        ExtraTurn,
    }
}
