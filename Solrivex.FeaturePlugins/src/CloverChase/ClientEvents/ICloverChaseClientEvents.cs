/*
 * Declares one method per Clover Chase client event. Six methods take an enum value from this
 * namespace, three of them sharing CloverRewardValue, while LobbyIconClick and the three toast
 * methods take no arguments.
 */
namespace Solrivex.FeaturePlugins.CloverChase.ClientEvents
{
    public interface ICloverChaseClientEvents
    {
        void StartPopup(StartCloverEventValue value);
        void InfoPopup(CloverInfoEventValue value);
        void SlotPanel(CloverSlotPanelEventValue value);
        void RewardRound(CloverRewardValue value);
        void RewardChallenge(CloverRewardValue value);
        void EndPopup(CloverRewardValue value);
        void LobbyIconClick();
        void DescriptionToast();
        void BetToast();
        void WinMoreToast();
    }
}
