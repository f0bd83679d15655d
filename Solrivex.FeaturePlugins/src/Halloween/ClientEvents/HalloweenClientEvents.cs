/*
 * Turns Halloween feature actions into analytics events. Each method builds a FluentClientEvent of
 * type halloween with one fixed event name and the description of the given value. Some methods
 * also add a map index, a step index or a progress figure. The event then goes to the injected
 * IAnalyticsService with both trailing arguments false. The class holds no state besides that
 * service, so its methods can be called in any order.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Halloween.ClientEvents
{
    public class HalloweenClientEvents : IHalloweenClientEvents
    {
        /// <summary>
        /// Shared with HalloweenPiggyClientEvents, so events from both classes carry the same type
        /// and differ only by event name.
        /// </summary>
        public const string EventType = "halloween";
        public const string EventNameMap = "map";
        public const string EventNameStepReward = "step_reward";
        public const string EventNameStationReward = "station_reward";
        public const string EventNameGrandPrizeReward = "grand_prize_reward";
        public const string EventNameMiniGameReward = "mini_game_reward";
        public const string EventNamePanel = "panel";
        public const string EventNameMysteryChip = "mystery_chip";
        public const string EventNameStartChallengePopup = "start_challenge_popup";
        public const string EventNameRewardChallengePopup = "reward_challenge_popup";
        /// <summary>
        /// Stored without a null check, so a null service surfaces only as a NullReferenceException
        /// on the first tracking call.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;

        public HalloweenClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// additionalParams and subFeature default to null and are passed through unchanged. This
        /// is the only method here that lets the caller supply the subfeature text directly.
        /// </summary>
        public void HeadlineMap(HalloweenMapEventValue value, string additionalParams = null,
            string subFeature = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameMap)
                .WithEventValue(value.GetDescription())
                .WithAdditionalParams(additionalParams)
                .WithSubfeature(subFeature), false, false);
        }

        /// <summary>
        /// Indexes are sent as text: mapIndex becomes the feature id and stepIndex the subfeature.
        /// For example, mapIndex 2 and stepIndex 7 give feature id 2 and subfeature 7.
        /// StationReward uses the same layout under station_reward.
        /// </summary>
        public void StepReward(StepRewardEventValue value, int mapIndex, int stepIndex)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameStepReward)
                .WithEventValue(value.GetDescription())
                .WithFeatureId(mapIndex.ToString())
                .WithSubfeature(stepIndex.ToString()), false, false);
        }

        public void StationReward(StationRewardEventValue value, int mapIndex, int stepIndex)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameStationReward)
                .WithEventValue(value.GetDescription())
                .WithFeatureId(mapIndex.ToString())
                .WithSubfeature(stepIndex.ToString()), false, false);
        }

        /// <summary>
        /// Sends only the event value, with no feature id or subfeature, as do MiniGameReward,
        /// HeadlinePanel and MysteryChip.
        /// </summary>
        public void GrandPrizeReward(GrandPrizeRewardEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameGrandPrizeReward)
                .WithEventValue(value.GetDescription()), false, false);
        }

        public void MiniGameReward(MiniGameRewardEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameMiniGameReward)
                .WithEventValue(value.GetDescription()), false, false);
        }

        public void HeadlinePanel(HalloweenPanelEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNamePanel)
                .WithEventValue(value.GetDescription()), false, false);
        }

        public void MysteryChip(MysteryChipEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameMysteryChip)
                .WithEventValue(value.GetDescription()), false, false);
        }

        /// <summary>
        /// progress is written with one decimal digit through the 0.0 format, so 0.37 becomes 0.4
        /// and 12 becomes 12.0. The interpolated string uses the current culture, so some locales
        /// produce a comma as the separator.
        /// </summary>
        public void StartChallengePopup(HalloweenStartChallengePopupEventValue value, int mapIndex, double progress)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameStartChallengePopup)
                .WithEventValue(value.GetDescription())
                .WithFeatureId(mapIndex.ToString())
                .WithSubfeature($"{progress:0.0}"), false, false);
        }

        /// <summary>
        /// Same layout as StartChallengePopup, reported under reward_challenge_popup.
        /// </summary>
        public void RewardChallengePopup(HalloweenRewardChallengePopupEventValue value, int mapIndex, double progress)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameRewardChallengePopup)
                .WithEventValue(value.GetDescription())
                .WithFeatureId(mapIndex.ToString())
                .WithSubfeature($"{progress:0.0}"), false, false);
        }
    }
}
