/*
 * Tracking contract for the fishing feature, with one call per tracked moment, from opening and
 * closing the main page to collecting gifts. TrackEvent is the general form and takes any event
 * name and value as strings.
 */
namespace Solrivex.FeaturePlugins.Fishing.Services
{
    public interface IFishingClientEvents
    {
        void TrackMainPageOpen();
        void TrackMainPageClosed();
        void TrackTutorialStarted();
        void TrackTutorialEnded();
        void TrackSpendHook(string hookType);
        void TrackProgressUpdated(double start, double end);
        void TrackMissionRewarded(string id, string type);
        void TrackPiggyImpression();
        void TrackPoImpression();
        void TrackGetHook(string hookType);
        void TrackAlbumClicked();
        void TrackInfoClicked();
        void TrackRoundChanged(int roundId);
        void TrackPiggyBreak();
        void TrackBuyClicked(string option);
        void TrackGiftCollected();
        void TrackEvent(string eventName, string eventValue);
    }
}
