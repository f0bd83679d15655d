/*
 * Declares the booster campaign state: an enabled flag, time left, the campaign config, the active
 * booster as a timed value, ready boosters, compensation ids and the current win state. Events
 * fire for active-booster and win-state changes. Update refreshes the state and UpdateState
 * accepts a new win state, with a lock and unlock pair for win-state updates. Activation and
 * compensation collection return collect results.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.BuzzerBooster
{
    public interface IBuzzerBoosterService
    {
        bool Enabled { get; }
        TimeSpan TimeToEnd { get; }
        BuzzerBoosterConfigResponse CampaignInfo { get; }
        TimedValue<BuzzerBoosterResponse> ActiveBoosterInfo { get; }
        List<BuzzerBoosterResponse> ReadyBoostersInfo { get; }
        List<string> CompensationBoosterIds { get; }
        BuzzerBoosterGameStateDTO CurrentWinState { get; }
        bool TimeAboutToEndTooltipShown { get; set; }
        event Action ActiveBoosterStateChanged;
        event Action WinStateChanged;
        Task Update();
        void UpdateState(BuzzerBoosterGameStateDTO state);
        void LockUpdateWinState();
        void UnlockUpdateWinState();
        void Reset();
        Task<BuzzerBoosterCollectResultResponse> ActivateBooster();
        Task<BuzzerBoosterCollectResultResponse> CollectBuzzerBoosterCompensations();
    }

    /// <summary>
    /// The Description strings are upper-case state names, such as STATE_ACTIVE for Active.
    /// </summary>
    public enum BuzzerBoosterStates
    {
        [Description("STATE_READY")] Ready,
        [Description("STATE_ACTIVE")] Active,
        [Description("STATE_COMPENSATION")] Compensation,
    }

    public enum BuzzerBoostMeResultType
    {
        BoostAndShare,
        Boost,
        Cancel,
    }
}
