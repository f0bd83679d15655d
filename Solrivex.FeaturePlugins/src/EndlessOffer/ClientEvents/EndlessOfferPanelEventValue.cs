/*
 * Lists endless offer panel events; the last two carry before_end_toast and ending_toast, so toast
 * events share this enum with panel actions.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.EndlessOffer.ClientEvents
{
    public enum EndlessOfferPanelEventValue
    {
        [Description("collapsed")]
        Collapsed,
        [Description("expanded")]
        Expanded,
        [Description("clicked")]
        Clicked,
        [Description("before_end_toast")]
        BeforeEndToast,
        [Description("ending_toast")]
        EndingToast
    }
}
