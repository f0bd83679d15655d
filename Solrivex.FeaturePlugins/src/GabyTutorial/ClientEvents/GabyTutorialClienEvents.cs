/*
 * Sends tutorial analytics. Each of the three methods builds a FluentClientEvent with the shared
 * type "gaby_tutorial", a name for the lobby, slot or level-up tutorial, the description text of
 * the given enum value, and optional extra parameters. The event is then handed to the analytics
 * service.
 */
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GabyTutorial.ClientEvents
{
    internal class GabyTutorialClienEvents : IGabyTutorialClientEvents
    {
        public const string EventType = "gaby_tutorial";
        public const string EventNameLobby = "gaby_tutorial_lobby";
        public const string EventNameSlot = "gaby_tutorial_slot";
        public const string EventNameLevelUp = "gaby_tutorial_level_up";

        private readonly IAnalyticsService _analyticsService;

        public GabyTutorialClienEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// additionalParams is passed through unchanged, including null; the slot start handler
        /// sends its step list here.
        /// </summary>
        public void LobbyTutorial(GabyTutorialLobbyEventValue value, string additionalParams = null)
        {
            _analyticsService.TrackEvent(
                    new FluentClientEvent(EventType, EventNameLobby)
                    .WithEventValue(value.GetDescription())
                    .WithAdditionalParams(additionalParams));
        }

        /// <summary>
        /// The event value is the description of the enum member, not its name.
        /// </summary>
        public void SlotTutorial(GabyTutorialSlotEventValue value, string additionalParams = null)
        {
            _analyticsService.TrackEvent(
                    new FluentClientEvent(EventType, EventNameSlot)
                    .WithEventValue(value.GetDescription())
                    .WithAdditionalParams(additionalParams));
        }

        public void LevelUpTutorial(GabyTutorialLevelUpEventValue value, string additionalParams = null)
        {
            _analyticsService.TrackEvent(
                    new FluentClientEvent(EventType, EventNameLevelUp)
                    .WithEventValue(value.GetDescription())
                    .WithAdditionalParams(additionalParams));
        }
    }
}
