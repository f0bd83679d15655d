/*
 * Builds the per-spin action that stops the reels and, when the engine uses a
 * LongStoppingIconEnumerator, switches that enumerator's long-stop mode on and off. The provider
 * resolves the engine, sound model, state machine and config once, and creates a fresh stop action
 * from the current response on each request. That action hooks the state machine's Stopping and
 * Accelerate entries and queues per-reel stops with waits and anticipation. During respins it
 * stops only the reels that have listed positions. When the slot stops, it ends the spin sound and
 * unhooks its handlers.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameConfig;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game121SlotStopActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        /// <summary>
        /// When true, the spin sound ends with "stop_sound" even on a spin with no wins, instead of
        /// fading out.
        /// </summary>
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        public Game121SlotStopActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // CurrentResponse is read when this is called, so the spin response must already be in
            // the state machine; the stop delay always comes from the regular-spin config.
            return new Game121SlotStopAction(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
        }
    }

    class Game121SlotStopAction : StopAction
    {
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        /// <summary>
        /// Null when the engine's enumerator is of another type; the handlers are then not
        /// attached, and both return early.
        /// </summary>
        protected readonly LongStoppingIconEnumerator _iconEnumerator;
        protected readonly ReelsEngine _reelsEngine;

        public Game121SlotStopAction(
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
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;

            if (_iconEnumerator != null)
            {
                // These are removed again in OnSlotStoped; without that, each spin's action would
                // keep reacting to later spins.
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        protected virtual void StoppingEntered()
        {
            if (_iconEnumerator == null)
                return;

            var reelsWithHighSymbols = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels, _iconEnumerator.IconIds, _gameStateMachine.CurrentResponse.SpecialSymbolGroups);

            // Long stopping is turned on in three cases: a scatter response with no qualifying
            // reels, the start of a free respin, or any qualifying reel. In the free-respin case
            // ReelsWithHighSymbols returns null, so only IsStopping is set and ReplaceOnReels is
            // not assigned.
            if ((_gameStateMachine.CurrentResponse.IsScatter && (reelsWithHighSymbols == null || !reelsWithHighSymbols.Any())) 
                || (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                || (reelsWithHighSymbols != null && reelsWithHighSymbols.Any()))
            {
                if (reelsWithHighSymbols != null && reelsWithHighSymbols.Any())
                {
                    _iconEnumerator.ReplaceOnReels = reelsWithHighSymbols;
                }

                _iconEnumerator.IsStopping = true;
            }
        }

        protected virtual void AccelerateEntered()
        {
            if (_iconEnumerator == null)
                return;

            // Cleared on acceleration so that a reel list from the previous stop does not carry
            // over into the next one.
            if (_iconEnumerator.ReplaceOnReels != null)
                _iconEnumerator.ReplaceOnReels = null;

            _iconEnumerator.IsStopping = false;
        }

        protected virtual List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols, IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            try
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    return null;
                }

                var reelsLongStoping = new List<int>();
                for (var i = 0; i < viewReels.Count; i++)
                {
                    // A reel qualifies if its entry at index 0 or index 3 is a high-symbol id, or
                    // if any entry equals 1 or is at least 300. For example, reel [5, 2, 1, 7]
                    // qualifies through the 1 even when 5 and 7 are not high symbols.
                    var thirdRow = viewReels[i][0];
                    var lastrow = viewReels[i][3];
                    if (highSymbols.Contains(thirdRow) || highSymbols.Contains(lastrow) || viewReels[i].Contains(1) ||
                        viewReels[i].Any(arg => arg >= 300))
                    {
                        reelsLongStoping.Add(i);
                    }
                }

                // Each nudge group adds the reel taken as-is from its first position, skipping
                // duplicates; an empty Positions list yields 0, and null Positions adds nothing.
                if (specialSymbolGroups != null && specialSymbolGroups.Any(arg => arg.Type != null && arg.Type.StartsWith("nudge")))
                {
                    foreach (var specialSymbolGroup in specialSymbolGroups)
                    {
                        if (specialSymbolGroup.Type != null && specialSymbolGroup.Type.StartsWith("nudge"))
                        {
                            var position = specialSymbolGroup.Positions?.FirstOrDefault().GetValueOrDefault();
                            if (position.HasValue && !reelsLongStoping.Contains(position.Value))
                            {
                                reelsLongStoping.Add(position.Value);
                            }
                        }
                    }
                }

                return reelsLongStoping.Any() ? reelsLongStoping : null;
            }
            catch (Exception)
            {
                // Any exception, such as a reel shorter than four entries, is treated like no
                // qualifying reels, and so is an empty result, which is returned as null.
                return null;
            }
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();

            // The wait between consecutive reel stops is _spinStopDelay, except during an ongoing
            // free respin (free spins named "freeRespin" whose event is not "started"), where it
            // is 200. For example, five reels give four waits, which is 4 × 200 = 800 in a respin.
            for (int i = 0; i < _engine.InternalConfig.ReelCount; i++)
            {
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
                {
                    if (i > 0)
                    {
                        actions.Add(new EmptyIntervalAction(_spinStopDelay));
                    }
                }
                else
                {
                    if (i > 0)
                    {
                        actions.Add(new EmptyIntervalAction(200));
                    }
                }

                // Both branches add the reel's Stop followed by its anticipation action; which
                // reels actually stop during a respin is decided inside Stop.
                if (_gameStateMachine.PreviousResponse.IsFreeSpins
                    && _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished"
                    && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"
                    && _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null
                    && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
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

            actions.Add(new ConditionAction(() => _engine.IsSlotStoped));

            return new SequenceAction(actions);
        }

        protected override AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            // Respin stop: applies only while the previous response is an unfinished free-spin
            // group named "freeRespin" that carried a "RespinPositions" group; otherwise the reel
            // is stopped directly.
            if (_gameStateMachine.PreviousResponse.IsFreeSpins
                && _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished"
                && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"
                && _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null
                && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                var actions = new List<AbstractIntervalAction>();

                SpecialSymbolGroup respinPositions =
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x =>
                        x.Type == "RespinPositions");

                if (respinPositions.Positions != null)
                {
                    for (var j = 0; j < respinPositions.Positions.Count; j++)
                    {
                        // Positions are flat cell indexes, and the remainder by reel count gives
                        // the reel: with 5 reels, position 12 maps to reel 2. A reel with no
                        // respin position gets no StopReel call, and a reel listed twice gets one
                        // call per entry.
                        var i = (int) (respinPositions.Positions[j] % _engine.ReelConfig.ReelCount);
                        if (i == reel)
                            actions.Add(new FuncIntervalAction(() => _engine.StopReel(reel, winTapes)));
                    }
                }

                // The zero-length wait keeps the sequence non-empty when no position falls on this
                // reel.
                actions.Add(new EmptyIntervalAction(0));

                return new SequenceIntervalAction(actions);
            }
            else
                return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes));
        }

        protected override void OnSlotStoped()
        {
            if(_useSounds)
            {
                // A configured immediate stop, win lines or win positions end the spin sound with
                // "stop_sound"; otherwise it fades out.
                if (_stopReelsSoundImmediately || _winLines.Any() || (_winPositions != null && _winPositions.Any()))
                {
                    // default
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }

            _anticipationAnimationProvider.ClearSymbols();
            _anticipationAnimationProvider.StopAccelerationSound();

            // Detaching here leaves the next spin's action as the only one reacting to the engine
            // and state machine.
            _engine.SlotStoped -= OnSlotStoped;
            _gameStateMachine.Stopping.Entered -= StoppingEntered;
            _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
        }
    }
}
