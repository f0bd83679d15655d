/*
 * Builds the action sequence that stops the reels at the end of a spin, and ties symbol
 * replacement during stopping to the game state machine. When the engine's icon enumerator is a
 * LongStoppingIconEnumerator, entering Stopping marks it as stopping and lists the reels showing
 * high symbols, and entering Accelerate clears both. Build stops the reels one after another, or
 * in mirrored pairs from the outside in during ongoing "free" spins. It then waits for the slot to
 * stop and stops the anticipation sounds. Begin hooks OnSlotStoped, which ends the spin sound,
 * clears anticipation and removes the handlers this class added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game147SlotStopAction : StopAction
    {
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly ReelEngine.GameConfig.IAnticipationConfig _anticipationConfig;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private readonly LongStoppingIconEnumerator _iconEnumerator;
        private readonly ReelsEngine _reelsEngine;
        /// <summary>
        /// Optional symbol ids. Any reel containing one of them counts as needing replacement in
        /// ReelsWithHighSymbols.
        /// </summary>
        private readonly IList<int> _uniqueReelsSymbols;
        
        public Game147SlotStopAction(ServiceContainer container,
            ReelsEngine engine,
            List<List<int>> winTapes,
            List<ReelEngine.NetAPI.Line> winLines,
            IList<ReelEngine.NetAPI.ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately,
            IList<int> uniqueReelsSymbols = null) : base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _uniqueReelsSymbols = uniqueReelsSymbols;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelsEngine) container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;
            // The state-machine hooks are added only for a long-stopping enumerator, because both
            // handlers return at once without one.
            if (_iconEnumerator != null)
            {
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        protected void StoppingEntered()
        {
            if (_iconEnumerator == null)
                return;
            
            // Replacement reels are assigned only when at least one reel qualifies. Otherwise the
            // previous value stays, and AccelerateEntered sets it to null.
            var reelsWithHighSymbols = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels, _iconEnumerator.IconIds, _gameStateMachine.CurrentResponse.SpecialSymbolGroups);
            if (reelsWithHighSymbols != null && reelsWithHighSymbols.Any())
                _iconEnumerator.ReplaceOnReels = reelsWithHighSymbols;
            _iconEnumerator.IsStopping = true;
        }
        
        protected void AccelerateEntered()
        {
            if (_iconEnumerator == null)
                return;

            if (_iconEnumerator.ReplaceOnReels != null)
                _iconEnumerator.ReplaceOnReels = null;
            _iconEnumerator.IsStopping = false;
        }
        
        /// <summary>
        /// Returns the indexes of reels that qualify in any of three ways: their top or bottom
        /// visible symbol is in highSymbols, their top symbol id is 400 or more, or they contain a
        /// unique reel symbol. With LineCount 3 and highSymbols {5}, the reel [7, 3, 5] qualifies
        /// by its bottom symbol. An empty result returns null. Any exception, such as a reel
        /// shorter than LineCount, also returns null.
        /// </summary>
        protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols, IList<ReelEngine.NetAPI.SpecialSymbolGroup> specialSymbolGroups)
        {
            try
            {
                List<int> result = new List<int>();
                for (int i = 0; i < viewReels.Count; i++)
                {
                    var topSymbolId = viewReels[i][0];
                    var bottomSymbolId = viewReels[i][(int)_reelsEngine.ReelConfig.LineCount - 1];

                    if ((highSymbols == null || (!highSymbols.Contains(topSymbolId) && !highSymbols.Contains(bottomSymbolId))) &&
                        topSymbolId < 400 && !(_uniqueReelsSymbols != null && _uniqueReelsSymbols.Any() && _uniqueReelsSymbols.Any(arg => viewReels[i].Contains(arg))))
                        continue;
                    
                    result.Add(i);
                }
                return result.Any() ? result : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        protected override AbstractAction Build()
        {
            var actionList = new List<AbstractAction>();

            // Mirror mode applies only to free spins named "free", and only after the session's
            // starting spin.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && 
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                // Walks from the last reel inward and pairs each reel with its mirror. With 5
                // reels it stops 4 with 0, then 3 with 1, then 2 alone, where the reel equals its
                // mirror and the loop ends.
                for (int i = (int)(_reelsEngine.InternalConfig.ReelCount - 1); i >= 0; i--)
                {
                    var reelIndex = i;
                    var mirrorReel = Math.Abs(reelIndex - (int) _reelsEngine.InternalConfig.ReelCount + 1);

                    if (mirrorReel == reelIndex)
                    {
                        actionList.Add(GetReelStopAction(reelIndex, true));
                        break;
                    }
                    
                    var parallel = new ParallelAction(GetReelStopAction(reelIndex, true), GetReelStopAction(mirrorReel, true));
                    actionList.Add(parallel);
                }
            }
            else
            {
                for (uint i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
                {
                    actionList.Add(GetReelStopAction((int) i));
                }
            }

            // Holds the sequence until the engine reports all reels stopped, so the sounds below
            // are stopped only afterwards.
            actionList.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));

            if (_useSounds)
                actionList.Add(new FuncIntervalAction(() => {
                        // AnticipationIcons and AnticipationReels are parallel arrays: icon i has
                        // its sound stopped on every reel listed at index i.
                        for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                        {
                            var id = _anticipationConfig.AnticipationIcons[i];
                            foreach (var reel in _anticipationConfig.AnticipationReels[i])
                            {
                                _reelSounds.AnticipatorSound(id, reel).Stop();
                            }
                        }
                    }));

            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Wraps one reel stop in a delay, the stop itself and, when a provider exists, its
        /// anticipation animation. Normal mode delays every reel except 0 by _spinStopDelay. Mirror
        /// mode delays by three times that, except for reel 0 and the last reel. With 5 mirrored
        /// reels, the pair 4 and 0 stops at once, while the pair 3 and 1, and then reel 2, each
        /// wait three delays.
        /// </summary>
        private AbstractAction GetReelStopAction(int reel, bool mirrorMode = false)
        {
            var actionList = new List<AbstractAction>();
            if(reel > 0 && !mirrorMode)
                actionList.Add(new EmptyIntervalAction(_spinStopDelay));
            else if (mirrorMode && reel > 0 && reel != _reelsEngine.InternalConfig.ReelCount - 1)
                actionList.Add(new EmptyIntervalAction(_spinStopDelay * 3));
            
            actionList.Add(Stop(reel, _winTapes[reel]));
            if (_anticipationAnimationProvider != null)
                actionList.Add(_anticipationAnimationProvider.AnticipationAction(reel));
            return new SequenceAction(actionList);
        }
        
        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes));
        }

        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // Ends the spin sound with "stop_sound" when reels stop immediately or there are
                // win lines or win positions, and with "fade_out" otherwise.
                if (!(!_stopReelsSoundImmediately && !_winLines.Any()) || _winPositions != null && _winPositions.Any())
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                else 
                    _reelSounds.StartSpinSound.Stop("fade_out");
            }
            
            if(_anticipationAnimationProvider != null)
            {
                _anticipationAnimationProvider.ClearSymbols();
                _anticipationAnimationProvider.StopAccelerationSound();
            }

            // Removes every handler this action added, so the engine and state machine stop
            // calling into this instance.
            _reelsEngine.SlotStoped -= OnSlotStoped;
            if (_gameStateMachine != null)
            {
                _gameStateMachine.Stopping.Entered -= StoppingEntered;
                _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
            }
        }
        
        public override void Begin()
        {
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }
    }
}
