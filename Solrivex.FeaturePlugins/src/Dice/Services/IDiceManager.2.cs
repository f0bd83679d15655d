/*
 * Declares the dice manager, an IRefreshService that exposes dice state, booster and end timers,
 * settings and flags. It offers async calls for Dice, collecting a round reward, starting the next
 * cycle and UpdateQB. ProcessProgress takes a progress response from the slots API, and three
 * events report updates, progress and the end of the feature.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Icedice.Dto;

namespace Solrivex.FeaturePlugins.Dice.Services {
    public interface IDiceManager : Solrivex.Features.Common.IRefreshService {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        bool IsFeatureAvailable { get; }
        IceDiceStateDTO State { get; }
        bool HasNewBooster { get; set; }
        TimeSpan TimeToEnd { get; }
        /// <summary>
        /// The previous booster time to end is kept beside the current one;
        /// ResetPreviousStateToCurrentState is the matching reset call.
        /// </summary>
        TimeSpan PreviousTimeToBoosterEnd { get; }
        TimeSpan TimeToBoosterEnd { get; }
        /// <summary>
        /// Units by name: none given here, minutes for TimeBeforeBlinkingMinutes, and milliseconds
        /// for the next two.
        /// </summary>
        int MaxServerTimeWithoutSpinner { get; }
        int TimeBeforeBlinkingMinutes { get; }
        int MainPopupTooltipDurationMilliseconds { get; }
        int DurationAppearingPopupBeforeAutoCloseMilliseconds { get; }
        bool ShowTimer { get; }

        event Action ProgressUpdate;
        event Action EndFeature;
        event Action<DiceReceivedArgs> ProgressReceived;

        Task<IceDiceRewardDTO> Dice();
        Task<IceDiceRewardDTO> CollectRoundReward();
        Task StartNextCycle();
        Task UpdateQB();
        void ProcessProgress(Solrivex.Network.Api.Slots.Dto.IceDiceProgressResponse progress);
        void ResetPreviousStateToCurrentState();
    }
}
