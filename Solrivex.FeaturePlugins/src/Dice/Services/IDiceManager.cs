using System;
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Icedice.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.Dice.Services
{
    /// <summary>
    /// Client-side access to the dice promotion: configuration from client properties, the server
    /// state and the timers derived from it, and the calls that change state.
    /// </summary>
    public interface IDiceManager : IRefreshService
    {
        /// <summary>
        ///     features.dice.maxServerTimeWithoutSpinner.ms: int
        /// </summary>
        int MaxServerTimeWithoutSpinner { get; }

        /// <summary>
        /// Timeout blink the board when it's going to expire (minutes)
        /// </summary>
        /// <value>60</value>
        int TimeBeforeBlinkingMinutes { get; }

        /// <summary>
        /// Tooltip displayed few ms before the showing appearing popup, in case the player haven't read the tooltip of the lobby banner
        /// </summary>
        /// <value>
        /// 3000
        /// </value>
        int MainPopupTooltipDurationMilliseconds { get; }

        /// <summary>
        /// Automatically close the popup after this delay ms
        /// </summary>
        /// <value>
        /// 8000
        /// </value>
        int DurationAppearingPopupBeforeAutoCloseMilliseconds { get; }

        /// <summary>
        /// true to enable the timer
        /// </summary>
        /// <value>true</value>
        bool ShowTimer { get; }
        
        /// <summary>
        /// True when the flag is on, the bundle is ready or due for download, and any patch is
        /// ready.
        /// </summary>
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        /// <summary>
        /// True when Enabled, a state is held and promotion time remains.
        /// </summary>
        bool IsFeatureAvailable { get; }
        
        IceDiceStateDTO PreviousState { get; }
        IceDiceStateDTO State { get; }
        bool HasNewBooster { get; set; }
        /// <summary>
        /// Derived from the last UpdateTime; zero when no positive server value exists.
        /// </summary>
        TimeSpan TimeToEnd { get; }
        TimeSpan PreviousTimeToBoosterEnd { get;}
        TimeSpan TimeToBoosterEnd { get;}
        
        /// <summary>
        /// true if bundle must be downloaded
        /// </summary>
        bool ResourceBundleShouldBeDownloaded { get; }
        bool IsResourceBundleReady { get; }
        DateTime PreviousUpdateTime { get; }
        DateTime UpdateTime { get; }
        
        /// <summary>
        /// Progress updated
        /// </summary>
        event Action ProgressUpdate;
        event Action EndFeature;
        event Action<DiceReceivedArgs> ProgressReceived;
        /// <summary>
        /// Roll the dice. Update this.State and this.PreviousState
        /// </summary>
        Task<IceDiceRewardDTO> Dice();
        /// <summary>
        /// Get common info
        /// </summary>
        Task Refresh();
        Task<IceDiceRewardDTO> CollectRoundReward();
        Task StartNextCycle();
        /// <summary>
        /// Refreshes only TotalQualifyBet on the existing state.
        /// </summary>
        Task UpdateQB();
        /// <summary>
        /// Applies spin progress to State and raises ProgressReceived only when the count, progress
        /// or goal changed.
        /// </summary>
        void ProcessProgress(IceDiceProgressResponse progress);
        void ResetPreviousStateToCurrentState();
    }
}
