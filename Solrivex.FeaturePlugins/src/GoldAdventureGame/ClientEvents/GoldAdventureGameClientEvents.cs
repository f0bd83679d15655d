/*
 * Sends analytics events for the gold adventure game. Each public method builds a
 * FluentClientEvent under the shared EventType category with a fixed event name per screen,
 * attaches the string from the argument's GetDescription() as the event value, and hands it to the
 * injected analytics service. The class holds no state beyond that service, so its methods can be
 * called in any order and any number of times, and each call tracks exactly one event.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents
{
    public class GoldAdventureGameClientEvents : IGoldAdventureGameClientEvents
    {
        /// <summary>
        /// Category string shared by every event sent from this class; changing it moves all of
        /// them to a different category in analytics.
        /// </summary>
        public const string EventType = "gold_adventure_game";
        /// <summary>
        /// Each event name below is paired with EventType, and analytics sees only these string
        /// values, so renaming a constant leaves reports unchanged while editing its value does
        /// not.
        /// </summary>
        public const string PanelEventName = "panel";
        public const string PanelTooltipEventName = "panel_tooltip";
        public const string BannerEventName = "banner";
        public const string InfoPopupEventName = "info_popup"; 
        public const string CompleteRoundPopupEventName = "complete_round_popup";
        public const string CompleteAdventurePopupEventName = "complete_adventure_popup";
        public const string EndPrizeSpinPopupEventName = "end_prize_spins_popup";
        public const string EndCrmPopupEventName = "end_crm_popup";
        public const string GameBoardEventName = "game_board";


        /// <summary>
        /// Only dependency; every method passes its event through TrackEvent here.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;

        public GoldAdventureGameClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void Banner(GoldAdventureBannerEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, BannerEventName).WithEventValue(value.GetDescription()));
        }

        /// <summary>
        /// The round and adventure popups take the same value type as InfoPopup, EndCrmPopup and
        /// EndPrizeSpinPopup, so the event name is the only thing that tells these five apart.
        /// </summary>
        public void CompeteRoundPopup(GoldAdventureGamePopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, CompleteRoundPopupEventName).WithEventValue(value.GetDescription()));
        }

        public void CompeteAdventurePopup(GoldAdventureGamePopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, CompleteAdventurePopupEventName).WithEventValue(value.GetDescription()));
        }

        public void InfoPopup(GoldAdventureGamePopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, InfoPopupEventName).WithEventValue(value.GetDescription()));
        }

        public void EndCrmPopup(GoldAdventureGamePopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EndCrmPopupEventName).WithEventValue(value.GetDescription()));
        }

        public void EndPrizeSpinPopup(GoldAdventureGamePopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EndPrizeSpinPopupEventName).WithEventValue(value.GetDescription()));
        }

        public void GameBoard(GoldAdventureGameBoardEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, GameBoardEventName).WithEventValue(value.GetDescription())); 
        }

        public void SlotPanel(GoldAdventureSlotPanelEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, PanelEventName).WithEventValue(value.GetDescription()));
        }

        /// <summary>
        /// Tooltip interactions are recorded under panel_tooltip, not panel, so they stay distinct
        /// from SlotPanel events.
        /// </summary>
        public void SlotPanelTooltip(GoldAdventureSlotPanelTooltipEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, PanelTooltipEventName).WithEventValue(value.GetDescription()));
        }
    }
}
