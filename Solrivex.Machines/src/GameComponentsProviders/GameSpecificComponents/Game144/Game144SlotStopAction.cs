/*
 * Builds the reel stop sequence for this game and steers the long-stopping icon enumerator while
 * the reels slow down. Entering the state machine's Stopping state marks reels whose visible edges
 * show high symbols, and entering Accelerate clears that marking. Build stops the reels left to
 * right with a delay between them, pauses longer after any reel where the respin controller
 * reports its icon, and adds anticipation actions. It then waits for the engine to report the slot
 * stopped and silences anticipation sounds. Begin hooks OnSlotStoped, which stops spin sounds,
 * clears anticipation and detaches the handlers this action attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.RespinFeature;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game144SlotStopAction : StopAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly LongStoppingIconEnumerator _iconEnumerator;
        private readonly ReelsEngine _reelsEngine;
        /// <summary>
        /// Symbols that mark a reel wherever they appear on it, not only on its top or bottom row;
        /// a null or empty list disables this check.
        /// </summary>
        private readonly IList<int> _uniqueReelsSymbols;
        private IAnticipationConfig _anticipationConfig;
        private Game144RespinController _respinController;

        public Game144SlotStopAction(ServiceContainer container,
            ReelsEngine engine,
            List<List<int>> winTapes,
            List<Line> winLines,
            IList<ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately,
            IList<int> uniqueReelsSymbols = null)
            : base(
                engine,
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
            _respinController = container.GetService<Game144RespinController>();
            var gameStateModelProvider = container.GetService<IGameStateMachineProvider>();
            _gameStateMachine = gameStateModelProvider.GameStateMachine;
            var gameEngineProvider = container.GetService<ISlotGameEngineProvider>();
            _reelsEngine = (ReelsEngine) gameEngineProvider.GameEngine;
            var gameConfigProvider = container.GetService<IGameConfigProvider>();
            _anticipationConfig = gameConfigProvider.GameConfig.AnticipationConfig;
            // Null when the engine uses another enumerator. In that case no state handlers are
            // attached, and StoppingEntered and AccelerateEntered return at once.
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
            
            // Uses the enumerator's own IconIds as the high-symbol set and checks it against the
            // current response's view.
            var reelsWithHighSymbols = ReelsWithHighSymbols(
                _gameStateMachine.CurrentResponse.ViewReels,
                _iconEnumerator.IconIds,
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups
            );
            // ReplaceOnReels keeps its previous value when no reel qualifies, because
            // ReelsWithHighSymbols returns null rather than an empty list.
            if (reelsWithHighSymbols != null && reelsWithHighSymbols.Any())
            {
                _iconEnumerator.ReplaceOnReels = reelsWithHighSymbols;   
            }
            
            _iconEnumerator.IsStopping = true;
        }
        
        /// <summary>
        /// Resets the enumerator for a new spin, so reels marked on the previous stop are not
        /// carried over.
        /// </summary>
        protected void AccelerateEntered()
        {
            if (_iconEnumerator == null) return;
            if (_iconEnumerator.ReplaceOnReels != null)
                _iconEnumerator.ReplaceOnReels = null;
            
            _iconEnumerator.IsStopping = false;
        }

        /// <summary>
        /// A reel qualifies when its row 0 or row LineCount-1 symbol is in highSymbols, when its
        /// row 0 symbol is 400 or more, or when any unique reel symbol appears anywhere on it.
        /// Example: with LineCount 3, reel [5, 2, 9] and highSymbols [9], the reel qualifies on its
        /// bottom row. Any exception, such as a reel shorter than LineCount, yields null, the same
        /// result as no matches.
        /// </summary>
        protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols, IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            try
            {
                var reelsWithHighSymbols = new List<int>();
                for (int i = 0; i < viewReels.Count; i++)
                {
                    var topSymbol = viewReels[i][0];
                    var bottomSymbol = viewReels[i][(int) _reelsEngine.ReelConfig.LineCount - 1];

                    if (highSymbols.Contains(topSymbol) || highSymbols.Contains(bottomSymbol) || topSymbol >= 400
                        || (_uniqueReelsSymbols != null && _uniqueReelsSymbols.Any() &&
                            _uniqueReelsSymbols.Any(x => viewReels[i].Contains(x)))
                    )
                        reelsWithHighSymbols.Add(i);
                }
                
                return reelsWithHighSymbols.Any() ? reelsWithHighSymbols : null;
            }
            catch (Exception)
            {
                return null;
            }
        } 

        protected override AbstractAction Build()
        {
            var actionList = new List<AbstractAction>();
            for (int reel = 0; reel < _reelsEngine.InternalConfig.ReelCount; reel++)
            {
                // The stop delay goes only between reels, so N reels get N-1 gaps. For example, 5
                // reels with delay d add 4·d before the last stop starts.
                if (reel > 0)
                    actionList.Add(new EmptyIntervalAction((_spinStopDelay)));

                actionList.Add(Stop(reel, _winTapes[reel]));
                
                // Adds a fixed 1500 pause after this reel stops when the respin controller reports
                // the icon on it for the current response, which delays every following reel.
                if (_respinController.IsIconExist(_gameStateMachine.CurrentResponse, reel))
                    actionList.Add(new EmptyIntervalAction((1500)));
                
                if (_anticipationAnimationProvider != null)
                {
                    // This reel's anticipation action follows its stop and any pause, so it runs
                    // before the next reel's delay.
                    actionList.Add(_anticipationAnimationProvider.AnticipationAction((reel)));
                }
            }

            // Holds the sequence until IsSlotStoped becomes true, so the sound cleanup below runs
            // only after that.
            actionList.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));

            if (_useSounds)
            {
                actionList.Add(new FuncIntervalAction(() =>
                {
                    // AnticipationIcons and AnticipationReels are parallel arrays: the sound for
                    // icon j is stopped on each reel listed at index j.
                    for (var j = 0; j < _anticipationConfig.AnticipationIcons.Length; j++)
                    {
                        var icon = _anticipationConfig.AnticipationIcons[j];
                        foreach (var reelIndex in _anticipationConfig.AnticipationReels[j])
                        {
                            _reelSounds.AnticipatorSound(icon, reelIndex).Stop("default");
                        }
                    }
                }));
            }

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
                // Any win, or the immediate flag, cuts the spin sound with the "stop_sound"
                // variant; otherwise the sound fades out.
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

            // Detaches itself, matching the subscription in Begin. It also removes the state
            // handlers added in the constructor, so after this stop the instance no longer reacts
            // to Stopping or Accelerate.
            _reelsEngine.SlotStoped -= OnSlotStoped;
            
            if (_gameStateMachine != null)
            {
                _gameStateMachine.Stopping.Entered -= StoppingEntered;
                _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
            }
        }

        public override void Begin()
        {
            // Subscribed before base.Begin starts the action, so the handler is in place before
            // any reel can stop.
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }
    }
}
