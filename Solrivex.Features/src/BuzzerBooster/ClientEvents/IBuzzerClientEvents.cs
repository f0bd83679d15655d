/*
 * Declares analytics calls for each booster UI surface. Each call takes its own enum of event
 * values, and the Description attribute on every member holds that value's snake_case string.
 * BeforeEndToast takes no value. The surfaces are the popups, the slot panel and the lobby icon.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.BuzzerBooster.ClientEvents
{
    public interface IBuzzerBoosterClientEvents
    {
        void AfterPurchasePopup(BuzzerAfterPurchaseEventValue value);
        void InfoPopup(BuzzerInfoEventValue value);
        void SlotPanel(BuzzerSlotPanelEventValue value);
        void BoostMePopup(BuzzerBoostMePopupEventValue value);
        void RewardPopup(BuzzerCollectPopupEventValue value);
        void CompensationPopup(BuzzerCollectPopupEventValue value);
        void BetterLuckPopup(BuzzerBetterLuckEventValue value);
        void LobbyIcon(BuzzerLobbyIconEventValue value);
        void BeforeEndToast();
    }

    public enum BuzzerAfterPurchaseEventValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed
    }

    public enum BuzzerBetterLuckEventValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed
    }

    public enum BuzzerBoostMePopupEventValue
    {
        [Description("displayed")] Displayed,
        [Description("boost")] Boost,
        [Description("use_later")] UseLater,
        [Description("closed")] Closed
    }

    /// <summary>
    /// Shared by RewardPopup and CompensationPopup, which both report only being displayed and
    /// collect.
    /// </summary>
    public enum BuzzerCollectPopupEventValue
    {
        [Description("displayed")] Displayed,
        [Description("collect")] Collect
    }

    public enum BuzzerInfoEventValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed,
        [Description("page_info")] InfoPage,
        [Description("page_main")] MainPage
    }

    public enum BuzzerLobbyIconEventValue
    {
        [Description("info_clicked")] InfoClicked,
        [Description("boost_clicked")] BoostClicked
    }

    /// <summary>
    /// The tooltip values cover showing, hiding and stepping to the next or previous booster. The
    /// panel's own displayed and hidden values sit alongside them.
    /// </summary>
    public enum BuzzerSlotPanelEventValue
    {
        [Description("show_tooltip")] ShowTooltip,
        [Description("hide_tooltip")] HideTooltip,
        [Description("tooltip_next_booster_clicked")] TooltipNextBoosterClicked,
        [Description("tooltip_previous_booster_clicked")] TooltipPreviousBoosterClicked,
        [Description("hidden")] Hidden,
        [Description("displayed")] Displayed
    }
}
