/*
 * Builds the action sequence that stops the reels one after another for this game, adding a
 * game-specific case for free respins. A new instance is created per stop and subscribes nothing
 * but the one-time icon-enumerator hooks. Build lists, per reel, a delay, a stop and an
 * anticipation animation, then waits until the engine reports the slot stopped. When the previous
 * response was an unfinished "freeRespin" round with "RespinPositions", a reel is stopped only by
 * the positions that fall on it. OnSlotStoped picks how the spin sound ends, clears anticipation
 * symbols and sound, and detaches itself from SlotStoped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameConfig;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game135StopSlotAction : StopAction
    {
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private ServiceContainer _container;
        private IAnticipationConfig _anticipationConfig;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;

        public Game135StopSlotAction(
            ServiceContainer container,
            ReelsEngine engine,
            List<List<int>> winTapes,
            List<Line> winLines,
            IList<ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately)
                : base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _container = container;
            // Anticipation settings are read from the game config at construction.
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var engine2 = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // Only a LongStoppingIconEnumerator is told when stopping starts (Stopping) and when
            // it is cleared (Accelerate), once per state machine and enumerator.
            var iconEnumerator = engine2.IconsEnumerator as LongStoppingIconEnumerator;
            if (iconEnumerator != null && StateMachineHooks<Game135StopSlotAction>.FirstFor(_gameStateMachine, iconEnumerator))
            {
                _gameStateMachine.Stopping.Entered += () => { iconEnumerator.IsStopping = true; };
                _gameStateMachine.Accelerate.Entered += () => iconEnumerator.IsStopping = false;
            }
        }

        /// <summary>
        /// Every reel after the first waits first: 200 during a running free respin, otherwise
        /// _spinStopDelay, so five reels with a delay of 300 give four 300 waits.
        /// </summary>
        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();
            for (int i = 0; i < _engine.InternalConfig.ReelCount; i++)
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && !(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    if (i > 0)
                    {
                        actions.Add(new EmptyIntervalAction(200));
                    }
                }
                else
                {
                    if (i > 0)
                    {
                        actions.Add(new EmptyIntervalAction(_spinStopDelay));
                    }
                }

                // Both branches add the same stop and anticipation pair; the respin case is
                // handled inside Stop.
                if (_gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished" && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" && _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null && (_gameStateMachine.PreviousResponse.SpecialSymbolGroups != null && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions")))
                {
                    actions.Add(Stop(i, _winTapes[i]));
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
                else
                {
                    actions.Add(Stop(i, _winTapes[i]));
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
            }

            // The sequence ends only when the engine reports all reels stopped, so it can outlast
            // the scheduled delays.
            actions.Add(new ConditionAction(() => _engine.IsSlotStoped));
            
            return new SequenceAction(actions);
        }

        /// <summary>
        /// In a running free respin, a reel is stopped once for each "RespinPositions" entry mapped
        /// to it; a reel with no such position gets only an empty zero-length action.
        /// </summary>
        protected override AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            AbstractIntervalAction stopIconsAction;
            if (_gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished" && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" && _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null && (_gameStateMachine.PreviousResponse.SpecialSymbolGroups != null && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions")))
            {
                var actions = new List<AbstractIntervalAction>();
                var respinGroup = _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions");
                var winPos = respinGroup.Positions;
                if (winPos != null)
                {
                    foreach (var pos in winPos)
                    {
                        // Positions map to reels by remainder: with 5 reels, position 7 falls on
                        // reel 2 and position 10 on reel 0.
                        int reelPos = (int) (pos % _engine.ReelConfig.ReelCount);
                        if (reelPos == reel)
                        {
                            actions.Add(new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true));
                        }
                    }
                }         

                // The trailing empty action keeps the sequence valid when no position matched this
                // reel.
                actions.Add(new EmptyIntervalAction(0));

                stopIconsAction = new SequenceIntervalAction(actions);
            }
            else
            {
                stopIconsAction = new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true);
            }   
            
            return stopIconsAction;
        }

        /// <summary>
        /// Ends the spin sound, clears anticipation state, then unsubscribes so this instance
        /// handles only one stop.
        /// </summary>
        protected override void OnSlotStoped()
        {
            if (_useSounds)
            {
                // "fade_out" is used only when immediate stopping is on and there are no win lines
                // and no win positions; any win, or immediate stopping off, uses "stop_sound".
                if (!_stopReelsSoundImmediately || _winLines.Any() || (_winPositions != null && _winPositions.Any()))               
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");             
                }
                else
                {
                    _reelSounds.StartSpinSound
                        .Stop("fade_out"); 
                }
            }

            _anticipationAnimationProvider.ClearSymbols();
            _anticipationAnimationProvider.StopAccelerationSound();
            _engine.SlotStoped -= OnSlotStoped;
        }
    }
}
