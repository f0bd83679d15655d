/*
 * Galactic manager contract that combines the headline piggy and refresh contracts. It carries the
 * state DTO, chip counts in total and per gem type, timing values in seconds for regular play,
 * worm holes and tooltips, and bet chances keyed by double. Async calls spend chips, progress with
 * state, start the next cycle and collect daily chips. ChipReceived, InfoUpdated and EndFeature
 * announce changes, and OnInfoUpdated is public so other classes can call it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common;
using Solrivex.Network.Api.GalacticAdventure.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.Galactic.Services
{
    public interface IGalacticManager : IHeadlineManagerWithPiggy, IRefreshService
    {
        bool Enabled { get; }
        GalacticAdventureStateDTO State { get; }
        
        int ChipCount { get; }
        int GetChipCount(GemType type);
        TimeSpan TimeToEnd { get; }
        DateTime WormHoleShownLastTime { get; set; }
        /// <summary>
        /// The keys are doubles, so a lookup matches only an exactly equal key. A bet value
        /// produced by arithmetic can therefore miss an entry that looks the same.
        /// </summary>
        Dictionary<double, string> BetChances { get; }
        double Qb { get; }
        bool ShowTimer { get; }
        int RegularDurationInSeconds { get; }
        int WormHoleDurationInSeconds { get; }
        int ShowWarningTooltipWormHoleInSeconds { get; }
        int ShowStableTooltipWormHoleInSeconds { get; }
        int TutorialStepDuration { get; }
        int EndingToastSecondsBeforeEnd { get; }
        
        Task<GalacticAdventureProgressResultDTO> UseChips(GemType gem);
        Task<GalacticAdventureProgressResultWithStateDTO> ProgressWithState(GemType gemType);
        event Action<GemReceivedArgs> ChipReceived;
        event Action<bool> InfoUpdated;
        event Action EndFeature;
        Task<Dictionary<double, string>> RefreshBetChancesForChips();

        /// <summary>
        /// This flag and the ones below have public setters, so callers write them directly rather
        /// than through a method.
        /// </summary>
        bool HasSpinsInCurrentRound { get; set; }
        List<string> SessionMachines { get; }
        bool IsGemOpening { get; set; }
        bool IsFeatureOpened { get; set; }
        Task<GalacticAdventureStateDTO> StartNextCycle();
        Task UpdateUser(GalacticAdventureProgressResultDTO result);
        bool ProcessNewChips(string chipType, int amount, HeadlinePiggyBankUpdateInfoDTO piggyUpdate);

        Task<string> CollectDailyChips();
        TimeSpan GetWormHoleTimeToEnd(WormHoleDTO wormHole);
        Task<bool> WormHoleEndTooltipIsShown(WormHoleDTO wormHole);
        Task<bool> WormHoleWarningTooltipIsShown(WormHoleDTO wormHole);
        Task<bool> WormHoleStableTooltipIsShown(WormHoleDTO wormHole);
        void OnInfoUpdated();
    }
}
