/*
 * Builds the reel-stop sequence for this game and manages the icon enumerator's replacement state
 * during stopping. Build stops each reel in turn, puts the configured delay between reels and adds
 * an optional anticipation animation after each one. It then gates on the engine reporting the
 * slot stopped, and, when sounds are on, stops every configured anticipator sound. If the engine's
 * enumerator is a LongStoppingIconEnumerator, the constructor hooks Stopping and Accelerate.
 * Stopping marks which reels get replaced, may set a custom replace id, and sets IsStopping.
 * Accelerate clears all of that and removes both hooks. Begin attaches OnSlotStoped, which stops
 * the spin sound, clears anticipation and detaches itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;
using ReelEngine.GameConfig;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game130SlotStopAction : StopAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        /// <summary>
        /// Null when the engine uses another enumerator type. In that case, no state-machine hooks
        /// are attached and the two hook handlers return early.
        /// </summary>
        private readonly LongStoppingIconEnumerator _iconEnumerator;
        private readonly ReelsEngine _reelsEngine;
        private IAnticipationConfig _anticipationConfig;

        public Game130SlotStopAction(Pulse.ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes,
            List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay,
            IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)
            : base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;
            if (_iconEnumerator != null)
            {
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        protected void StoppingEntered()
        {
            // for show red symbols on game
            if (_iconEnumerator == null) return;
            // The enumerator's own IconIds act as the set of high symbols tested at the top and
            // bottom rows.
            var replaceAt = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels, _iconEnumerator.IconIds, _gameStateMachine.CurrentResponse.SpecialSymbolGroups);
            if (replaceAt != null && replaceAt.Any())
            {
                // Assigned only when at least one reel qualifies, so a null result leaves any
                // earlier value in place.
                _iconEnumerator.ReplaceOnReels = replaceAt;
            }

            // for dynamic anti/prize position
            if ((_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                ||
                (_gameStateMachine.CurrentResponse.IsFakeResponse && _gameStateMachine.PreviousResponse != null && _gameStateMachine.PreviousResponse.IsFreeSpins))
            {
                // Applies to free spins past the starting spin, or to a fake response that
                // directly follows a free-spins response.
                _iconEnumerator.SetCustomReplaceId(17);
            }
            // Set last, after the replacement reels and id are in place.
            _iconEnumerator.IsStopping = true;
        }

        protected void AccelerateEntered()
        {
            // for show red symbols on game
            if (_iconEnumerator == null) return;
            if (_iconEnumerator.ReplaceOnReels != null)
                _iconEnumerator.ReplaceOnReels = null;
            // for dynamic anti/prize position
            _iconEnumerator.ResetReplaceIdToDefault();

            // This undoes the Stopping setup in reverse.
            _iconEnumerator.IsStopping = false;
            // Both hooks are removed here, so after the first Accelerate entry this instance no
            // longer reacts to Stopping.
            _gameStateMachine.Stopping.Entered -= StoppingEntered;
            _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
        }

        /// <summary>
        /// A reel index is collected if its first cell or its cell at LineCount - 1 is in
        /// highSymbols, or if any cell equals 1. For example, with LineCount 3 and reel [5, 2, 7]
        /// where 7 is in highSymbols, that reel is added. The method returns null when no reel
        /// qualifies. It also returns null on any exception, such as a reel shorter than LineCount.
        /// </summary>
        protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols, IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            try
            {
                List<int> respinReels = new List<int>();
                for (int i = 0; i < viewReels.Count; i++)
                {
                    var firstSymbol = viewReels[i][0];
                    var lastSymbol = viewReels[i][(int)_reelsEngine.ReelConfig.LineCount - 1];

                    if (highSymbols.Contains(firstSymbol) || highSymbols.Contains(lastSymbol) || viewReels[i].Contains(1))
                    {
                        respinReels.Add(i);
                    }
                }

                return respinReels.Any() ? respinReels : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// With three reels the sequence is: Stop(0), anim(0), delay, Stop(1), anim(1), delay,
        /// Stop(2), anim(2), then the stopped-gate, then an optional sound cleanup.
        /// </summary>
        protected override AbstractAction Build()
        {
            List<AbstractAction> list = new List<AbstractAction>();
            for (int index = 0; index < _reelsEngine.InternalConfig.ReelCount; ++index)
            {
                if (index > 0)
                {
                    list.Add(new EmptyIntervalAction(_spinStopDelay));
                }
                list.Add(Stop(index, _winTapes[index]));
                if (_anticipationAnimationProvider != null)
                {
                    list.Add(_anticipationAnimationProvider.AnticipationAction(index));
                }
            }
            // Placed after every per-reel step, so the sound cleanup comes after the engine
            // reports IsSlotStoped.
            list.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            
            if (_useSounds)
            {
                list.Add(new FuncIntervalAction(() =>
                {
                    // Icons and reel lists are paired by index: AnticipationIcons[i] goes with
                    // AnticipationReels[i].
                    for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        var icon = _anticipationConfig.AnticipationIcons[i];
                        foreach (var reel in _anticipationConfig.AnticipationReels[i])
                        {
                            _reelSounds.AnticipatorSound(icon, reel).Stop("default");
                        }
                    }
                }, true));
            }
            return new SequenceAction(list);
        }

        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            // Captures the reel index and its tape, so each action stops only its own reel.
            return new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes), true);
        }

        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // && binds tighter than ||. The hard "stop_sound" is used when immediate stop is
                // set, when any win line exists, or when win positions are non-null and non-empty.
                // Otherwise the spin sound fades out.
                if (_stopReelsSoundImmediately || _winLines.Any() || _winPositions != null && _winPositions.Any())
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

            // Detaches itself, so each Begin gives at most one stop callback.
            _reelsEngine.SlotStoped -= OnSlotStoped;
        }

        public override void Begin()
        {
            // Attached before base.Begin, so the handler is in place before the base action starts
            // stopping reels.
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }
    }
}
