/*
 * Contract for a board-game feature service that exposes its state DTO, readiness, time left and
 * settable completion flags. It also offers async refresh, spin, reward-collect, new-round and
 * restart calls, and two change events.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Network.Api.BoardGame.Dto;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Services
{
    public interface IGoldAdventureGameService
    {
        bool ResourceBundleReady { get; }

        bool Enabled { get; }

        BoardGameStateDTO State { get; }

        TimeSpan TimeToEnd { get; }

        bool RoundCompleted { get; set; }
        bool AdventureCompleted { get; set; }
        bool NeedToShowEndCrmPopup { get; set; }
        bool PrizeSpinsIsAboutToStart { get; set; }
        string CompletedGameId { get; set; }

        string GiftToken { get;}

        /// <summary>
        /// SemaphoreSlim supports WaitAsync, so a caller can hold it across awaits, which a lock
        /// statement cannot contain.
        /// </summary>
        SemaphoreSlim RefreshStateSemaphore { get; }

        Task Refresh();
        Task<BoardGameSpinDTO> DoSpin();
        Task<BoardGameRewardDTO> CollectRoundReward();

        Task<BoardGameStateDTO> StartNewRound();
        Task<BoardGameStateDTO> RestartCampaign();

        event Action StateUpdated;

        event Action ProgressUpdated;
    }
}
