/*
 * Panel interactions for XmasMagic, with the same members and labels as WordsPanelEventValue plus
 * EndingToast, labelled "ending_toast".
 */
namespace Solrivex.FeaturePlugins.XmasMagic.ClientEvents
{
    using Shared.Utils;

    public enum XmasMagicPanelEventValue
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
        EndingToast,
    }
}
