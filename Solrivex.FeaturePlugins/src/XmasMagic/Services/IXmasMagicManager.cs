/*
 * Core service contract for XmasMagic, refreshable through IRefreshService. It exposes the current
 * XmasMagicStateDTO, timing and tutorial settings, and several read-write flags. It counts and
 * processes snowflakes, collects piggy chips and the daily bonus, and advances progress and
 * cycles. It also answers per-challenge tooltip questions asynchronously. SnowflakesReceived,
 * ProgressUpdate and EndFeature notify listeners.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.XmasMagic.Services
{
    using Features.Common;
    using Solrivex.Network.Api.Slots.Dto;
    using Solrivex.Network.Api.XmasMagic.Dto;
    using System.Threading.Tasks;

    public interface IXmasMagicManager : IRefreshService
    {
        bool Enabled { get; }

        bool FeatureCheckerEnabled { get; }

        XmasMagicStateDTO State { get; }

        /// <summary>
        /// Keys are doubles, so a lookup hits only on exact equality. A bet computed as 0.1 + 0.2
        /// will not find a key stored as 0.3.
        /// </summary>
        Dictionary<double, string> BetChances { get; }

        double Qb { get; }

        TimeSpan TimeToEnd { get; }

        List<string> SessionMachines { get; }

        bool ShowTimer { get; }

        int TutorialStepDuration { get; }

        bool IsFeatureOpened { get; set; }

        DateTime ChipChallengeShownLastTime { get; set; }

        int RewardPopupDelayBeforeFlyingCoinsMilliseconds { get; }

        bool UseChipsInProgress { get; set; }

        event Action<SnowflakesReceivedArgs> SnowflakesReceived;

        event Action ProgressUpdate;

        event Action EndFeature;

        int GetSnowflakesCount(XmasMagicStateDTO state);

        void CollectPiggyChips(Dictionary<string, int> piggyChips);

        Task CollectDailyBonus();

        Task<XmasMagicProgressResultDTO> Progress();

        Task UpdateQB();

        Task StartNextCycle();

        /// <summary>
        /// Synchronous and returns a bool, unlike the Task-based collection methods.
        /// </summary>
        bool ProcessNewSnowflakes(int amount, HeadlinePiggyBankUpdateInfoDTO piggyUpdate);

        TimeSpan GetChipChallengeTimeToEnd(CashInVegasChipChallengeDTO challenge);

        Task<bool> ChallengeEndTooltipIsShown(CashInVegasChipChallengeDTO challenge);

        Task<bool> ChallengeKeepTrackTooltipIsShown(CashInVegasChipChallengeDTO challenge);

        Task<bool> ChallengeFirstWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge);

        Task<bool> ChallengeSecondWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge);
    }
}
