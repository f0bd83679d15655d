/*
 * Stops the reels one after another for Game124 and, during a spin, tells a
 * LongStoppingIconEnumerator which reels need special stopping treatment. The constructor
 * subscribes to the Stopping and Accelerate states only when the engine's icon enumerator is that
 * type. Entering Stopping checks the response's visible reels and marks reels with high, special
 * or unique symbols; entering Accelerate clears that mark. Begin hooks the engine's SlotStoped
 * event, and OnSlotStoped ends the spin sounds, clears anticipation and removes every handler.
 * After the first stop, the state handlers no longer run for this instance.
 */
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game124SlotStopAction : StopAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly LongStoppingIconEnumerator _iconEnumerator;
        private readonly ReelsEngine _reelsEngine;
        /// <summary>
        /// Symbol ids that mark a reel for special stopping if they appear anywhere in its visible
        /// window; null or empty turns this check off.
        /// </summary>
        private readonly IList<int> _uniqueReelsSymbols;
        private IAnticipationConfig _anticipationConfig;

        public Game124SlotStopAction(ServiceContainer container,
            ReelsEngine engine,
            List<List<int>> winTapes,
            List<Line> winLines,
            IList<ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately,
            IList<int> uniqueReelsSymbols = null) : base(engine,
                                                         winTapes,
                                                         winLines,
                                                         winPositions,
                                                         spinStopDelay,
                                                         reelSounds,
                                                         useSounds,
                                                         stopReelsSoundImmediately)
        {
            _uniqueReelsSymbols = uniqueReelsSymbols;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            // The as-cast leaves this null for any other enumerator type, and then the state hooks
            // below are skipped.
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;

            if (_iconEnumerator != null)
            {
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        protected void StoppingEntered()
        {
            if (_iconEnumerator == null)
            {
                return;
            }

            var reelsToChange = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels, _iconEnumerator.IconIds, _gameStateMachine.CurrentResponse.SpecialSymbolGroups);
            // ReplaceOnReels is only assigned when at least one reel qualifies, so a spin without
            // matches keeps the value left by AccelerateEntered, which is null.
            if (reelsToChange != null && reelsToChange.Any())
            {
                _iconEnumerator.ReplaceOnReels = reelsToChange;
            }
            _iconEnumerator.IsStopping = true;
        }

        protected void AccelerateEntered()
        {
            if (_iconEnumerator == null)
            {
                return;
            }

            if (_iconEnumerator.ReplaceOnReels != null)
                _iconEnumerator.ReplaceOnReels = null;
            _iconEnumerator.IsStopping = false;
        }

        /// <summary>
        /// Returns the indexes of reels whose top or bottom visible symbol is in highSymbols, whose
        /// top symbol id is 400 or more, or that show any unique reel symbol. It returns null
        /// instead of an empty list, and also null if any exception occurs, for example a reel
        /// shorter than LineCount. Example with LineCount 3, highSymbols {7} and no unique symbols:
        /// reels [[5,3,7],[1,2,3]] give [0], because reel 0 ends in 7 and reel 1 matches nothing.
        /// specialSymbolGroups is not read.
        /// </summary>
        protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols, IList<ReelEngine.NetAPI.SpecialSymbolGroup> specialSymbolGroups)
        {
            try
            {
                var result = new List<int>();
                for (int i = 0; i < viewReels.Count; i++)
                {
                    var firstSym = viewReels[i][0];
                    var lastSym = viewReels[i][(int)_reelsEngine.ReelConfig.LineCount - 1];
                    // The negated test means a reel is included if the first symbol is high, the
                    // last symbol is high, or the first id is at least 400.
                    if (!(!highSymbols.Contains(firstSym) &&
                        !highSymbols.Contains(lastSym) &&
                        firstSym < 400) ||
                        (_uniqueReelsSymbols != null &&
                        _uniqueReelsSymbols.Any() &&
                        _uniqueReelsSymbols.Any(x => viewReels[i].Contains(x))))
                    {
                        result.Add(i);
                    }
                }

                return result.Any() ? result : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one sequence with three reels: Stop0, Anticipation0, delay, Stop1, Anticipation1,
        /// delay, Stop2, Anticipation2. After that it waits until the engine reports the slot
        /// stopped, then optionally silences the anticipation sounds. No delay comes before the
        /// first reel.
        /// </summary>
        protected override AbstractAction Build()
        {
            List<AbstractAction> list = new List<AbstractAction>();
            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                if (i > 0)
                {
                    list.Add(new EmptyIntervalAction(_spinStopDelay));
                }
                list.Add(Stop(i, _winTapes[i]));
                if (_anticipationAnimationProvider != null)
                {
                    list.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
            }
            // The anticipation sounds below are only stopped after every reel has actually
            // stopped, not just after the stop calls were issued.
            list.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            if (_useSounds)
            {
                list.Add(new FuncIntervalAction(delegate
                {
                    for (int j = 0; j < _anticipationConfig.AnticipationIcons.Length; j++)
                    {
                        int icon = _anticipationConfig.AnticipationIcons[j];
                        // AnticipationReels is indexed in step with AnticipationIcons, so entry j
                        // lists the reels on which icon j has a sound.
                        foreach (int reel in _anticipationConfig.AnticipationReels[j])
                        {
                            _reelSounds.AnticipatorSound(icon, reel).Stop();
                        }
                    }
                }));
            }
            return new SequenceAction(list);
        }

        /// <summary>
        /// The reel index and tape are captured at build time, so each action stops its own reel
        /// with its own tape whenever it runs.
        /// </summary>
        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(delegate
            {
                _reelsEngine.StopReel(reel, winTapes);
            });
        }

        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // Any win, or the immediate-stop option, cuts the spin sound with "stop_sound"; a
                // spin with no wins lets it fade out instead.
                if (_stopReelsSoundImmediately || _winLines.Any() || (_winPositions != null && _winPositions.Any()))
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
            // The handler is attached before base.Begin so that a stop raised while the action
            // starts is still seen.
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }
    }
}
