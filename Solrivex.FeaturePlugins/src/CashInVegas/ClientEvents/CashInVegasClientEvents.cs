/*
 * Builds analytics events for the cash_in_vegas feature and sends them through the injected
 * analytics service. Each public method creates one FluentClientEvent under the shared event type,
 * with its own event name and the string that GetDescription returns for the enum value passed in.
 * Map indexes go in the feature id slot. Step indexes and formatted progress go in the subfeature
 * slot. No state is kept apart from the analytics service, so the methods can be called in any
 * order.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CashInVegas.ClientEvents
{
    public class CashInVegasClientEvents : ICashInVegasClientEvents
    {
        /// <summary>
        /// Every event from this class is sent under this type. The name constants below tell the
        /// events apart inside it.
        /// </summary>
        public const string EventType = "cash_in_vegas";

        public const string EventNameMap = "map";
        public const string EventNameStepReward = "step_reward";
        public const string EventNameStationReward = "station_reward";
        public const string EventNameGrandPrizeReward = "grand_prize_reward";
        public const string EventNamePanel = "panel";
        public const string EventNameMysteryChip = "mystery_chip";
        public const string EventNameStartChallengePopup = "start_challenge_popup";
        public const string EventNameRewardChallengePopup = "reward_challenge_popup";

        private readonly IAnalyticsService _analyticsService;

        public CashInVegasClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Both optional strings are handed to the builder as they are, so when a caller omits them
        /// the builder receives null.
        /// </summary>
        public void CashInVegasMap(CashInVegasMapEventValue value, string additionalParams = null, string subFeature = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameMap)
                    .WithEventValue(value.GetDescription())
                    .WithAdditionalParams(additionalParams)
                    .WithSubfeature(subFeature)
            );
        }

        /// <summary>
        /// The map index becomes the feature id and the step index becomes the subfeature. Both are
        /// converted with int.ToString(), so map 2, step 7 is sent as "2" and "7".
        /// </summary>
        public void StepReward(CashInVegasStepRewardEventValue value, int mapIndex, int stepIndex)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameStepReward)
                    .WithEventValue(value.GetDescription())
                    .WithFeatureId(mapIndex.ToString())
                    .WithSubfeature(stepIndex.ToString())
            );
        }

        /// <summary>
        /// Uses the same field layout as StepReward, and only the event name differs. Reports that
        /// use the feature id or subfeature columns can read both events the same way.
        /// </summary>
        public void StationReward(CashInVegasStationRewardEventValue value, int mapIndex, int stepIndex)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameStationReward)
                    .WithEventValue(value.GetDescription())
                    .WithFeatureId(mapIndex.ToString())
                    .WithSubfeature(stepIndex.ToString())
            );
        }

        /// <summary>
        /// The grand prize, panel and mystery chip events carry only the event value, with no
        /// feature id or subfeature.
        /// </summary>
        public void GrandPrizeReward(CashInVegasGrandPrizeRewardEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameGrandPrizeReward)
                    .WithEventValue(value.GetDescription())
            );
        }

        public void CashInVegasPanel(CashInVegasPanelEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNamePanel)
                    .WithEventValue(value.GetDescription())
                );
        }

        public void MysteryChip(CashInVegasMysteryChipEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameMysteryChip)
                .WithEventValue(value.GetDescription())
            );
        }

        /// <summary>
        /// The "{0:0.0}" format keeps one decimal digit, rounded, so progress 0.46 is sent as "0.5"
        /// and 1 as "1.0". string.Format uses the current culture, so the decimal separator follows
        /// it.
        /// </summary>
        public void StartChallengePopup(CashInVegasStartChallengePopupEventValue value, int mapIndex, double progress)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameStartChallengePopup)
                .WithEventValue(value.GetDescription())
                .WithFeatureId(mapIndex.ToString())
                .WithSubfeature(string.Format("{0:0.0}", progress))
            );
        }

        /// <summary>
        /// Formats its arguments the same way as StartChallengePopup, and only the event name
        /// differs.
        /// </summary>
        public void RewardChallengePopup(CashInVegasRewardChallengePopupEventValue value, int mapIndex, double progress)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameRewardChallengePopup)
                .WithEventValue(value.GetDescription())
                .WithFeatureId(mapIndex.ToString())
                .WithSubfeature(string.Format("{0:0.0}", progress))
            );
        }
    }
}
