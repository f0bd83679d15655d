/*
 * Carries the outcome of a level-up to whatever shows it: unlocked machines, the level-up and
 * unlock gifts, trigger parameters and flags for popups, level-map updates, the max-bet animation
 * and the gifts calendar. SomePopupRequired combines the large-popup flag with the three level-map
 * popup flags, while LevelMapFeatureRefreshRequired, LevelMapRewardWithAfterwardLevelNotification
 * and the remaining flags do not feed it.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public class LevelUpState
    {
        public List<Machine> Machines { get; set; }
        public LevelUpGift LevelUpGift { get; set; }
        public LevelUpGift UnlockGift { get; set; }
        public Dictionary<string, object> TriggerParams { get; set; }
        public bool IsLargePopupRequired { get; set; }
        public bool LevelMapRewardRequired { get; set; }
        public bool LevelMapFeatureRefreshRequired { get; set; }
        public bool LevelMapChallengeFinished { get; set; }
        public bool LevelMapChallengeStarted { get; set; }
        public bool LevelMapRewardWithAfterwardLevelNotification { get; set; }
        public bool IsLevelUpRequired { get; set; }
        public bool IsMaxBetAnimationEnabled { get; set; }
        public bool WillBeTriggered { get; set; }
        public bool GiftsCalendarOpenRequired { get; set; }

        /// <summary>
        /// True if any level-map popup flag is set; a feature refresh alone does not count.
        /// </summary>
        public bool SomeLevelMapPopupRequired =>
            LevelMapRewardRequired || LevelMapChallengeFinished || LevelMapChallengeStarted;

        public bool SomePopupRequired => IsLargePopupRequired || SomeLevelMapPopupRequired;

        /// <summary>
        /// A default instance asks for no level-up and no popup, with all references left null.
        /// </summary>
        public LevelUpState()
        {
            IsLevelUpRequired = false;
        }

        /// <summary>
        /// Parameters list levelMapChallengeStarted before levelMapChallengeFinished, the reverse
        /// of the property order, so positional callers must match this signature;
        /// isLevelUpRequired defaults to true, unlike the parameterless constructor.
        /// </summary>
        public LevelUpState(List<Machine> machines, LevelUpGift levelUpGift, LevelUpGift unlockGift,
            Dictionary<string, object> triggerParams, bool isLargePopupRequired, bool levelMapRewardRequired,
            bool levelMapFeatureRefreshRequired, bool levelMapChallengeStarted, bool levelMapChallengeFinished, bool levelMapRewardWithAfterwardLevelNotification,
            bool isMaxBetAnimationEnabled, bool willBeTriggered, bool giftsCalendarOpenRequired, bool isLevelUpRequired = true)
        {
            Machines = machines;
            LevelUpGift = levelUpGift;
            UnlockGift = unlockGift;
            TriggerParams = triggerParams;
            IsLargePopupRequired = isLargePopupRequired;
            LevelMapRewardRequired = levelMapRewardRequired;
            LevelMapFeatureRefreshRequired = levelMapFeatureRefreshRequired;
            LevelMapChallengeStarted = levelMapChallengeStarted;
            LevelMapChallengeFinished = levelMapChallengeFinished;
            LevelMapRewardWithAfterwardLevelNotification = levelMapRewardWithAfterwardLevelNotification;
            IsLevelUpRequired = isLevelUpRequired;
            GiftsCalendarOpenRequired = giftsCalendarOpenRequired;
            WillBeTriggered = willBeTriggered;
            IsMaxBetAnimationEnabled = isMaxBetAnimationEnabled;
        }
    }
}
