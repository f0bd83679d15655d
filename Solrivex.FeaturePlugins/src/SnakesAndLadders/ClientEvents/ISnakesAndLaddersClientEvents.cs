/*
 * Client event contract for snakes and ladders. It reports icon download success and failure with
 * a task URI and elapsed TimeSpan, panel indicator events, popup events and in-app clicks, plus
 * the enums those calls take.
 */
using System;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents
{
    public interface ISnakesAndLaddersClientEvents
    {
        void DownloadIconFailed(string taskUri, TimeSpan timeSpan);
        void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);
        void IndicatorEvent(SnakesAndLaddersPanelEventValue eventName);
        void PopupEvent(SnakesAndLaddersPopupName name, SnakesAndLaddersPopupEventValue eventValue);
        void InappClicked();
    }

    /// <summary>
    /// Collapsed is set to 0 and the rest follow in order, so BeforeEndToast is 4.
    /// </summary>
    public enum SnakesAndLaddersPanelEventValue
    {
        [Description("collapsed")]
        Collapsed = 0,
        [Description("expanded")]
        Expanded,
        [Description("clicked")]
        Clicked,
        [Description("banner_clicked")]
        BannerClicked,
        [Description("before_end_toast")]
        BeforeEndToast
    }

    /// <summary>
    /// Stop, the last member, is 5. LongTouch and Stop have no counterpart in the scratch-card
    /// popup actions.
    /// </summary>
    public enum SnakesAndLaddersPopupEventValue
    {
        [Description("displayed")]
        Displayed = 0,
        [Description("closed")]
        Closed,
        [Description("click")]
        Click,
        [Description("long_touch")]
        LongTouch,
        [Description("buy")]
        Buy,
        [Description("stop")]
        Stop
    }

    public enum SnakesAndLaddersPopupName
    {
        /// <summary>
        /// MainPopup carries just popup, not main_popup as in the scratch-card and side-bet enums.
        /// </summary>
        [Description("popup")]
        MainPopup = 0,
        [Description("win")]
        Win,
        [Description("end")]
        End,
        [Description("sure")]
        Sure,
        [Description("info")]
        Info,
        [Description("rounds_map")]
        RoundsMap,
        [Description("jackpot")]
        Jackpot,
        [Description("jackpot_prize")]
        JackpotPrize,
        [Description("prize")]
        Prize,
        [Description("complete")]
        Complete,
        [Description("new_round")]
        NewRound,
        /// <summary>
        /// NoRolls carries out_of_rolls, so the Description cannot be derived from the member name.
        /// </summary>
        [Description("out_of_rolls")]
        NoRolls,
        [Description("restart")]
        Restart
    }
}
