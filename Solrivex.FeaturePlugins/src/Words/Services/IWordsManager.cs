/*
 * Service contract for the Words feature. It exposes the current WordsStateDTO and remaining
 * times, and refreshes state and bags asynchronously. It collects headline, word, board, bag,
 * duplicate and daily rewards, each returning its own DTO. InfoUpdated, BagsReceived and
 * EndFeature notify listeners, and BagsReceived names the bag colour as a WordsBagType.
 */
using System;

namespace Solrivex.FeaturePlugins.Words.Services
{
    using Network.Api.Words.Dto;
    using System.Threading.Tasks;

    public interface IWordsManager
    {
        bool Enabled { get; }

        bool FeatureCheckerEnabled { get; }

        WordsStateDTO State { get; }

        TimeSpan TimeToEnd { get; }

        TimeSpan TimeToDailyGift { get; }

        Task Refresh();

        Task<WordsRewardDTO> RewardHeadline();

        Task<OpenBagInfoWithStateDTO> OpenBag(int rank);

        Task<WordsRewardDTO> RewardWord(int boardId, int wordId);

        Task<WordsRewardDTO> RewardBoard(int boardId);

        Task<WordsDuplicatePrizeRewardDTO> CollectDuplicatePrize();

        Task<WordsDailyBagRewardDTO> CollectDailyBag();

        event Action InfoUpdated;

        event Action<WordsBagType> BagsReceived;

        event Action EndFeature;

        int TerminalWordDuration { get; }

        bool ShowTimer { get; }

        Task<bool> RefreshBags(int rank);
    }
}
