/*
 * Lists fantastic race panel events: the five EndlessOffer panel strings plus banner_clicked,
 * placed fourth.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FantasticRace.ClientEvents
{
    public enum FantasticRacePanelEventValue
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
        [Description("ending_toast")]
        EndingToast
    }
}
