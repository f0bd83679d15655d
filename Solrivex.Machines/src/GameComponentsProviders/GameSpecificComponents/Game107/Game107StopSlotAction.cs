/*
 * Builds the reel-stop sequence for one spin of this game, reading the current and previous spin
 * responses from the shared game state machine. Build lays out a per-reel chain of a delay, a stop
 * action and an anticipation action, then waits until the engine reports the slot stopped. Stop
 * narrows which reels are stopped when the previous response left respin positions. OnSlotStoped
 * picks the closing spin sound and clears anticipation state. The constructor also toggles the
 * long-stopping icon enumerator's IsStopping flag on state-machine transitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game107StopSlotAction : StopAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;

        public Game107StopSlotAction(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)
            : base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            ReelsEngine slotGameEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            LongStoppingIconEnumerator iconEnumerator = slotGameEngine.IconsEnumerator as LongStoppingIconEnumerator;
            // The stopping flag is only wired up when the engine's icon enumerator is a
            // LongStoppingIconEnumerator, once per state machine and enumerator.
            if (iconEnumerator != null && StateMachineHooks<Game107StopSlotAction>.FirstFor(_gameStateMachine, iconEnumerator))
            {
                // On entering Stopping, the flag is set for any non-scatter response except a
                // freeRespin free spin whose event is "started" and whose view reels hold no icon
                // 1. For example, a started freeRespin with an icon 1 anywhere still sets it.
                _gameStateMachine.Stopping.Entered += delegate
                {
                    if (!_gameStateMachine.CurrentResponse.IsScatter && 
                        (!_gameStateMachine.CurrentResponse.IsFreeSpins 
                         || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin" ||
                         _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" ||
                         _gameStateMachine.CurrentResponse.ViewReels.Any(r => r.Any(i => i == 1))))
                    {
                        iconEnumerator.IsStopping = true;
                    }
                };
                // Entering Accelerate clears the flag again, so it stays set only from Stopping
                // until the next acceleration.
                _gameStateMachine.Accelerate.Entered += () => iconEnumerator.IsStopping = false;
            }

        }

        protected override AbstractAction Build()
        {
            List<AbstractAction> stopActions = new List<AbstractAction>();
            // Reel 0 gets no leading delay and every later reel waits first, so the stops are
            // staggered from left to right.
            for (int reel = 0; reel < _engine.InternalConfig.ReelCount; reel++)
            {
                // During an ongoing freeRespin round (any event other than "started") the gap is a
                // fixed 200 instead of the configured _spinStopDelay.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins 
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    if (reel > 0)
                    {
                        stopActions.Add(new EmptyIntervalAction(200));
                    }
                }
                else if (reel > 0)
                {
                    stopActions.Add(new EmptyIntervalAction(_spinStopDelay));
                }

                // Both branches queue the same stop followed by that reel's anticipation action.
                if (_gameStateMachine.PreviousResponse.IsFreeSpins
                    && _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished"
                    && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"
                    && _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null
                    && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
                {
                    stopActions.Add(Stop(reel, _winTapes[reel]));
                    stopActions.Add(_anticipationAnimationProvider.AnticipationAction(reel));
                }
                else
                {
                    stopActions.Add(Stop(reel, _winTapes[reel]));
                    stopActions.Add(_anticipationAnimationProvider.AnticipationAction(reel));
                }
            }
            // Holds the sequence open until _engine.IsSlotStoped becomes true, after all reel stop
            // actions have run.
            stopActions.Add(new ConditionAction(() => _engine.IsSlotStoped));
            return new SequenceAction(stopActions);
        }

        protected override AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            // When the previous response was an unfinished freeRespin round carrying a
            // RespinPositions group, only reels named by those positions are stopped.
            // FirstOrDefault cannot return null here because Any already matched.
            if (_gameStateMachine.PreviousResponse.IsFreeSpins
                && _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished"
                && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"
                && _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null
                && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                List<AbstractIntervalAction> stopActions = new List<AbstractIntervalAction>();
                SpecialSymbolGroup spec = _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault( x => x.Type == "RespinPositions");
                IList<int?> positions = spec.Positions;
                if (positions != null)
                    foreach (int? position in positions)
                    {
                        long? p = position;
                        long reelCount = _engine.ReelConfig.ReelCount;
                        // Positions map to reels by the reel count modulo. With 5 reels, position
                        // 7 gives 7 % 5 = 2, so it stops reel 2. Several positions on one reel
                        // queue several stops for it.
                        int respinReel = (int)(p % reelCount);
                        if (respinReel == reel)
                        {
                            stopActions.Add(new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true));
                        }
                    }
                
                // The zero-length action keeps the sequence non-empty when no position falls on
                // this reel, in which case StopReel is not called for that reel.
                stopActions.Add(new EmptyIntervalAction(0));
                return new SequenceIntervalAction(stopActions);
            }

            // Otherwise the reel is stopped unconditionally with its win tape.
            return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true);
        }

        protected override void OnSlotStoped()
        {
            if (_useSounds)
            {
                // Because && binds tighter than ||, "stop_sound" is used when there are win lines
                // and sounds are not stopped immediately, or whenever win positions are non-empty.
                // In every other case the spin sound fades out.
                if (!_stopReelsSoundImmediately && _winLines.Any() || _winPositions != null && _winPositions.Any())
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }

            _anticipationAnimationProvider.ClearSymbols();
            _anticipationAnimationProvider.StopAccelerationSound();
            // Unsubscribes itself, so each registration on SlotStoped triggers this cleanup only
            // once.
            _engine.SlotStoped -= OnSlotStoped;
        }
    }
}
