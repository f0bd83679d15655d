/*
 * Contract for the spin royale manager, an IRefreshService. It exposes feature switches, timing
 * settings, state and time remaining, takes progress through ProcessProgress, collects rewards,
 * runs UpdateQB, and raises update, end and progress events.
 */
using System;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Spinroyal.Dto;
using Solrivex.FeaturePlugins.SpinRoyale.ClientEvents;
using System.Threading.Tasks;
using Solrivex.Features;
using Solrivex.Common.Logging;
using Solrivex.Network.Api.Common.Dto;
using static Solrivex.FeaturePlugins.SpinRoyale.SpinRoyaleConstants.ClientProperties;
using Solrivex.Shared.Utils;
using static Solrivex.FeaturePlugins.SpinRoyale.ClientEvents.SpinRoyalePanelEventValue;


namespace Solrivex.FeaturePlugins.SpinRoyale.Services
{
    public interface ISpinRoyaleManager : IRefreshService
    {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        /// <summary>
        /// All four durations carry a Milliseconds suffix, so a value of 3000 means three seconds.
        /// </summary>
        int TimerCoinsDurationMilliseconds { get; }
        int TimerDurationMilliseconds { get; }
        int TooltipDurationMilliseconds { get; }
        int MaxServerTimeWithoutSpinnerMilliseconds { get; }
        SpinRoyalDto State { get; }
        TimeSpan TimeToEnd { get; }
        event Action ProgressUpdate;
        event Action EndFeature;
        event Action<SpinRoyaleProgressEventArgs> ProgressReceived;
        /// <summary>
        /// The only settable member, open to any holder of the interface.
        /// </summary>
        DateTime TimerShownLastTime { get; set; }
        void ProcessProgress(SpinRoyalProgressDto progress);
        Task<SpinRoyalCollectedRewardDto> CollectReward();
        Task UpdateQB();
    }
}
