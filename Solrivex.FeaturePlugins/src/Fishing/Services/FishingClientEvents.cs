/*
 * Builds analytics events under the Fishing category and hands them to the analytics service. Most
 * events are tagged with two ids read from the fishing service state at the moment of the call:
 * the campaign id as feature id and the current round id as subfeature. Simple UI actions go
 * through two private factories, one of which also attaches an event value. Progress and mission
 * events attach a serialized anonymous object as additional parameters instead.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Network;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;

namespace Solrivex.FeaturePlugins.Fishing.Services
{
    [UsedImplicitly]
    public class FishingClientEvents : IFishingClientEvents
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IFishingService _fishingService;
        private readonly ISerializer _serializer;

        public FishingClientEvents(IAnalyticsService analyticsService, IFishingService fishingService,
            ISerializer serializer)
        {
            _analyticsService = analyticsService;
            _fishingService = fishingService;
            _serializer = serializer;
        }

        public void TrackMainPageOpen()
        {
            TrackEvent("main_page", "opened");
        }

        public void TrackMainPageClosed()
        {
            TrackEvent("main_page", "closed");
        }

        /// <summary>
        /// Tutorial start and end events carry only the campaign id; unlike the other events they
        /// have no round subfeature.
        /// </summary>
        public void TrackTutorialStarted()
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent("Fishing", "tutorial_started")
                    .WithFeatureId(_fishingService.State.CampaignId.ToString()));
        }

        public void TrackTutorialEnded()
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent("Fishing", "tutorial_ended")
                    .WithFeatureId(_fishingService.State.CampaignId.ToString()));
        }

        public void TrackSpendHook(string hookType)
        {
            TrackEvent("spend_hooks", hookType);
        }

        /// <summary>
        /// Start and end are serialized together as one object with properties start and end. For
        /// example, 0.25 and 0.5 go out as a single additional-params payload rather than as the
        /// event value.
        /// </summary>
        public void TrackProgressUpdated(double start, double end)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent("Fishing", "progress_updated")
                    .WithAdditionalParams(_serializer.Serialize(new {start, end}))
                    .WithFeatureId(_fishingService.State.CampaignId.ToString())
                    .WithSubfeature(_fishingService.State.CurrentRoundId.ToString()));
        }

        public void TrackMissionRewarded(string id, string type)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent("Fishing", "mission_rewarded")
                    .WithAdditionalParams(_serializer.Serialize(new {id, type}))
                    .WithFeatureId(_fishingService.State.CampaignId.ToString())
                    .WithSubfeature(_fishingService.State.CurrentRoundId.ToString()));
        }

        /// <summary>
        /// Sent under the name piggy_clicked with no value, and the po impression follows the same
        /// pattern.
        /// </summary>
        public void TrackPiggyImpression()
        {
            TrackEvent("piggy_clicked");
        }

        public void TrackPoImpression()
        {
            TrackEvent("po_clicked");
        }

        public void TrackGetHook(string hookType)
        {
            TrackEvent("get_hook_clicked", hookType);
        }

        public void TrackAlbumClicked()
        {
            TrackEvent("album_clicked");
        }

        public void TrackInfoClicked()
        {
            TrackEvent("info_clicked");
        }

        /// <summary>
        /// The new round id is the event value, while the subfeature still comes from the service
        /// state's current round id at call time.
        /// </summary>
        public void TrackRoundChanged(int roundId)
        {
            TrackEvent("round_changed", roundId.ToString());
        }
        
        public void TrackPiggyBreak()
        {
            TrackEvent("break_clicked");
        }

        public void TrackBuyClicked(string option)
        {
            TrackEvent("buy_clicked", option);
        }

        public void TrackGiftCollected()
        {
            TrackEvent("gift_collected");
        }

        /// <summary>
        /// Public entry point for arbitrary name and value pairs; the page open and close methods
        /// use it with main_page as the name and opened or closed as the value.
        /// </summary>
        public void TrackEvent(string eventName, string eventValue)
        {
            _analyticsService.TrackEvent(CreateEventWithValue(eventName, eventValue));
        }

        /// <summary>
        /// Same as the two-argument overload, but the event carries no value.
        /// </summary>
        private void TrackEvent(string eventName)
        {
            _analyticsService.TrackEvent(CreateEvent(eventName));
        }
        
        /// <summary>
        /// Both factories read State once for each id, so the fishing service must have a non-null
        /// State before any tracking method is called, or they throw.
        /// </summary>
        private FluentClientEvent CreateEventWithValue(string eventName, string eventValue)
        {
            return new FluentClientEvent("Fishing", eventName)
                .WithEventValue(eventValue)
                .WithFeatureId(_fishingService.State.CampaignId.ToString())
                .WithSubfeature(_fishingService.State.CurrentRoundId.ToString());
        }

        private FluentClientEvent CreateEvent(string eventName)
        {
            return new FluentClientEvent("Fishing", eventName)
                .WithFeatureId(_fishingService.State.CampaignId.ToString())
                .WithSubfeature(_fishingService.State.CurrentRoundId.ToString());
        }
    }
}
