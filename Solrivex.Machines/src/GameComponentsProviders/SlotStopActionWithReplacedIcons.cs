/*
 * Stops the reels one after another at the configured interval. Around each stop it runs optional
 * per-reel actions from an IReelStopActionProvider, followed by the anticipation animation. The
 * class also drives the engine's LongStoppingIconEnumerator through Stopping and Accelerate state
 * events, which are hooked in the constructor only when that enumerator exists. Begin subscribes
 * OnSlotStoped; on stop it ends the spin sound, clears anticipation, and removes every handler
 * this object added.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ReelsActions;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class SlotStopActionWithReplacedIcons : StopAction
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        protected readonly LongStoppingIconEnumerator _iconEnumerator;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IList<int> _uniqueReelsSymbols;
        protected IAnticipationConfig _anticipationConfig;
        /// <summary>
        /// Optional. When present, its Before and After lists are indexed by reel and must have an
        /// entry for every reel the engine has.
        /// </summary>
        protected IReelStopActionProvider _reelStopActionProvider;

        public SlotStopActionWithReplacedIcons(ServiceContainer container, ReelsEngine engine,
            List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay,
            IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately,
            IList<int> uniqueReelsSymbols = null) : base(engine,
            winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _uniqueReelsSymbols = uniqueReelsSymbols;
            _reelStopActionProvider = container.GetService<IReelStopActionProvider>();
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            // Null for any other enumerator type, which also skips the event hooks below.
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;
            if (_iconEnumerator != null)
            {
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        protected void StoppingEntered()
        {
            if (_iconEnumerator == null) return;

            var reels = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels, _iconEnumerator.IconIds,
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups);
            // Only a non-empty result replaces the enumerator's reels. AccelerateEntered clears
            // them at each spin start.
            if (reels != null && reels.Any())
            {
                _iconEnumerator.ReplaceOnReels = reels;
            }

            // Stopping mode is skipped only for a free-spins response whose free-spins name is
            // freeRespin. Replacement reels are still set in that case.
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                _iconEnumerator.IsStopping = true;
            }
        }

        /// <summary>
        /// Resets replacement and stopping mode when a new spin accelerates.
        /// </summary>
        protected void AccelerateEntered()
        {
            if (_iconEnumerator == null) return;

            if (_iconEnumerator.ReplaceOnReels != null) _iconEnumerator.ReplaceOnReels = null;
            _iconEnumerator.IsStopping = false;
        }

        /// <summary>
        /// Marks a reel when its first or last visible row holds a high symbol, its first row holds
        /// a symbol of 400 or more, or any unique symbol appears anywhere on it. For example, with
        /// LineCount 3 and unique symbols [9], a reel [1,9,2] qualifies. An empty result is
        /// returned as null, and the specialSymbolGroups argument is not read.
        /// </summary>
        protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols,
            IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            try
            {
                var reels = new List<int>();
                for (var i = 0; i < viewReels.Count; i++)
                {
                    var symbol = viewReels[i][0];
                    var symbol2 = viewReels[i][(int)_reelsEngine.ReelConfig.LineCount - 1];

                    if (highSymbols != null && (highSymbols.Contains(symbol) || highSymbols.Contains(symbol2)) ||
                        symbol >= 400 ||
                        _uniqueReelsSymbols != null && _uniqueReelsSymbols.Any() &&
                        _uniqueReelsSymbols.Any(arg => viewReels[i].Contains(arg)))
                    {
                        reels.Add(i);
                    }
                }

                return reels.Any() ? reels : null;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();
            // Per reel the order is: pause (not before reel 0), before-stop action, stop,
            // after-stop action, anticipation. For example, with 5 reels and a delay of 300, four
            // pauses of 300 separate the stops.
            for (var i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                if (i > 0)
                {
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                }

                if (_reelStopActionProvider != null)
                {
                    actions.Add(_reelStopActionProvider.BeforeReelStopActions[i]);
                }

                actions.Add(Stop(i, _winTapes[i]));
                if (_reelStopActionProvider != null)
                {
                    actions.Add(_reelStopActionProvider.AfterReelStopActions[i]);
                }

                if (_anticipationAnimationProvider != null)
                {
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
            }

            // Waits until the engine reports that every reel has stopped before silencing
            // anticipation sounds.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            if (_useSounds)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Entry n of AnticipationReels lists the reels whose anticipator sound for
                    // AnticipationIcons[n] is stopped.
                    for (var iconOrder = 0; iconOrder < _anticipationConfig.AnticipationIcons.Length; iconOrder++)
                    {
                        var iconIndex = _anticipationConfig.AnticipationIcons[iconOrder];
                        foreach (var index in _anticipationConfig.AnticipationReels[iconOrder])
                        {
                            _reelSounds.AnticipatorSound(iconIndex, index).Stop("default");
                        }
                    }
                }));
            }

            return new SequenceAction(actions);
        }

        protected Pulse.Actions.Interval.AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            // The reel index and tape are captured now, but StopReel is called only when the
            // sequence reaches this action.
            var action = new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes));
            return action;
        }

        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // A hard stop is used when immediate stopping is configured or the spin has wins;
                // otherwise the spin sound fades out.
                if (_stopReelsSoundImmediately || _winLines.Any() ||
                    (_winPositions != null && _winPositions.Any()))
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }

            if (_anticipationAnimationProvider != null)
            {
                _anticipationAnimationProvider.ClearSymbols();
                _anticipationAnimationProvider.StopAccelerationSound();
            }

            // Unsubscribing itself makes this run once per Begin. The state-machine handlers go
            // too, so a later action instance does not share this one's handlers.
            _reelsEngine.SlotStoped -= OnSlotStoped;

            if (_gameStateMachine != null)
            {
                _gameStateMachine.Stopping.Entered -= StoppingEntered;
                _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
            }
        }

        public override void Begin()
        {
            // Subscribed before the sequence starts, so even an instant stop is observed.
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }
    }
}
