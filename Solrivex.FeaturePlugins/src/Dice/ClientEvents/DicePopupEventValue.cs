/*
 * Lists the nine dice popup actions with lower-case strings; Click carries click rather than
 * clicked, and Buy sits beside the narrower BuyDice and BuyBooster.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Dice.ClientEvents {
    public enum DicePopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("click")]
        Click,
        [Description("buy_dice")]
        BuyDice,
        [Description("buy_booster")]
        BuyBooster,
        [Description("long_touch")]
        LongTouch,
        [Description("stop")]
        Stop,
        [Description("spin")]
        Spin,
        [Description("buy")]
        Buy
    }
}
