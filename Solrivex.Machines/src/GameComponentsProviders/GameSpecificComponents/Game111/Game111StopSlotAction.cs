/*
 * Stops the reels one after another at the end of a spin, with timing and reel selection set by
 * the free-spin state. During a respin that has already started, reels stop 200 apart instead of
 * at the configured spin stop delay. When the previous response was an unfinished freeRespin round
 * with "RespinPositions", each reel is stopped only as many times as it has respin positions, so
 * reels without any are left alone. The built sequence ends by waiting for the engine to report
 * that the slot has stopped, and the stop sound is then chosen from whether there were wins.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game111StopSlotAction : StopAction
    {
        private ServiceContainer _container;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private IAnticipationConfig _anticipationConfig;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;

        /// <summary>
        /// The win tapes, lines and positions go to the base action; this constructor only reads
        /// the anticipation settings and the shared state machine from the container.
        /// </summary>
        public Game111StopSlotAction(
            ServiceContainer container,
            ReelsEngine engine,
            List<List<int>> winTapes,
            List<Line> winLines,
            IList<ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately)
            : base(engine,
                   winTapes,
                   winLines,
                   winPositions,
                   spinStopDelay,
                   reelSounds,
                   useSounds,
                   stopReelsSoundImmediately)
        {
            _container = container;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();

            // One delay and one stop step per reel; no delay comes before the first reel, so the
            // first reel stops at once.
            for (int i = 0; i < _engine.InternalConfig.ReelCount; i++)
            {
                // An ongoing freeRespin response uses a fixed gap of 200 between reels; every
                // other spin uses the configured stop delay.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    if (i > 0)
                    {
                        actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(200));
                    }
                }
                else
                {
                    if (i > 0)
                    {
                        actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(_spinStopDelay));
                    }
                }

                if (_gameStateMachine.PreviousResponse.IsFreeSpins &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished" &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
                {
                    actions.Add(Stop(i, _winTapes[i]));
                }
                else
                {
                    actions.Add(Stop(i, _winTapes[i]));
                }
            }

            // Holds the sequence until the engine reports that every reel has stopped.
            actions.Add(new ConditionAction(() => _engine.IsSlotStoped));
            return new SequenceAction(actions);
        }
        /// <summary>
        /// Builds the stop step for one reel; in the respin case it adds one stop per respin
        /// position that falls in this reel's column.
        /// </summary>
        protected override AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            if (_gameStateMachine.PreviousResponse.IsFreeSpins &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished" &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                var actions = new List<AbstractIntervalAction>();
                var groupResponse = _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions");

                var positions = groupResponse.Positions;
                if (positions != null)
                {
                    foreach (var position in positions)
                    {
                        // A flat position gives its reel column: with 5 reels, position 7 gives 7
                        // % 5 = 2, so it counts for reel 2.
                        var pos = position % _engine.ReelConfig.ReelCount;
                        var row = position / _engine.ReelConfig.ReelCount;
                        if (pos == reel)
                        {
                            actions.Add(new FuncIntervalAction(() => _engine.StopReel(reel, winTapes)
                                , true));
                        }
                    }
                }
                // The trailing empty step keeps the sequence non-empty for reels with no respin
                // positions, which then receive no stop call here.
                actions.Add(new EmptyIntervalAction(0));
                return new SequenceIntervalAction(actions);
            }
            else
            {
                return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes)
                        , true);
            }
        }
        /// <summary>
        /// Stops the spin sound sharply when asked to stop at once or when there are win lines or
        /// win positions, and otherwise fades it out.
        /// </summary>
        protected override void OnSlotStoped()
        {
            if (_useSounds)
            {
                if (_stopReelsSoundImmediately || _winLines.Any() || (_winPositions != null && _winPositions.Any()))
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }
            // Unsubscribes so that this handler runs only once for this action.
            _engine.SlotStoped -= OnSlotStoped;
        }

    }
}
