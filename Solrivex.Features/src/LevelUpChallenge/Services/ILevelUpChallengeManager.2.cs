/*
 * Declares the level-up challenge state and progress, the time left for the challenge and for its
 * bonus, and awaitable bonus calls to start, play or postpone. It also has a state deletion call,
 * three trigger and send calls, and three events.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Levelup.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.LevelUpChallenge.Services
{
    public interface ILevelUpChallengeManager
    {
        LevelUpChallengeStateDTO State { get; }
        LevelUpChallengeProgressDTO Progress { get; set; }
        string UserId { get; }
        bool Enabled { get; }

        TimeSpan TimeToEnd { get; }

        /// <summary>
        /// DrawDisabled is read-write, whereas Enabled is read-only.
        /// </summary>
        bool DrawDisabled { get; set; }
        TimeSpan TimeToBonusEnd { get; }

        Task Refresh();
        Task PostponeBonus();
        Task<LevelUpBonusInfoDTO> StartBonus();
        Task<LevelUpBonusResultDTO> PlayBonus();
        Task DeleteState();
        void TriggerChallenge();
        void SendLastLevelEvent();
        void SendHalfGoalProgressEvent();

        event Action ChallengeTriggered;
        event Action OneLevelLeft;
        event Action HalfGoalProgress;
    }
}
