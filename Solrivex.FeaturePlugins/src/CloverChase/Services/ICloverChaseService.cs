/*
 * Declares the Clover Chase service, an IReloginListener with state, timing and reward flags and
 * an editable CompletedGameId. It offers async calls to initialize, refresh, start, reward,
 * advance rounds and show the end promotion, a synchronous Reset, and two change events.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.LuckyCloverChase.Dto;

namespace Solrivex.FeaturePlugins.CloverChase.Services {
    public interface ICloverChaseService : Solrivex.Features.Common.IReloginListener {
        TimeSpan TimeToEnd { get; }
        LuckyCloverChaseConfigAndStateResponse State { get; }
        bool Enabled { get; }
        bool IsActive { get; }
        bool IsRewarded { get; }
        int DurationAppearingPopupBeforeAutoCloseInMs { get; }
        string CompletedGameId { get; set; }
        Task Initialize();
        Task Refresh();
        void Reset();
        Task StartCloverChase();
        Task<LuckyCloverChaseRoundRewardResponse> RewardCloverChase();
        Task StartNextRound();
        Task ShowEndPromotionPopup();
        event Action CloverChaseChanged;
        event Action NeedShowEndPromotion;
    }
}
