/*
 * Lists slot panel events; BtnHide and BtnShow carry btn_hide and btn_show, while the other three
 * carry the lower-case member name.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CloverChase.ClientEvents
{
    public enum CloverSlotPanelEventValue
    {
        [Description("clicked")]
        Clicked,
        [Description("hidden")]
        Hidden,
        [Description("displayed")]
        Displayed,
        [Description("btn_hide")]
        BtnHide,
        [Description("btn_show")]
        BtnShow
    }
}
