/*
 * Contract for the scratch-card feature service, extending IRefreshService. It exposes feature
 * switches, the current state DTO, a pay table, Qb and timing settings, with async calls to
 * scratch a card, collect a round reward, start the next cycle and run UpdateQB. Progress comes in
 * through ProcessProgress, and the three events send changes out to listeners.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Logging;
using Solrivex.Features;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.UI;
using Solrivex.FeaturePlugins.ScratchCards.UI.Rewards;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.ScratchCards;
using Solrivex.Network.Api.ScratchCards.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Newtonsoft.Json;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.Services
{
    public interface IScratchCardsManager : IRefreshService
    {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        ScratchCardsStateDTO State { get; }
        List<ScratchCardsPayTableItem> PayTableMap { get; }
        double Qb { get; }
        TimeSpan TimeToEnd { get; }
        List<string> SessionMachines { get; }
        bool ShowTimer { get; }
        int TutorialStepDuration { get; }
        int ProgressDuration { get; }
        int TimerDuration { get; }
        int TooltipDuration { get; }
        /// <summary>
        /// TimerShownLastTime is the only member here with a setter, so any holder of the interface
        /// can overwrite it.
        /// </summary>
        DateTime TimerShownLastTime { get; set; }
        int MaxServerTimeWithoutSpinner { get; }

        event Action<ScratchCardsCocktailsReceivedArgs> ProgressReceived;
        event Action ProgressUpdate;
        event Action EndFeature;

        Task<ScratchCardsRewardDTO> CollectRoundReward();
        /// <summary>
        /// cardIndex is a plain int, and the interface puts no range on it.
        /// </summary>
        Task<ScratchCardsRewardDTO> ScratchCard(int cardIndex);
        Task UpdateQB();
        Task StartNextCycle();
        void ProcessProgress(ScratchCardsProgress progress);
    }
}
