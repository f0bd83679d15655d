/*
 * Turns level-map user actions into analytics client events and sends each one through the
 * injected IAnalyticsService. Every event uses the "level_map" type, and the second constructor
 * argument picks the map, the indicator or a popup's description. Details go into the event value,
 * the feature id, the initiator, the subfeature or the additional parameters.
 */
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.LevelMap.ClientEvents
{
    public class LevelMapClientEvents : ILevelMapClientEvents
    {
        private readonly IAnalyticsService _analyticsService;

        public const string EventType = "level_map";
        public const string EventNameMap = "level_map";
        public const string EventNameIndicator = "indicator";

        public LevelMapClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Collects one description for each true flag, in the order tutorial, reward, elapsed
        /// challenge, started challenge. If no flag is set it records UserOpen instead. The list is
        /// joined with "|", so isTutorial and isReward give "&lt;Tutorial&gt;|&lt;Reward&gt;", and
        /// all false gives "&lt;UserOpen&gt;".
        /// </summary>
        public void LevelMapDisplayed(bool isTutorial, bool isReward, bool isElapsedChallenge, bool isStartedChallenge)
        {
            var eventValues = new List<string>();
            if (isTutorial) eventValues.Add(LevelMapOpenReason.Tutorial.GetDescription());
            if (isReward) eventValues.Add(LevelMapOpenReason.Reward.GetDescription());
            if (isElapsedChallenge) eventValues.Add(LevelMapOpenReason.ElapsedChallenge.GetDescription());
            if (isStartedChallenge) eventValues.Add(LevelMapOpenReason.StartedChallenge.GetDescription());
            if (eventValues.Count == 0) eventValues.Add(LevelMapOpenReason.UserOpen.GetDescription());

            _analyticsService.TrackEvent(new FluentClientEvent("level_map", "level_map")
                .WithEventValue("displayed").WithAdditionalParams(string.Join("|", eventValues)));
        }

        /// <summary>
        /// The level number goes into the feature id and the gift type into the subfeature, under
        /// the event value "tooltip".
        /// </summary>
        public void LevelMapTooltip(int level, string giftType)
        {
            _analyticsService.TrackEvent(new FluentClientEvent("level_map", "level_map")
                .WithEventValue("tooltip").WithFeatureId(level.ToString()).WithSubfeature(giftType));
        }

        public void LevelMapClosed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent("level_map", "level_map")
                .WithEventValue("closed"));
        }

        public void IndicatorClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent("level_map", EventNameIndicator)
                .WithEventValue("clicked"));
        }

        /// <summary>
        /// The initiator is the level as text only when level is above zero. The default of -1, or
        /// 0, sends an empty string. additionalParams and subfeature are passed to the builder
        /// unchanged, even when null.
        /// </summary>
        public void PopupEvent(LevelMapPopup popup, LevelMapPopupEventValue value, int level = -1, string additionalParams = null, string subfeature = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent("level_map", popup.GetDescription())
                .WithEventValue(value.GetDescription())
                .WithInitiator(level > 0 ? level.ToString() : "")
                .WithAdditionalParams(additionalParams)
                .WithSubfeature(subfeature));
        }
    }
}
