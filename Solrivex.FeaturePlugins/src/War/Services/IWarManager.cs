/*
 * Contract for the war manager: feature switches, state, time left, async Refresh, Turn,
 * CollectRoundReward and StartNextCycle, a card-collection check, a bool-returning balance hook
 * and three events.
 */
using System;
using Solrivex.Features;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.War.Dto;
using System.Threading.Tasks;
using Solrivex.Common.Logging;
using Solrivex.FeaturePlugins.War.ClientEvents;
using static Solrivex.FeaturePlugins.War.ClientEvents.WarPanelEventValue;
using static Solrivex.FeaturePlugins.War.WarConstants.ClientProperties;

namespace Solrivex.FeaturePlugins.War.Services
{
    public interface IWarManager
    {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        WarStateDTO State { get; }
        TimeSpan TimeToEnd { get; }
        Task Refresh();
        Task<WarRewardDTO> Turn();
        Task<WarRewardDTO> CollectRoundReward();
        Task StartNextCycle();
        bool AllCardsCollected();
        event Action ProgressUpdate;
        /// <summary>
        /// Unlike the other two events, SpinProgressUpdate passes a double to its handlers.
        /// </summary>
        event Action<double> SpinProgressUpdate;
        event Action EndFeature;
        bool ProcessNewBalance(double addedBalance);
    }
}
