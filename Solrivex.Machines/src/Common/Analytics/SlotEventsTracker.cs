/*
 * Turns slot state-machine callbacks into calls on the SlotAnalytics instance taken from the
 * service container. The constructor first registers the keys that need average, min, max or FPS
 * processors, then hooks the reel engine's stop event. Entered handlers open ranges with Begin or
 * bump counters with Track, and the matching Exited handlers or reel-stop events close those
 * ranges by the same string key. Ranges that nothing closes stay open until SlotAnalytics.Flush
 * ends them. The only state kept between callbacks is _isWinAnimation, which pairs each
 * regular-spins or short-win-lines entry with its exit.
 */
using Pulse;
using MetroLog;
using Solrivex.Common.Analytics;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.Analytics.Controller;
using Solrivex.Machines.Slots.Common.Analytics.Processor;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.GameComponents;
using System.Linq;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ISpinResponse = ReelEngine.NetAPI.ISpinResponse;

namespace Solrivex.Machines.Slots.Common.Analytics
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Maps state-machine transitions to SlotAnalytics keys: counters via Track, timings and frame
    /// rates via Begin/End pairs.
    /// </summary>
    public class SlotEventsTracker : StateMachineListener, System.IDisposable
    {
        /// <summary>
        /// Keys are plain strings that must match exactly between Begin and End; End on a
        /// misspelled or unknown key is silently ignored, so the range stays running.
        /// </summary>
        private SlotAnalytics _slotAnalytics;

		private IWinLinesConverter _winLinesConverter;

		private IWinPositionsConverter _winPositionsConverter;

        private ReelsEngine _reelEngine;

        /// <summary>
        /// Both the regular-spins and short-win-lines entry handlers overwrite this flag, so each
        /// exit handler sees whatever the most recent entry computed.
        /// </summary>
        private bool _isWinAnimation;
        
        public SlotEventsTracker(ServiceContainer container) : base(container)
        {
            // Each service is resolved once here, so the container must already hold all of them
            // when the tracker is built.
            _slotAnalytics = container.GetService<SlotAnalytics>();
			_winLinesConverter = container.GetService<IWinLinesConverter>();
			_winPositionsConverter = container.GetService<IWinPositionsConverter>();
            // Null when the engine is not a ReelsEngine; reel-stop statistics are then never
            // closed by a reel event.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;

            // Registered up front so these keys use average/min/max/median instead of the default
            // sum.
            _slotAnalytics.RegisterEntry<TimeRangeProcessorController>("SpinInterval", new AvgMinMaxProcessor());
            _slotAnalytics.RegisterEntry<TimeRangeProcessorController>("SpinDuration", new AvgMinMaxProcessor());
            _slotAnalytics.RegisterEntry<TimeRangeProcessorController>("WinLinesDuration", new AvgMinMaxProcessor());
            _slotAnalytics.RegisterEntry<TimeRangeProcessorController>("IdleDuration", new AvgMinMaxProcessor());
            _slotAnalytics.RegisterEntry<TimeRangeProcessorController>("FirstReelStopStats", new AvgMinMaxProcessor());
            _slotAnalytics.RegisterEntry<TimeRangeProcessorController>("AfterServerFirstReelStopStats", new AvgMinMaxProcessor());
            // This is a numeric entry, not a time range, so it takes values through Track rather
            // than Begin/End.
            _slotAnalytics.RegisterEntry<NumericProcessorController>("HoldSlotSettingsTicks", new AvgMinMaxProcessor());

            // Continuous controllers feed every frame delta to FpsProcessor.
            _slotAnalytics.RegisterEntry<ContinuousProcessorController>("RegularSpinFps", new FpsProcessor());
            _slotAnalytics.RegisterEntry<ContinuousProcessorController>("FreeSpinFps", new FpsProcessor());
            _slotAnalytics.RegisterEntry<ContinuousProcessorController>("RegularWinLinesFps", new FpsProcessor());
            _slotAnalytics.RegisterEntry<ContinuousProcessorController>("FreeSpinWinLinesFps", new FpsProcessor());
            _slotAnalytics.RegisterEntry<ContinuousProcessorController>("BonusGameFps", new FpsProcessor());
            _slotAnalytics.RegisterEntry<ContinuousProcessorController>("ScatterGambleFps", new FpsProcessor());

            // Dispose checks the same field, so the handler is removed only when it was added.
            if(_reelEngine != null)
			{
				_reelEngine.ReelStoped += OnReelStopped;
			}
		}

        public override void OnInitExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // No handler here ends SessionDuration, so it runs until Flush closes it. A second
            // Init exit restarts it and discards the time gathered so far.
            _slotAnalytics.Begin("SessionDuration");
        }

        public override void OnAutoSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _slotAnalytics.Track("AutoSpin");
        }

        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // FreeSpin is counted once per acceleration, so it counts spins started inside a
            // free-spins group, not groups.
            if (IsFreeSpins(currentResponse))
            {
                _slotAnalytics.Track("FreeSpin");
            }

            // End then Begin measures the gap between consecutive spin starts; the first End is a
            // no-op.
            _slotAnalytics.End("SpinInterval");
            _slotAnalytics.Begin("SpinInterval");
            _slotAnalytics.Begin("SpinDuration");
            // Not registered above, so it defaults to a summed time range.
            _slotAnalytics.Begin("FirstReelStopDuration");
            _slotAnalytics.Begin("FirstReelStopStats");
            // This FPS range is closed in OnStopExited, which picks the key again from the
            // response at that point.
            _slotAnalytics.Begin(IsFreeSpins(currentResponse) ? "FreeSpinFps" : "RegularSpinFps");
        }

        public override void OnImmediatelyStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _slotAnalytics.Track("ForceStop");
        }

        public override void OnRegularSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
			// A null result from either converter counts as no win, as does an empty one.
			var winLines = _winLinesConverter.GetWinLines(currentResponse.ReelState);
			var winPositions = _winPositionsConverter.GetSimpleWinPositions(currentResponse.ReelState);
            // Decides which range is opened; the exit handler relies on the same flag to close the
            // matching one.
            _isWinAnimation =  (winLines != null && winLines.Any()) || (winPositions != null && winPositions.Any());

            // Example: a response with one winning line and no win positions sets the flag to
            // true. That opens WinLinesDuration and RegularWinLinesFps and adds 1 to
            // WinCombination. With neither, only IdleDuration is opened.
            _slotAnalytics.Begin(_isWinAnimation ? "WinLinesDuration" : "IdleDuration");
            if (_isWinAnimation)
            {
                _slotAnalytics.Track("WinCombination");
                _slotAnalytics.Begin("RegularWinLinesFps");
            }
        }

        public override void OnRegularSpinsExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Must mirror the choice made on entry, or a range is left running until Flush.
            _slotAnalytics.End(_isWinAnimation ? "WinLinesDuration" : "IdleDuration");
            if (_isWinAnimation)
            {
                _slotAnalytics.End("RegularWinLinesFps");
            }
        }

        /// <summary>
        /// Unlike the regular-spins handler, this one opens no WinLinesDuration or IdleDuration
        /// range; it opens only the FPS range, and only when there is a win.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
			var winLines = _winLinesConverter.GetWinLines(currentResponse.ReelState);
			var winPositions = _winPositionsConverter.GetSimpleWinPositions(currentResponse.ReelState);
			_isWinAnimation = (winLines != null && winLines.Any()) || (winPositions != null && winPositions.Any());

            if (_isWinAnimation)
            {
                _slotAnalytics.Track("WinCombination");
                // Free-spin state is re-evaluated on exit; if it changes between entry and exit,
                // the opened range is not the one closed.
                _slotAnalytics.Begin(IsFreeSpins(currentResponse) ? "FreeSpinWinLinesFps" : "RegularWinLinesFps");
            }
        }

        public override void OnShortWinLinesExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (_isWinAnimation)
            {
                _slotAnalytics.End(IsFreeSpins(currentResponse) ? "FreeSpinWinLinesFps" : "RegularWinLinesFps");
            }
        }

        /// <summary>
        /// Free-spins, bonus and scatter entries count a WinCombination without inspecting win
        /// lines or positions.
        /// </summary>
        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _slotAnalytics.Track("WinCombination");
            _slotAnalytics.Begin("RegularWinLinesFps");
        }

        public override void OnBeginFreeSpinsExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _slotAnalytics.End("RegularWinLinesFps");
        }
        
        public override void OnWaitAccelerationCompleteEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
			// This measures from the moment this state is entered; OnReelStopped closes it when
			// reel 0 stops.
			_slotAnalytics.Begin("AfterServerFirstReelStopStats");
        }
        
        public override void OnStopExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // SpinDuration spans from OnAccelerateEntered to this exit. A second acceleration
            // before this point restarts the range and loses the first spin's time.
            _slotAnalytics.End("SpinDuration");
            // Chosen from the response at stop time, which must match what was chosen at
            // acceleration.
            _slotAnalytics.End(IsFreeSpins(currentResponse) ? "FreeSpinFps" : "RegularSpinFps");
        }

        /// <summary>
        /// Init comes before Init exit, so these counters are recorded before SessionDuration
        /// starts.
        /// </summary>
        public override void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Counts sessions that start inside a bonus or scatter round.
            if (currentResponse.IsBonus)
                _slotAnalytics.Track("BonusRecoveryCount");
            if (currentResponse.IsScatter)
                _slotAnalytics.Track("ScatterRecoveryCount");
        }

        public override void OnBeginBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _slotAnalytics.Track("WinCombination");
            _slotAnalytics.Track("BonusCount");
            _slotAnalytics.Begin("RegularWinLinesFps");
        }

        public override void OnBeginBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _slotAnalytics.End("RegularWinLinesFps");
        }

        public override void OnBeginScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _slotAnalytics.Track("WinCombination");
            _slotAnalytics.Track("ScatterCount");
            _slotAnalytics.Begin("RegularWinLinesFps");
        }

        public override void OnBeginScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _slotAnalytics.End("RegularWinLinesFps");
        }

        public override void OnStartGambleEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Only the start of a gamble is counted; no range measures how long it lasts.
            _slotAnalytics.Track("GambleCount");
        }

        public override void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // This continuous range receives every frame delta until OnBonusExited ends it.
            _slotAnalytics.Begin("BonusGameFps");
        }

        public override void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _slotAnalytics.End("BonusGameFps");
        }

        public override void OnScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // This range is paired with OnScatterExited, separately from the RegularWinLinesFps
            // range opened in OnBeginScatterEntered.
            _slotAnalytics.Begin("ScatterGambleFps");
        }

        public override void OnScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _slotAnalytics.End("ScatterGambleFps");
        }
        
        /// <summary>
        /// True only when a free-spins group exists and is non-empty.
        /// </summary>
        private static bool IsFreeSpins(ISpinResponse currentResponse)
        {
            // Example: FreeSpinsInfo is present but CurrentFreeSpinsGroup is empty. The method
            // returns false, so the Regular FPS keys are used.
            return currentResponse.FreeSpinsInfo != null && currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup != null &&
                   currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0;
        }

		private void OnReelStopped(int reel)
		{
			// Only the first reel's stop closes the first-reel timings.
			if(reel == 0)
			{
				// End is a no-op on a range that is not running, so a second reel-0 stop in the
				// same spin records nothing extra.
				_slotAnalytics.End("FirstReelStopStats");
				_slotAnalytics.End("FirstReelStopDuration");
				_slotAnalytics.End("AfterServerFirstReelStopStats");
			}
		}

        /// <summary>
        /// Only the event is detached here; nothing is flushed, so the statistics are reported only
        /// when SlotAnalytics itself is flushed or disposed.
        /// </summary>
        public void Dispose()
        {
            // Unsubscribes so the engine event does not keep this tracker alive.
            if(_reelEngine != null)
            {
                _reelEngine.ReelStoped -= OnReelStopped;
            }
        }
    }
}
