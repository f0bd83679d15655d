/*
 * Contract for the side-bet service. It covers feature switches, the current info state, refresh,
 * per-machine task lookup at a given bet, payment-option creation and reward collection, with a
 * ChallengeActivated event next to a TriggerChallengeActivated method.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features;
using Solrivex.Features.Common;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.SideBet.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.SideBets.Dto;
using Solrivex.Shared.Utils;
using Newtonsoft.Json;
using static Solrivex.FeaturePlugins.SideBet.SideBetConstants.ClientProperties;
using static Solrivex.FeaturePlugins.SideBet.SideBetConstants.StoredProperties;

namespace Solrivex.FeaturePlugins.SideBet.Services
{
    public interface ISideBetService
    {
        bool FeatureEnabled { get; }
        bool Enabled { get; }
        string DefaultTaskType { get; }
        SideBetsInfoStateDto State { get; }

        event Action ChallengeActivated;

        Task<SideBetsInfoStateDto> Refresh();
        Task<SideBetsStateDto> GetTasks(double currentBet, string machineId);
        Task<PaymentOptionDTO> CreatePaymentOption(SideBetsMachineTasksDto task, string taskRank);
        Task<SideBetsRewardDto> CollectReward(string machineId);
        void TriggerChallengeActivated();
        bool ShouldOpenSideBetFromInApp(IDictionary<string, string> inAppParameter);
        /// <summary>
        /// Unlike the other properties, GameIconsModels has a setter, so callers can replace the
        /// whole string-keyed map.
        /// </summary>
        Dictionary<string, List<GameIconModel>> GameIconsModels { get; set; }
    }

    /// <summary>
    /// No member sets a value, so AnyWin is 0 and RespinRound is 3. The Description strings are
    /// upper-case tokens, unlike the member names.
    /// </summary>
    public enum SideBetTaskType
    {
        [Description("ANY_COINS_WIN")]
        AnyWin,

        [Description("BIG_WIN")]
        BigWin,

        [Description("FREE_SPINS")]
        FreeSpinRound,

        [Description("RESPIN")]
        RespinRound
    }
}
