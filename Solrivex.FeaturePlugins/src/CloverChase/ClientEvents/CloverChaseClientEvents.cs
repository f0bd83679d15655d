/*
 * Reports Clover Chase user actions to the analytics service. Every event shares the event type
 * "clover_chase" and is told apart by a name constant. Popup, slot panel and reward methods send
 * the description of the value they are given, while the toast and lobby icon methods send the
 * fixed values "displayed" or "clicked".
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CloverChase.ClientEvents
{
    public class CloverChaseClientEvents : ICloverChaseClientEvents
    {
        /// <summary>
        /// Every method below tracks its event under this type; only the second name argument and
        /// the event value vary.
        /// </summary>
        public const string EventType = "clover_chase";
        public const string StartPopupName = "start_popup";
        public const string InfoPopupName = "info_popup";
        public const string InappName = "inapp";
        public const string RewardRoundName = "reward_round";
        public const string RewardChallengeName = "reward_challenge";
        public const string EndPopupName = "end_popup";
        public const string LobbyIconName = "lobby_icon";
        public const string DescriptionToastName = "toast_description";
        public const string IncreaseBetToastName = "toast_increase_bet";
        public const string WinMoreToastName = "toast_win_more";
        public const string SlotPanelName = "slot_panel";
        /// <summary>
        /// No method in this class sends DownloadName or InappName.
        /// </summary>
        public const string DownloadName = "scene_download";

        private readonly IAnalyticsService _analytics;

        public CloverChaseClientEvents(IAnalyticsService analytics)
        {
            _analytics = analytics;
        }

        public void StartPopup(StartCloverEventValue value)
        {
            // The event value is the description string of the passed value, not its raw form.
            _analytics.TrackEvent(new FluentClientEvent(EventType, StartPopupName).WithEventValue(value.GetDescription()));
        }

        public void InfoPopup(CloverInfoEventValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, InfoPopupName).WithEventValue(value.GetDescription()));
        }

        public void SlotPanel(CloverSlotPanelEventValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, SlotPanelName).WithEventValue(value.GetDescription()));
        }

        /// <summary>
        /// RewardRound, RewardChallenge and EndPopup take the same value type; only the event name
        /// tells them apart.
        /// </summary>
        public void RewardRound(CloverRewardValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, RewardRoundName).WithEventValue(value.GetDescription()));
        }

        public void RewardChallenge(CloverRewardValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, RewardChallengeName).WithEventValue(value.GetDescription()));
        }

        public void EndPopup(CloverRewardValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, EndPopupName).WithEventValue(value.GetDescription()));
        }

        public void DescriptionToast()
        {
            // Toast events carry no caller data; the value is always "displayed".
            _analytics.TrackEvent(new FluentClientEvent(EventType, DescriptionToastName).WithEventValue("displayed"));
        }

        public void BetToast()
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, IncreaseBetToastName).WithEventValue("displayed"));
        }

        public void WinMoreToast()
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, WinMoreToastName).WithEventValue("displayed"));
        }

        public void LobbyIconClick()
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, LobbyIconName).WithEventValue("clicked"));
        }
    }
}
