/*
 * Panel events for the galactic indicator, including two toasts tagged "before_end_toast" and
 * "ending_toast".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Galactic.ClientEvents
{
    public enum GalacticPanelEventValue
    {
        [Description("collapsed")] Collapsed,
        [Description("expanded")] Expanded,
        [Description("clicked")] Clicked,
        [Description("before_end_toast")] BeforeEndToast,
        [Description("ending_toast")] EndingToast
    }
}
