/*
 * Client event contract for the war feature covering icon download results, panel indicator
 * events, popup events and in-app clicks, with enums for panel actions, popup actions and popup
 * names.
 */
using System;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.War.ClientEvents
{
    public interface IWarClientEvents
    {
        void DownloadIconFailed(string taskUri, TimeSpan timeSpan);
        void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);
        void IndicatorEvent(WarPanelEventValue eventName);
        void PopupEvent(WarPopupName name, WarPopupEventValue eventValue);
        void InappClicked();
    }

    /// <summary>
    /// Same members as the snakes-and-ladders panel enum, ending with BeforeEndToast at 4.
    /// </summary>
    public enum WarPanelEventValue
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
    /// Only four popup actions, from Displayed at 0 to Buy at 3.
    /// </summary>
    public enum WarPopupEventValue
    {
        [Description("displayed")]
        Displayed = 0,
        [Description("closed")]
        Closed,
        [Description("click")]
        Click,
        [Description("buy")]
        Buy
    }

    /// <summary>
    /// Twenty popup names, numbered 0 to 19 in order. MainPopup carries just popup.
    /// </summary>
    public enum WarPopupName
    {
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
        [Description("out_of_spades")]
        OutOfSpades,
        [Description("restart")]
        Restart,
        [Description("grand_prize")]
        GrandPrize,
        [Description("war")]
        War,
        [Description("collection")]
        Collection,
        [Description("bounty_prize")]
        BountyPrize,
        [Description("rank_prize")]
        RankPrize,
        [Description("suite_prize")]
        SuitePrize,
        [Description("draw")]
        Draw,
        /// <summary>
        /// New names added after PersonalOffer keep every existing number, while inserting one
        /// earlier shifts all that follow.
        /// </summary>
        [Description("personal_offer")]
        PersonalOffer
    }
}
