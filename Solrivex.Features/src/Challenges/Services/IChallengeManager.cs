/*
 * Contract for the object that owns challenge state. It is initialised from a config DTO,
 * refreshes config and progress, rewards or skips tasks, starts new challenges, and raises events
 * when state, enablement, start, reward or ending change. UpdateChallengeState takes the progress
 * DTO plus a fromSpin flag. SyncLock exposes a plain object that callers can lock on, and
 * SuspendUpdates can be set from outside.
 */
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;
using System;
using System.Threading.Tasks;

namespace Solrivex.Features.Challenges.Services
{
    public interface IChallengeManager
    {
        /// <summary>
        /// Takes the raw config DTO, while Config exposes the services-level Challenge type.
        /// </summary>
        void Init(ChallengeConfigDTO config);
        Challenge Config { get; }

        bool Enabled { get; }

        bool IsConfigValid { get; }
        bool IsVip { get; }

        Task<ChallengeRewardResponse> RewardChallenge();
        Task<ChallengeTaskRewardResponse> RewardActiveTask();

        Task SkipActiveTask();

        bool HasMoreChallenges { get; }
        bool OnlyHasMoreChallenges { get; }
        Task StartNewChallenge();
        object SyncLock { get; }

        void ProcessStateChanges();

        ChallengeState GetChallengeState();

        event Action<ChallengeState> ChallengeStateChanged;
        event Action<int> ChallengeEnding;
        event Action<bool> EnableChanged;

        Task UpdateChallengeState(ChallengeProgressDTO progress, bool fromSpin);

        Task RefreshChallengeConfig(bool startNew = false);

        void OnLobbyRequest();
        Task ProgressClientTask(long taskId, int count = 1);

        Task TryProgressInviteTask(int number);

        bool SuspendUpdates { get; set; }

        bool FeatureEnabled { get; }

        event Action ChallengeStarted;
        event Action ChallengeRewarded;

        ChallengeDisplayState DisplayState { get; }

        void ResetPopupNotification();

        bool NeedNotification();

        void DisableChallenge();

        Task Initialize();

        ChallengeState State { get; }

        bool IsChallengeAvailableForMachine(string machineId);
    }
}
