/*
 * Analytics vocabulary for a level map: why it opened and which popup an event concerns. An
 * interface reports display, tooltip, close, indicator click and popup events.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.LevelMap.ClientEvents
{
    public enum LevelMapOpenReason
    {
        [Description("user_open")]
        UserOpen,

        [Description("reward")]
        Reward,

        [Description("tutorial")]
        Tutorial,

        [Description("started_challenge")]
        StartedChallenge,

        [Description("elapsed_challenge")]
        ElapsedChallenge
    }

    public enum LevelMapPopup
    {
        [Description("piggy_unlock")]
        PiggyUnlock,

        [Description("piggy_almost_full")]
        PiggyAlmostFull,

        [Description("piggy_full")]
        PiggyFull,

        [Description("games_unlock")]
        GamesUnlock,

        [Description("gwheel_unlock")]
        GWheelUnlock,

        [Description("reward_challenge")]
        RewardChallenge,

        [Description("reward_level")]
        RewardLevel,

        [Description("map_completed")]
        MapCompleted
    }

    public interface ILevelMapClientEvents
    {
        /// <summary>
        /// The four flags match, by name, the LevelMapOpenReason members other than UserOpen.
        /// </summary>
        void LevelMapDisplayed(bool isTutorial, bool isReward, bool isElapsedChallenge, bool isStartedChallenge);
        void LevelMapTooltip(int level, string giftType);
        void LevelMapClosed();

        void IndicatorClicked();

        /// <summary>
        /// level defaults to -1 and the two strings default to null, so a caller can report a popup
        /// event with only the popup and value.
        /// </summary>
        void PopupEvent(LevelMapPopup popup,
            LevelMapPopupEventValue value,
            int level = -1,
            string additionalParams = null,
            string subfeature = null);
    }
}
