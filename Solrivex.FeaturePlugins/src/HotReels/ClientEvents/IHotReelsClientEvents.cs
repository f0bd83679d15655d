/*
 * Analytics contract for a hot reels feature. It reports download results, info and panel clicks,
 * and three popups that share one displayed, closed or collected enum.
 */
using System;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.HotReels.ClientEvents
{
    public enum HotReelsCrmPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("collected")]
        Collected
    }

    public enum HotReelsSlotPanelEventValue
    {
        [Description("clicked")]
        Clicked,

        [Description("hidden")]
        Hidden,

        [Description("displayed")]
        Displayed
    }

    public interface IHotReelsClientEvents
    {
        /// <summary>
        /// The failure and success calls take the same uri and TimeSpan duration, differing only in
        /// outcome.
        /// </summary>
        void TrackDownloadHotReelsFailed(string uri, TimeSpan duration);
        void TrackDownloadHotReelsSucceed(string uri, TimeSpan duration);
        void TrackHotReelsInfoClicked();
        void TrackHotReelsPanelClicked();
        void TrackHotReelsInfoPopup(HotReelsCrmPopupEventValue value);
        void TrackHotReelsGoalsAchievedPopup(HotReelsCrmPopupEventValue value);
        void TrackHotReelsCollectPrizePopup(HotReelsCrmPopupEventValue value);
    }
}
