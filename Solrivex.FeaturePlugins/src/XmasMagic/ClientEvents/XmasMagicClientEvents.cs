/*
 * Turns XmasMagic feature actions into analytics events. Each public method builds a
 * FluentClientEvent from the shared event type and a per-method event name, adds a value and
 * sometimes extra fields, then passes it to the injected analytics service in one call. Enum
 * arguments become text through GetDescription, while durations, map indexes and progress are
 * formatted as strings. Apart from the service reference the class keeps no state, so its methods
 * can be called in any order.
 */
using System;

namespace Solrivex.FeaturePlugins.XmasMagic.ClientEvents
{
    using System;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Shared.Utils;

    public class XmasMagicClientEvents : IXmasMagicClientEvents
    {
        #region Constants

        /// <summary>
        /// Non-translatable. It does not depend on language. That's why we hard code it.
        /// Can not be moved to string map
        /// </summary>
        public const string EventType = "xmas_magic";

        /// <summary>
        /// Event name used by IndicatorEvent for the slot panel.
        /// </summary>
        public const string SlotPanelEventName = "indicator";
        public const string SlotPopupEventName = "popup";
        public const string DownloadEventName = "scene_download";
        public const string InAppName = "inapp";
        public const string EventNameStartChallengePopup = "start_challenge_popup";
        public const string EventNameRewardChallengePopup = "reward_challenge_popup";

        #endregion

        #region Fields
        private readonly IAnalyticsService _analyticsService;
        #endregion

        #region Constructor

        public XmasMagicClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The enum's description text, not its numeric value, is sent as the event value.
        /// </summary>
        public void IndicatorEvent(XmasMagicPanelEventValue eventName)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, SlotPanelEventName)
                .WithEventValue(eventName.GetDescription()));
        }

        /// <summary>
        /// Unlike the other methods, the event name comes from the popup enum's description rather
        /// than a constant, so one method covers several popups.
        /// </summary>
        public void PopupEvent(XmasMagicPopupName name, XmasMagicPopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, name.GetDescription())
                .WithEventValue(eventValue.GetDescription()));
        }

        /// <summary>
        /// The task URI goes into additional params, and the duration goes into the subfeature
        /// field as total milliseconds text, so 1.5 seconds is sent as "1500".
        /// </summary>
        public void DownloadIconFailed(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                    EventType,
                    DownloadEventName)
                .WithEventValue("failed")
                .WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));
        }

        /// <summary>
        /// Same layout as DownloadIconFailed, differing only in the "succeeded" value, so both
        /// outcomes share one event name.
        /// </summary>
        public void DownloadIconSucceeded(string taskUri, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                    EventType,
                    DownloadEventName)
                .WithEventValue("succeeded")
                .WithAdditionalParams(taskUri)
                .WithSubfeature(timeSpan.TotalMilliseconds.ToString()));

        }

        public void InappClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                    EventType,
                    InAppName)
                .WithEventValue("clicked"));
        }

        /// <summary>
        /// The map index becomes the feature id, and progress is rounded to one decimal place in
        /// the subfeature, so 0.456 is sent as "0.5" and 12 as "12.0".
        /// </summary>
        public void StartChallengePopup(XmasMagicStartChallengePopupEventValue value, int mapIndex, double progress)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                    EventType,
                    EventNameStartChallengePopup)
                .WithEventValue(value.GetDescription())
                .WithFeatureId(mapIndex.ToString())
                .WithSubfeature(string.Format("{0:0.0}", progress)));
        }

        /// <summary>
        /// Mirrors StartChallengePopup field for field under its own event name, so start and
        /// reward popups share the same value layout.
        /// </summary>
        public void RewardChallengePopup(XmasMagicRewardChallengePopupEventValue value, int mapIndex, double progress)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                    EventType,
                    EventNameRewardChallengePopup)
                .WithEventValue(value.GetDescription())
                .WithFeatureId(mapIndex.ToString())
                .WithSubfeature(string.Format("{0:0.0}", progress)));
        }

        #endregion
    }
}
