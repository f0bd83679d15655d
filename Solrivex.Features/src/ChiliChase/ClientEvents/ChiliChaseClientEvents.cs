/*
 * Sends chili chase analytics events through IAnalyticsService. Each event uses the chili_chase
 * event type, a constant name for what happened, and a value that is either an enum's description
 * or a fixed word such as displayed or clicked. Download events also record the URI as additional
 * params and the duration in milliseconds as the subfeature.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using JetBrains.Annotations;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ChiliChase.ClientEvents
{
    [UsedImplicitly]
    public class ChiliChaseClientEvents : IChiliChaseClientEvents
    {
        /// <summary>
        /// Shared event type for every event this class sends.
        /// </summary>
        public const string EventType = "chili_chase";

        /// <summary>
        /// Event names. Each public method below sends exactly one of them.
        /// </summary>
        public const string StartPopupName = "start_popup";
        public const string InfoPopupName = "info_popup";
        public const string InappName = "inapp";
        public const string RewardRoundName = "reward_round";
        public const string RewardChallengeName = "reward_challenge";
        public const string LobbyIconName = "lobby_icon";
        public const string BeforeEndToastName = "toast_before_end";
        public const string IncreaseBetToastName = "toast_increase_bet";
        public const string SlotPanelName = "slot_panel";
        public const string DownloadName = "scene_download";

        private readonly IAnalyticsService _analytics;
        
        public ChiliChaseClientEvents(IAnalyticsService analytics)
        {
            _analytics = analytics;
        }

        public void StartPopup(StartChiliEventValue value)
        {
            // GetDescription turns the enum value into its description string, which becomes the
            // event value.
            _analytics.TrackEvent(new FluentClientEvent(EventType, StartPopupName).WithEventValue(value.GetDescription()));
        }

        public void InfoPopup(ChiliInfoEventValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, InfoPopupName).WithEventValue(value.GetDescription()));
        }

        public void Inapp(ChiliInappValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, InappName).WithEventValue(value.GetDescription()));
        }

        public void SlotPanel(SlotPanelEventValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, SlotPanelName).WithEventValue(value.GetDescription()));
        }

        public void RewardRound(ChiliRewardValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, RewardRoundName).WithEventValue(value.GetDescription()));
        }

        public void RewardChallenge(ChiliRewardValue value)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, RewardChallengeName).WithEventValue(value.GetDescription()));
        }

        /// <summary>
        /// The duration goes into the subfeature field as a millisecond number string. For example,
        /// 1.5 seconds becomes 1500.
        /// </summary>
        public void DownloadFailed(string uri, TimeSpan duration)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, DownloadName)
                .WithEventValue("failed")
                .WithAdditionalParams(uri)
                .WithSubfeature(duration.TotalMilliseconds.ToString()));
        }

        /// <summary>
        /// Same shape as DownloadFailed, differing only in the succeeded value.
        /// </summary>
        public void DownloadSuccess(string uri, TimeSpan duration)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, DownloadName)
                .WithEventValue("succeeded")
                .WithAdditionalParams(uri)
                .WithSubfeature(duration.TotalMilliseconds.ToString()));
        }

        public void BeforeEndToast()
        {
            // Toast events carry no payload beyond the fixed displayed value.
            _analytics.TrackEvent(new FluentClientEvent(EventType, BeforeEndToastName).WithEventValue("displayed"));
        }

        public void BetToast()
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, IncreaseBetToastName).WithEventValue("displayed"));
        }

        public void LobbyIconClick()
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, LobbyIconName).WithEventValue("clicked"));
        }
    }
}
