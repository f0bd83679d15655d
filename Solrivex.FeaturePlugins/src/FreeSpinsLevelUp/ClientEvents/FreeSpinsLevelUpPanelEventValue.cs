/*
 * Panel event values; Description strings give snake_case text, such as "banner_clicked".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.ClientEvents
{
    public enum FreeSpinsLevelUpPanelEventValue
    {
        [Description("clicked")] Clicked,
        [Description("banner_clicked")] BannerClicked
    }
}
