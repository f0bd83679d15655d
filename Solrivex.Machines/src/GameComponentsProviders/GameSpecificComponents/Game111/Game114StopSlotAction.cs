/*
 * Builds the reel-stop sequence for this game's spin, stopping reels one after another with an
 * anticipation animation after each, then waiting for the engine to report that all reels have
 * stopped. The game state machine's current and previous responses are read when the sequence is
 * built, not when the action is constructed, to choose the delay between reels and which reels
 * actually stop. During a freeRespin that follows a response carrying "RespinPositions", only
 * reels holding one of those positions are stopped. When the slot stops, OnSlotStoped ends the
 * spin sound, clears anticipation state and unsubscribes itself.
 */
using System.Collections.Generic;
using System.Linq;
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
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse.Content;
using MetroLog;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game114StopSlotAction : StopAction
    {
        private ServiceContainer _container;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private IAnticipationConfig _anticipationConfig;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        /// <summary>
        /// Services are resolved from the container once here; the state machine is kept so that
        /// Build and Stop can read the responses live.
        /// </summary>
        public Game114StopSlotAction(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes,
            List<Line> winLines, IList<ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately) : base(engine, winTapes,
            winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _container = container;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig
                .AnticipationConfig;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>()
                .GameStateMachine;
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();

            // One delay, stop and anticipation entry is queued per reel in configured order, so
            // reel i stops only after reel i-1's entries finish.
            for (int i = 0; i < _engine.InternalConfig.ReelCount; i++)
            {
                // Continuing freeRespin spins use a fixed gap of 200 between reels instead of the
                // configured spin stop delay; no gap precedes the first reel, so 5 reels get 4
                // gaps.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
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

                // Both outcomes queue the same stop followed by the reel's anticipation action;
                // the respin case differs only inside Stop.
                if (_gameStateMachine.PreviousResponse.IsFreeSpins &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished" &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" &&
                    _gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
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

            // Keeps the sequence from completing until the engine reports the slot as stopped.
            actions.Add(new ConditionAction(() => _engine.IsSlotStoped));

            return new SequenceAction(actions);
        }

        protected override AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            AbstractIntervalAction result;

            // Uses the same respin test as Build: the previous response was a running freeRespin
            // with RespinPositions, and the current one continues it.
            if (_gameStateMachine.PreviousResponse.IsFreeSpins &&
                _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished" &&
                _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                var actions = new List<AbstractIntervalAction>();
                var respins =
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x =>
                        x.Type == "RespinPositions");
                var positions = respins.Positions;
                if (positions != null)
                {
                    foreach (var pos in positions)
                    {
                        // A position is mapped to its reel by taking it modulo the reel count;
                        // with 5 reels, position 7 gives 7 % 5 = 2, so it belongs to reel 2. The
                        // position must have a value for .Value to succeed.
                        var row = (int)(pos % _engine.ReelConfig.ReelCount).Value;
                        
                        // Each matching position adds its own StopReel call, so a reel with two
                        // respin positions is stopped twice.
                        if (row == reel)
                        {
                            actions.Add(new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true));
                        }
                    }
                }
                
                // Keeps the sequence from being empty when this reel holds no respin positions or
                // Positions is null; such a reel is not stopped here.
                actions.Add(new EmptyIntervalAction(0)); 
                result = new SequenceIntervalAction(actions);
            }
            else
            {
                // Outside respins, every reel is stopped directly with its win tape.
                result = new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true);
            }

            return result;
        }

        protected override void OnSlotStoped()
        {
            // Stops the spin sound abruptly when configured to or when there is any win line or
            // win position; otherwise it fades the sound out.
            if (_useSounds)
            {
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
            _anticipationAnimationProvider.ClearSymbols();
            _anticipationAnimationProvider.StopAccelerationSound();
            // Detaching the handler keeps it from running on later SlotStoped events.
            _engine.SlotStoped -= OnSlotStoped;
        }
    }
}
