/*
 * Contract for the snakes-and-ladders manager. It exposes feature switches, current state, time
 * remaining and an auto-collect delay, with async Refresh, Dice, CollectRoundReward,
 * StartNextCycle and RefreshProgress calls and three change events.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Features;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.SnakesAndLadders;
using Solrivex.Network.Api.SnakesAndLadders.Dto;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using static Solrivex.FeaturePlugins.SnakesAndLadders.SnakesAndLaddersConstants.ClientProperties;
using Solrivex.Shared.Utils;
using Description = System.ComponentModel.DescriptionAttribute;
using Solrivex.Common.Logging;
using Solrivex.FeaturePlugins.ScratchCards.UI;
using static Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents.SnakesAndLaddersPopupEventValue;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Services
{
    public interface ISnakesAndLaddersManager
    {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        SnakesAndLaddersStateDTO State { get; }
        TimeSpan TimeToEnd { get; }
        /// <summary>
        /// The delay is an int counted in seconds, unlike the TimeSpan used for TimeToEnd.
        /// </summary>
        int DelayBeforeAutoCollectInSeconds { get; }
        Task Refresh();
        Task<SnakesAndLaddersRewardDTO> Dice();
        Task<SnakesAndLaddersRewardDTO> CollectRoundReward();
        Task<SnakesAndLaddersStateDTO> StartNextCycle();
        event Action ProgressUpdate;
        event Action SpinProgressUpdate;
        event Action EndFeature;
        /// <summary>
        /// RefreshProgress is the only call here that returns a bool, while StartNextCycle returns
        /// the new state DTO.
        /// </summary>
        Task<bool> RefreshProgress();
    }
}
