/*
 * Contract for RubyRush state: feature and mission timers, reward collection by index, starting
 * the next cycle, spin start and end signals, and progress and end events.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.RubyRush.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.RubyRush.Services
{
    public interface IRubyRushManager
    {
        bool Enabled { get; }
	    bool IsResourceBundleReady { get; }
        RubyRushStateDTO State { get; }
        TimeSpan TimeToEnd { get; }
        TimeSpan TimeToMissionsReset { get; }
        /// <summary>
        /// Nullable, so a reset time may be absent, whereas TimeToMissionsReset is always a
        /// TimeSpan.
        /// </summary>
        DateTime? MissionsResetTime { get; }
        Task Refresh();
        Task<RubyRushRewardDTO> CollectReward(int idx);
        Task StartNextCycle();
        bool AllStepsReached(RubyRushStateDTO state);
        Task UpdateQB();
        event Action<RubyRushProgress> ProgressReceived;
        event Action ProgressUpdate;
        event Action EndFeature;
        bool ShowTimer { get; }
        int EndingToastSecondsBeforeEnd { get; }
        int TutorialStepDuration { get; }
        void StartSpin();
        void EndSpin();
    }
}
