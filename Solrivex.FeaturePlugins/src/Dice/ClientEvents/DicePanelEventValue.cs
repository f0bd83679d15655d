/*
 * Lists dice panel events; BannerClicked, carrying banner_clicked, is the only two-word value of
 * the four.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Dice.ClientEvents {
    public enum DicePanelEventValue {
        [Description("collapsed")]
        Collapsed,
        [Description("expanded")]
        Expanded,
        [Description("clicked")]
        Clicked,
        [Description("banner_clicked")]
        BannerClicked
    }
}
