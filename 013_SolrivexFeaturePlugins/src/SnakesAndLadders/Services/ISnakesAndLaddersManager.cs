using System;
using System.Threading.Tasks;
using DG.Tweening;
using Solrivex.Features;
using Solrivex.Features.Common.RotatingCoins;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI.Grid;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.SnakesAndLadders;
using Solrivex.Network.Api.SnakesAndLadders.Dto;
using Solrivex.Network.CashoutRequest.Dto;
using Solrivex.Network.CashoutRequest.Services;
using Solrivex.Network.PaymentOption.PaymentOptionService;
using Solrivex.Services.ChainingService;
using Solrivex.Services.Environment.Navigation;
using Solrivex.Services.Localization;
using Solrivex.Services.Localization.Balance;
using Solrivex.Services.Storage;
using Solrivex.Services.Timer;
using Solrivex.Shared.Features.SnakesAndLadders;
using Solrivex.Shared.Trace;
using PulseUtilities.Log;
using Solrivex.Common.Metrics;
using Solrivex.Shared.Utils.Extensions;
using Pulse.Services;
using Solrivex.Services.Compensations.Managment;
using Solrivex.Auxiliaries.Network.BonusService;
using Solrivex.Auxiliaries.Network.BonusService.Requests;
using Solrivex.Cashout;
using Solrivex.Common.Utils.Extensions;
using Solrivex.Economics;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI.Popup;
using Solrivex.InReality.Session.Login;
using Solrivex.Services.Economics.Buy;
using Solrivex.Services.Localization.Balance.Contract;
using Solrivex.Features.Inapps.UI.Popup;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.Network.LoginReward;
using Solrivex.Services.Inapps.ClientProperties;
using Solrivex.Services.Inapps.Triggering;
using Solrivex.Services.Net;
using Solrivex.Services.OfferSystem;
using Solrivex.Services.OfferSystem.Model;
using Solrivex.Services.RewardSystem;
using static Solrivex.FeaturePlugins.SnakesAndLadders.SnakesAndLaddersConstants.ClientProperties;
using Solrivex.Services.Economics;
using Solrivex.Services.Sales.Base.Offers;
using Solrivex.Services.Sales.Combo.Offers;
using Solrivex.Shared.Consts;
using Solrivex.Shared.Inapp.Triggering.Dto;
using Solrivex.Shared.Utils;
using InPlayContracts;
using UI.Styles;
using Description = System.ComponentModel.DescriptionAttribute;
using Solrivex.Services.Editable.Model;
using Solrivex.Services.Storage.Service;
using Solrivex.Common.Logging;
using Solrivex.FeaturePlugins.SnakesAndLadders.ViewFactory;
using Solrivex.Services.Button;
using Solrivex.Shared.Localization;
using DG.Tweening.Core;
using Solrivex.FeaturePlugins.ScratchCards.UI;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI.LevelReveals;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI.Rewards;
using Solrivex.Services.SlotServices;
using static Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents.SnakesAndLaddersPopupEventValue;
using Solrivex.Network.CashoutRequest.Dto.Category.Bonus;
using Solrivex.Services.Navigation.Auxiliary;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Services
{
    /// <summary>
    /// Board game contract: Dice rolls, rewards are collected per round, and StartNextCycle begins
    /// a new cycle.
    /// </summary>
    public interface ISnakesAndLaddersManager
    {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        SnakesAndLaddersStateDTO State { get; }
        TimeSpan TimeToEnd { get; }
        /// <summary>
        /// A count of seconds, unlike the millisecond durations on the other managers.
        /// </summary>
        int DelayBeforeAutoCollectInSeconds { get; }
        Task Refresh();
        /// <summary>
        /// One roll; the reward data returned describes the result of that roll.
        /// </summary>
        Task<SnakesAndLaddersRewardDTO> Dice();
        Task<SnakesAndLaddersRewardDTO> CollectRoundReward();
        /// <summary>
        /// Returns the new state, unlike the other StartNextCycle methods, which return a plain
        /// Task.
        /// </summary>
        Task<SnakesAndLaddersStateDTO> StartNextCycle();
        event Action ProgressUpdate;
        /// <summary>
        /// Separate from ProgressUpdate so that listeners can react to spin progress alone.
        /// </summary>
        event Action SpinProgressUpdate;
        event Action EndFeature;
        /// <summary>
        /// The bool result is returned to the caller for it to act on.
        /// </summary>
        Task<bool> RefreshProgress();
    }
}
