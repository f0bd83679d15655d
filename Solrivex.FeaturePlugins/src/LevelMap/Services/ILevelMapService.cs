using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.LevelMap.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.LevelMap.Services
{
    /// <summary>
    /// Feature state service for the level progression map; members read cached state and the async
    /// members talk to the server.
    /// </summary>
    public interface ILevelMapService
    {
        /// <summary>
        /// Checks if LevelMap is supposed to be enabled (based on the remote parameters)
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// Current state of LevelMap
        /// </summary>
        LevelMapStateDTO State { get; }

        /// <summary>
        /// Result of a possible level up during the last spin
        /// </summary>
        LevelMapSpinResultDTO LastLevelUpEvent { get; }

        /// <summary>
        /// The last level in the LevelMap
        /// </summary>
        int EndLevel { get; }

        /// <summary>
        /// Shows if the current LevelMap has steps.
        /// </summary>
        bool HasActiveMap { get; }

        /// <summary>
        /// The highest map level whose reward has been granted, as kept by the service.
        /// </summary>
        int LastRewardedLevel { get; }

        /// <summary>
        /// The highest map level already shown to the user, kept apart from the rewarded level so
        /// display and reward can lag each other.
        /// </summary>
        int LastDisplayedLevel { get; }

        LevelMapChallengeDTO ActiveChallenge { get; }

        /// <summary>
        /// Time to challenge end
        /// </summary>
        TimeSpan TimeToChallengeEnd { get; }

        LevelMapChallengeDTO FinishedChallenge { get; }

        LevelMapChallengeDTO StartedChallenge { get; }

        DateTime UpdateTime { get; }
        
        bool IsNextBigLevelTooltipShown { get; }

        /// <summary>
        /// Records the level last shown on the map; awaited because the value is stored.
        /// </summary>
        Task UpdateLastDisplayedLevel(int level);

        Task UpdateLastRewardedLevel(int level);

        /// <summary>
        /// Reloads the level map state; the properties above reflect the new state only after this
        /// task completes.
        /// </summary>
        Task Refresh();

        LevelMapPositionInfo GetLevelMapPositionInfo();

        List<LevelMapStepDTO> GetBigStepsFilteringInvisiblePrizes();

        /// <summary>
        /// Retrieve the result of a possible level up during the last spin and erase it internally
        /// </summary>
        LevelMapSpinResultDTO GetAndClearLastLevelUpEvent();

        /// <summary>
        /// Returns the big step that comes before the given user level.
        /// </summary>
        LevelMapStepDTO GetBigStepBefore(int userLevel);

        /// <summary>
        /// Tells whether a reward popup is pending for the current level state.
        /// </summary>
        bool NeedRewardPopup();

        bool NeedFeatureRefreshAfterLevelUp();

        void CheckLastSeenLevelState();

        /// <summary>
        /// Retrieve the last finished challenge and remove it from the local storage
        /// </summary>
        LevelMapChallengeDTO GetAndClearFinishedChallenge();

        /// <summary>
        /// Retrieve the last started challenge and remove it from the local storage
        /// </summary>
        LevelMapChallengeDTO GetAndClearStartedChallenge();

        /// <summary>
        /// Marks the current elapsed challenge as already notified so it is not reported again.
        /// </summary>
        Task UpdateLastNotifiedElapsedChallenge();

        /// <summary>
        /// Returns an elapsed challenge that still needs a notification.
        /// </summary>
        LevelMapChallengeDTO GetElapsedChallengeToNotify();

        /// <summary>
        /// Calculate time to challenge end
        /// </summary>
        TimeSpan GetTimeToChallengeEnd(LevelMapChallengeDTO challenge, DateTime updateTime);

        /// <summary>
        /// Tells whether a level-up notification should follow the reward popup, so the two are
        /// shown in order.
        /// </summary>
        bool NeedLevelUpNotificationAfterRewardPopup();

        /// <summary>
        /// Raised as the active challenge nears its end.
        /// </summary>
        event Action ChallengeElapsing;

        event Action ChallengeElapsed;
    }
}
