/*
 * Declares client events for the prize wheel: icon download results, panel events and popup
 * events. Every enum value carries a Description string that is reported for it.
 */
using System;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.WheelOfWins.ClientEvents
{
    /// <summary>
    /// EventType is exposed so callers can read the event type used for this feature.
    /// </summary>
    public interface IWheelOfWinsClientEvents
    {
        string EventType { get; }
        /// <summary>
        /// Failure and success both receive the task URI and a TimeSpan.
        /// </summary>
        void DownloadIconFailed(string taskUri, TimeSpan timeSpan);
        void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan);
        void IndicatorEvent(WheelOfWinsPanelEventValue eventName);
        void PopupEvent(WheelOfWinsPopupName name, WheelOfWinsPopupEventValue eventValue);
    }

    public enum WheelOfWinsPanelEventValue
    {
        [Description("collapsed")]
        Collapsed = 0,
        [Description("expanded")]
        Expanded,
        [Description("clicked")]
        Clicked,
        [Description("banner_clicked")]
        BannerClicked,
        /// <summary>
        /// BeforeEndToast adds a value that the tournament panel enum does not have.
        /// </summary>
        [Description("before_end_toast")]
        BeforeEndToast
    }

    public enum WheelOfWinsPopupEventValue
    {
        [Description("displayed")]
        Displayed = 0,
        [Description("closed")]
        Closed,
        [Description("click")]
        Click
    }

    public enum WheelOfWinsPopupName
    {
        /// <summary>
        /// MainPopup reports "popup", not "main_popup" as the tournament and side bet popup enums
        /// do.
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
        Info
    }
}
