/*
 * Stops the reels one by one for a spin, with extra pauses between reels. The pause grows with how
 * many symbols 11 or 12 the earlier reels show. During a spin it tells the engine's
 * LongStoppingIconEnumerator which reels to treat specially. The constructor hooks the Stopping
 * and Accelerate state-entered events only when such an enumerator exists. Build lays out the
 * timed sequence of reel stops, and GetFcDelay works out the pauses while the sequence is built.
 * Begin subscribes OnSlotStoped, which ends the spin sound, clears anticipation, and removes every
 * handler this object added.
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
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game154SlotStopActionWithReplacedIcons : StopAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly LongStoppingIconEnumerator _iconEnumerator;
        private readonly ReelsEngine _reelsEngine;
        private readonly IList<int> _uniqueReelsSymbols;
        private IAnticipationConfig _anticipationConfig;
        /// <summary>
        /// Set once the running count of symbols 11 and 12 reaches 9. From then on, GetFcDelay adds
        /// no extra pause for the remaining reels of the current Build.
        /// </summary>
        private bool _isMaxFcCound;

        public Game154SlotStopActionWithReplacedIcons(ServiceContainer container, ReelsEngine engine,
            List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay,
            IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately,
            IList<int> uniqueReelsSymbols = null) : base(engine,
            winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _isMaxFcCound = false;
            _uniqueReelsSymbols = uniqueReelsSymbols;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            // The `as` cast leaves this null for any other enumerator type, and every
            // enumerator-related handler then returns early.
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

            // Runs on entering Stopping. It marks reels that need replacement, using the response
            // already received.
            var reels = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels, _iconEnumerator.IconIds,
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups);
            // When no reel qualifies, ReplaceOnReels keeps its previous value. AccelerateEntered
            // clears it at the start of each spin, so it is not carried over.
            if (reels != null && reels.Any())
            {
                _iconEnumerator.ReplaceOnReels = reels;
            }

            _iconEnumerator.IsStopping = true;
        }

        /// <summary>
        /// Runs on entering Accelerate and resets the enumerator, so each spin starts without
        /// replacements and not in stopping mode.
        /// </summary>
        protected void AccelerateEntered()
        {
            if (_iconEnumerator == null) return;

            if (_iconEnumerator.ReplaceOnReels != null) _iconEnumerator.ReplaceOnReels = null;
            _iconEnumerator.IsStopping = false;
        }

        /// <summary>
        /// Returns the indexes of reels whose first or last visible row holds one of highSymbols,
        /// or whose first row holds a symbol of 400 or more, or that contain any unique symbol
        /// anywhere. Returns null instead of an empty list. For example, with LineCount 3 and
        /// highSymbols [7], a reel [7,2,3] qualifies and a reel [2,7,3] does not. The
        /// specialSymbolGroups argument is not read.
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
                    // The last visible row is LineCount - 1, so each reel list must hold at least
                    // LineCount symbols.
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
            // Reset here because GetFcDelay sets this flag during the loop below, and each Build
            // must start counting afresh.
            _isMaxFcCound = false;
            var actions = new List<AbstractAction>();
            for (var i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                if (i > 0)
                {
                    // GetFcDelay runs now, during Build, not when the sequence plays. Its delays
                    // are fixed from the response current at build time and are computed in reel
                    // order, which the max flag depends on.
                    actions.Add(GetFcDelay(i));
                    // The configured per-reel stop delay comes after the extra pause, so reel i
                    // waits both before stopping.
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                }

                actions.Add(Stop(i, _winTapes[i]));
                if (_anticipationAnimationProvider != null)
                {
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
            }

            // Blocks the sequence until the engine reports that every reel has stopped, so the
            // anticipation sounds below are cut only after the last reel lands.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            if (_useSounds)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    // AnticipationIcons and AnticipationReels are parallel arrays. Entry n of
                    // AnticipationReels lists the reels whose anticipator sound for icon n gets
                    // stopped.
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
            var action = new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes));
            return action;
        }

        /// <summary>
        /// Pause to insert before reel `reel` stops. spizzId counts WildDrops positions whose first
        /// coordinate is 12, plus symbols 11 or 12 on reels 0 to reel-1. currSpizCount counts the
        /// same things but stops at reel-2. Their difference is therefore the count on the reel
        /// that just stopped.
        /// </summary>
        protected AbstractAction GetFcDelay(int reel)
        {
            var delay = 0;
            var spizzId = 0;
            var wildDrops =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(g =>
                    g.Type == "WildDrops");
            if (wildDrops != null)
            {
                // WildDrops positions are added to both totals, because currSpizCount copies
                // spizzId before the reel loops.
                spizzId += wildDrops.Positions2d.Count(p => p[0] == 12);
            }

            var reels = _gameStateMachine.CurrentResponse.ViewReels != null
                ? _gameStateMachine.CurrentResponse.ViewReels
                : null;

            int currSpizCount = spizzId;
            if (reels != null)
            {
                for (var i = 0; i < reel; i++)
                {
                    spizzId += reels[i].Count(l => l == 11 || l == 12);
                }

                for (var i = 0; i < reel - 1; i++)
                {
                    currSpizCount += reels[i].Count(l => l == 11 || l == 12);
                }
            }


            // Example for reel 3 with no WildDrops and counts 2, 2 and 1 on reels 0 to 2: spizzId
            // is 5 and currSpizCount is 4, so the delay is 1200 + 1 * 200 = 1400. With spizzId of
            // 4 or less the delay stays 0.
            if (spizzId > 4 && !_isMaxFcCound)
            {
                delay = 1200 + (spizzId - currSpizCount) * 200;
            }

            // The flag is set after the delay check, so the reel where the count first reaches 9
            // still gets its pause and later reels do not.
            if (spizzId >= 9)
            {
                _isMaxFcCound = true;
            }

            return new EmptyIntervalAction(delay);
        }

        /// <summary>
        /// Handles the engine's SlotStoped event. It removes itself and the state-machine handlers,
        /// so it runs once per Begin.
        /// </summary>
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

            _reelsEngine.SlotStoped -= OnSlotStoped;

            if (_gameStateMachine != null)
            {
                _gameStateMachine.Stopping.Entered -= StoppingEntered;
                _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
            }
        }

        public override void Begin()
        {
            // Subscribed before base.Begin starts the sequence, so a stop that finishes at once
            // still reaches OnSlotStoped.
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }
    }
}
