/*
 * Builds the reel-stop sequence for regular spins. The provider resolves the engine, sound model,
 * state machine and config once from the service container. On each request it creates a stop
 * action fed with the current response's view reels, win lines and win positions, plus the
 * configured delay between reels. When the engine's icon enumerator is a
 * LongStoppingIconEnumerator, the stop action marks reels for it on entering Stopping and clears
 * the marks on the next Accelerate. Its sequence stops reels one by one, checks that the slot has
 * stopped, then silences anticipation sounds, while a SlotStoped handler added in Begin settles
 * the spin sound.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
    using System;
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

    /// <summary>
    /// Keeps services resolved at construction, so each GetStopSlotAction call only reads the state
    /// machine's current response and the regular-spin stop delay.
    /// </summary>
    public class Game122SlotStopActionProvider: IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;

        public Game122SlotStopActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // The engine is cast to ReelsEngine, so an engine of any other type makes construction
            // throw InvalidCastException.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// The reels, lines and positions come from whatever response is current at the moment of
        /// the call, so the action reflects that spin's result.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game122SlotStopAction(
                _container,
                _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately);
        }
    }

    public class Game122SlotStopAction : StopAction
    {
        readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Resolved from the container and checked for null in Build and OnSlotStoped, so the stop
        /// sequence also runs without anticipation animation.
        /// </summary>
        readonly AnticipationAnimationProvider _anticipationAnimationProvider;

        /// <summary>
        /// Null when the engine's enumerator is not a LongStoppingIconEnumerator; the state
        /// handlers are then never subscribed and also return early.
        /// </summary>
        private readonly LongStoppingIconEnumerator _iconEnumerator; 
        private readonly ReelsEngine _reelsEngine;

        IAnticipationConfig _anticipationConfig;

        public Game122SlotStopAction(ServiceContainer container,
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
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;

            // The as-cast yields null instead of throwing for any other enumerator type.
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;
            if (_iconEnumerator != null)
            {
                // These handlers stay subscribed until the next Accelerate state is entered,
                // where AccelerateEntered clears the marks and removes both of them.
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        protected void StoppingEntered()
        {
            if (_iconEnumerator == null) return;
            var hsReels = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels, _iconEnumerator.IconIds, _gameStateMachine.CurrentResponse.SpecialSymbolGroups);
            // ReelsWithHighSymbols returns null both for no match and for an error, so
            // ReplaceOnReels is left unchanged in those cases, which is null after a preceding
            // AccelerateEntered.
            if (hsReels != null && hsReels.Any())
            {
                _iconEnumerator.ReplaceOnReels = hsReels;
            }
            // IsStopping is set whether or not any reel was marked.
            _iconEnumerator.IsStopping = true;
        }

        protected void AccelerateEntered()
        {
            if (_iconEnumerator == null) return;
            // Resetting both values returns the enumerator to its normal state before the next
            // spin.
            if(_iconEnumerator.ReplaceOnReels != null) _iconEnumerator.ReplaceOnReels = null;
            _iconEnumerator.IsStopping = false;
            // Removing both handlers limits each action instance to one Stopping and Accelerate
            // cycle; every newly built stop action subscribes its own pair.
            _gameStateMachine.Stopping.Entered -= StoppingEntered;
            _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
        }

        /// <summary>
        /// Returns the indexes of reels that qualify, or null when none do or when any exception is
        /// thrown, for instance from a column shorter than LineCount. With LineCount 3, reel [5, 2,
        /// 7] and highSymbols containing 7, the bottom icon matches and the index is added; reel
        /// [4, 2, 6] with none listed and no 1 is skipped.
        /// </summary>
        protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols, IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            try
            {
                var result = new List<int>();

                for (int index = 0; index < viewReels.Count; index++)
                {
                    var topIcon = viewReels[index][0];
                    // The bottom row is LineCount - 1, so with LineCount 3 it is element 2.
                    var bottomIcon = viewReels[index][(int) _reelsEngine.ReelConfig.LineCount - 1];

                    // A reel qualifies when its top or bottom icon is a listed id, or when any of
                    // its visible icons equals 1.
                    if (!highSymbols.Contains(topIcon) && !highSymbols.Contains(bottomIcon) && !viewReels[index].Contains(1))
                        continue;

                    result.Add(index);
                }

                return result.Any() ? result : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// For ReelCount 3 the order is: stop 0, anticipation 0, delay, stop 1, anticipation 1,
        /// delay, stop 2, anticipation 2, then the stopped check and the sound cleanup. _winTapes
        /// needs at least ReelCount entries.
        /// </summary>
        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();
            for (var index = 0; index < _reelsEngine.InternalConfig.ReelCount; ++index)
            {
                if (index > 0)
                {
                    // The delay is inserted only between reels, so the first reel stops without
                    // waiting.
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                }
                actions.Add(Stop(index, _winTapes[index]));
                if (_anticipationAnimationProvider != null)
                {
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(index));
                }
            }

            // Placed after every reel's stop call and anticipation step, ahead of the sound
            // cleanup.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));

            if (_useSounds)
            {
                actions.Add(
                    new FuncIntervalAction(
                        () =>
                        {
                            // AnticipationIcons[i] is paired by index with AnticipationReels[i],
                            // so the reels array must be at least as long as the icons array.
                            for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                            {
                                var icon = _anticipationConfig.AnticipationIcons[i];
                                foreach (var reel in _anticipationConfig.AnticipationReels[i])
                                {
                                    _reelSounds.AnticipatorSound(icon, reel).Stop("default");
                                }
                            }
                        },
                        true));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// The lambda captures the reel index and tape, so the stop uses the values fixed when
        /// Build ran.
        /// </summary>
        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes), true);
        }
        
        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // Any win, or the immediate-stop flag, ends the spin sound with "stop_sound". With
                // no win lines, null positions and the flag false, it fades out instead.
                if (_stopReelsSoundImmediately ||
                    _winLines.Any() ||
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
            // Unsubscribing makes the handler run once for each Begin.
            _reelsEngine.SlotStoped -= OnSlotStoped;
        }

        public override void Begin()
        {
            // Subscribing before base.Begin lets the handler receive the stop event raised while
            // the sequence runs.
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }
    }
}
