/*
 * Reports candyland magic indicator, popup, in-app click and challenge popup events; the two
 * challenge calls also pass a map index and a double progress value.
 */
namespace Solrivex.FeaturePlugins.CandylandMagic.ClientEvents
{
    public interface ICandylandMagicClientEvents
    {
        void IndicatorEvent(CandylandMagicPanelEventValue eventName);
        void PopupEvent(CandylandMagicPopupName name, CandylandMagicPopupEventValue eventValue);
        void InappClicked();
        void StartChallengePopup(CandylandMagicStartChallengePopupEventValue value,int mapIndex,double progress);
        void RewardChallengePopup(CandylandMagicRewardChallengePopupEventValue value, int mapIndex, double progress);
    }
}
