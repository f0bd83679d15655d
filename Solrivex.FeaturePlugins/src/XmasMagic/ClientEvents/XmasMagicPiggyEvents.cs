/*
 * Two enums with identical displayed and closed members, kept as separate types so that PiggyPopup
 * and PiggyInfoPopup each accept only their own values.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.ClientEvents
{
    using Shared.Utils;

    public enum XmasMagicPiggyPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,
    }

    public enum XmasMagicPiggyInfoPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,
    }
}
