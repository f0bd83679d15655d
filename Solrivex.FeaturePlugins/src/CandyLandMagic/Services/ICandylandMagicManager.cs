/*
 * Declares the candyland magic service, which inherits IRefreshService and
 * IHeadlineManagerWithPiggy. It exposes state, timers and settings, and it raises events for
 * snowflakes, progress and feature end. Async calls cover the daily bonus, Progress, UpdateQB and
 * the next cycle, and the chip challenge helpers take a CashInVegasChipChallengeDTO. Three
 * properties are settable, so callers share that state through this interface.
 */
using System;
using System.Collections.Generic;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common;
using Solrivex.Network.Api.CandyLandMagic.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.CandylandMagic.Services
{
   

    public interface ICandylandMagicManager : IRefreshService, IHeadlineManagerWithPiggy
    {
        bool Enabled { get; }
       
        CandyLandMagicStateDTO State { get; }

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
        /// <summary>
        /// Takes the state as an argument instead of reading State, so a caller can count
        /// snowflakes from any state DTO it holds.
        /// </summary>
        int GetSnowflakesCount(CandyLandMagicStateDTO state);
        System.Threading.Tasks.Task CollectDailyBonus();
        System.Threading.Tasks.Task<CandyLandMagicProgressResultDTO> Progress();
        System.Threading.Tasks.Task UpdateQB();
        System.Threading.Tasks.Task StartNextCycle();
        bool ProcessNewSnowflakes(int amount, HeadlinePiggyBankUpdateInfoDTO piggyUpdate);
        TimeSpan GetChipChallengeTimeToEnd(CashInVegasChipChallengeDTO challenge);
        /// <summary>
        /// Each of the four tooltip checks has a similarly named flag key under
        /// CandylandMagicConstants.StoredProperties.
        /// </summary>
        System.Threading.Tasks.Task<bool> ChallengeEndTooltipIsShown(CashInVegasChipChallengeDTO challenge);
        System.Threading.Tasks.Task<bool> ChallengeKeepTrackTooltipIsShown(CashInVegasChipChallengeDTO challenge);
        System.Threading.Tasks.Task<bool> ChallengeFirstWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge);
        System.Threading.Tasks.Task<bool> ChallengeSecondWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge);
    }
}
