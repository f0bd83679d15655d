/*
 * Client event contract for the side-bet feature, with enums for popup names, popup actions and
 * panel actions. Both methods take an optional extra string that defaults to null.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SideBet.ClientEvents
{
    public interface ISideBetClientEvents
    {
        void PopupEvent(SideBetPopupName name, SideBetPopupEventValue eventValue, string additionalData = null);
        void PanelEvent(SideBetPanelEventValue eventValue, string additionalData = null);
    }

    /// <summary>
    /// Every enum here starts at 0 and numbers the rest in order, so InboxItem is 3 and
    /// StartSharing is 5.
    /// </summary>
    public enum SideBetPopupName
    {
        [Description("main_popup")]
        MainPopup = 0,
        [Description("win_popup")]
        WinPopup,
        [Description("loose_popup")]
        LoosePopup,
        [Description("inbox_item")]
        InboxItem
    }

    public enum SideBetPopupEventValue
    {
        [Description("displayed")]
        Displayed = 0,
        [Description("closed")]
        Closed,
        [Description("click")]
        Click,
        [Description("buy")]
        Buy,
        [Description("choose_task")]
        ChooseTask,
        [Description("start_sharing")]
        StartSharing
    }

    public enum SideBetPanelEventValue
    {
        [Description("minimized")]
        Minimized = 0,
        [Description("maximized")]
        Maximized,
        [Description("arrow_clicked")]
        ArrowClicked,
        [Description("click")]
        Click
    }
}
