/*
 * Declares dice client events: PopupEvent pairs a DicePopupName with a DicePopupEventValue, and
 * TrackMissionRewarded takes four plain strings.
 */
namespace Solrivex.FeaturePlugins.Dice.ClientEvents {
    public interface IDiceClientEvents
    {
        void IndicatorEvent(DicePanelEventValue eventName);

        void PopupEvent(DicePopupName name, DicePopupEventValue eventValue);

        void TrackMissionRewarded(string campaignId, string currentRoundId, string id, string type);

        void InappClicked();
    }
}
