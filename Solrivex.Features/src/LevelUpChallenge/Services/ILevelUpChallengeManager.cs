/*
 * Contract for the level-up challenge manager. It exposes server-backed challenge state and local
 * spin progress, the bonus calls (start, play, postpone, delete), computed countdowns, feature and
 * resource-bundle gates, and three events that UI code subscribes to.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.PaymentSituations;
using Solrivex.Network.Api.Levelup.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.LevelUpChallenge.Services
{
    public interface ILevelUpChallengeManager
    {
        /// <summary>
        /// In the shown implementation this is raised by TriggerChallenge and by Refresh when it
        /// clears an existing state.
        /// </summary>
        event Action ChallengeTriggered;
        event Action OneLevelLeft;
        event Action HalfGoalProgress;

        void SendLastLevelEvent();

        void TriggerChallenge();

        void SendHalfGoalProgressEvent();
        
        void UpdateProgress(LevelUpChallengeProgressDTO progress);

        Task<LevelUpBonusInfoDTO> StartBonus();

        Task<LevelUpBonusResultDTO> PlayBonus();

        Task PostponeBonus();

        Task DeleteState();

        Task Refresh();

        DateTime UpdateTime { get; }

        TimeSpan TimeToEnd { get; }

        /// <summary>
        /// Can be negative once the bonus window has passed; callers compare it against zero.
        /// </summary>
        TimeSpan TimeToBonusEnd { get; }

        LevelUpChallengeStateDTO State { get; }

        LevelUpChallengeProgressDTO Progress { get; set; }

        string UserId { get; }

        bool Enabled { get; }

        bool ResourceBundleShouldBeDownloaded { get; }

        bool IsResourceBundleReady { get; }

        bool DrawDisabled { get; set; }
    }
}
