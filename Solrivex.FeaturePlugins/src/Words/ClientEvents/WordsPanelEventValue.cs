/*
 * Panel interactions reported through IWordsClientEvents.IndicatorEvent. Each member's Description
 * holds a lowercase snake_case label rather than the PascalCase member name, e.g. BannerClicked is
 * "banner_clicked".
 */
namespace Solrivex.FeaturePlugins.Words.ClientEvents
{
    using Shared.Utils;

    public enum WordsPanelEventValue
    {
        [Description("collapsed")]
        Collapsed,

        [Description("expanded")]
        Expanded,

        [Description("clicked")]
        Clicked,

        [Description("banner_clicked")]
        BannerClicked,

        [Description("before_end_toast")]
        BeforeEndToast,
    }
}
