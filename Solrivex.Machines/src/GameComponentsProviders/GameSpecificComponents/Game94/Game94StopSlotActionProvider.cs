/*
 * Builds the reel-stop action for game 94. Game94StopSlotActionProvider resolves its services
 * once, and each call passes the state machine's current view reels, win lines, win positions and
 * the regular stop delay into a new Game94StopSlotAction. Build flags long-stopping icon
 * enumerators as stopping. It then runs one PerReelAction per reel in sequence, waits until the
 * engine reports the slot stopped, and adds a pause after a respin. The respin state is read from
 * the previous response, and in that state Stop stops only the RespinPositions that fall on the
 * given reel. OnSlotStoped chooses how the spin sound ends, clears anticipation and detaches
 * itself from SlotStoped.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Services are resolved once in the constructor; only the spin response is read again on each
    /// call.
    /// </summary>
    class Game94StopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        private readonly Pulse.Content.IHierarchicContentManager _additionalContentManaget;

        public Game94StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // This is a direct cast, so a GameEngine that is not a ReelsEngine throws
            // InvalidCastException here rather than failing later.
            _reelsEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _additionalContentManaget = container.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>().GetAdditionalContentManager();
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// Every call uses RegularSpinConfig.SpinStopDelay and the regular spin sound model,
        /// together with response data current at call time. No per-reel delays are passed, so
        /// every reel gets the same delay.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game94StopSlotAction(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
        }

    }

    public class Game94StopSlotAction : ReelEngine.Actions.StopAction
    {
        private ServiceContainer _container;
        /// <summary>
        /// When set, it is indexed by reel and replaces _spinStopDelay for that reel, so it needs
        /// at least ReelCount entries.
        /// </summary>
        protected int[] _perReelSpinStopDelay;
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        private IAnticipationConfig _anticipationConfig;
        protected readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly StoppingIconEnumerator _iconEnumerator;
        private SlotSession _slotSession;

        public Game94StopSlotAction(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately, int[] perReelSpinStopDelay = null) : base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _container = container;
            _perReelSpinStopDelay = perReelSpinStopDelay;
            _slotSession = container.GetService<SlotSession>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = _container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            _iconEnumerator = _engine.IconsEnumerator as StoppingIconEnumerator;
            var stoppingIconEnumerator = _engine.IconsEnumerator as LongStoppingIconEnumerator;
            // The Accelerate hook is attached only for a LongStoppingIconEnumerator. The handler
            // removes itself, so it fires at most once per action.
            if (stoppingIconEnumerator != null)
            {
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        /// <summary>
        /// Clears the IsStopping flag that Build set, once the state machine enters Accelerate.
        /// </summary>
        protected void AccelerateEntered()
        {
            _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
            var stoppingIconEnumerator = _engine.IconsEnumerator as LongStoppingIconEnumerator;
            if (stoppingIconEnumerator == null)
                return;

            stoppingIconEnumerator.IsStopping = false;
        }

        /// <summary>
        /// The anticipation animation for the reel starts after the reel's stop action finishes,
        /// not alongside it. Without a provider the stop action is returned unchanged.
        /// </summary>
        protected virtual AbstractAction WithAnticipation(AbstractAction stopReelAction, int reel)
        {
            if (_anticipationAnimationProvider != null)
            {
                return new SequenceAction(stopReelAction, _anticipationAnimationProvider.AnticipationAction(reel));
            }
            return stopReelAction;
        }

        protected virtual AbstractAction PerReelAction(int reel)
        {
            var actions = new List<AbstractAction>();
            // Respin means the previous response is a free spin that has not "finished", in the
            // "freeRespin" group, with a RespinPositions special group. A null SpecialSymbolGroups
            // short-circuits this to false.
            var isRespin = _gameStateMachine.PreviousResponse.IsFreeSpins
                && (_gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished")
                && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"
                && _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions");

            var longStoppingIconEnumerator = _engine.IconsEnumerator as Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125.Game125LongStoppingIconEnumerator;
            // The leading delay is skipped only when the game id is "94", the previous response is
            // a free spin whose event is not "started", and the enumerator is not a
            // Game125LongStoppingIconEnumerator; in that case the reel stops with no wait.
            if ((longStoppingIconEnumerator != null || !_gameStateMachine.PreviousResponse.IsFreeSpins || (_gameStateMachine.PreviousResponse.FreeSpinsInfo.Event == "started"))
                || _slotSession.GameId != "94")
            {
                var delay = isRespin ? GetDelayForRespin(reel) : GetDelayForRegularSpin(reel);
                actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(delay));
            }

            // The stop targets _winTapes[reel], the reel's column of the response's view reels,
            // and anticipation follows it.
            actions.Add(WithAnticipation(Stop(reel, _winTapes[reel]), reel));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// The regular-spin and respin delays both fall through to GetDelayForReel by default, but
        /// each can be overridden separately.
        /// </summary>
        protected virtual int GetDelayForRegularSpin(int reel)
        {
            return GetDelayForReel(reel);
        }

        protected virtual int GetDelayForRespin(int reel)
        {
            return GetDelayForReel(reel);
        }

        protected virtual int GetDelayForReel(int reel)
        {
            // Example: with per-reel delays {100, 200, 300}, reel 1 waits 200; with no array,
            // every reel waits _spinStopDelay.
            return _perReelSpinStopDelay != null ? _perReelSpinStopDelay[reel] : _spinStopDelay;
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();
            var stoppingIconEnumerator = _engine.IconsEnumerator as LongStoppingIconEnumerator;
            // Unlike PerReelAction, this check reads the current response, and any non-free-spin
            // or non-"freeRespin" response also qualifies.
            if (stoppingIconEnumerator != null
                && (!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
                || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")))
            {
                // Start stopping only on initial free spins and regular spin, because in other cases there is no acceleration sound
                stoppingIconEnumerator.IsStopping = true;
            }

            var longPerStoppingIconEnumerator = _engine.IconsEnumerator as Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125.Game125LongStoppingIconEnumerator;
            // For the Game125 enumerator the group name is not checked, so any free spin qualifies
            // only when its event is "started".
            if (longPerStoppingIconEnumerator != null && (!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")))
            {
                // Start stopping only on initial free spins and regular spin, because in other cases there is no acceleration sound
                longPerStoppingIconEnumerator.IsStopping = true;
            }

            var perReelActions = new List<AbstractAction>();
            // Reels are added in index order and, by default, run one after another, so each
            // reel's delay begins after the previous reel's action ends.
            for (int reel = 0; reel < _engine.InternalConfig.ReelCount; reel++)
            {
                perReelActions.Add(PerReelAction(reel));
            }
            actions.Add(WrapPerReelActions(perReelActions));

            // The sequence holds here until the engine reports that all reels have stopped, and
            // only then adds the optional pause.
            actions.Add(new ReelEngine.Actions.ConditionAction(() => _engine.IsSlotStoped));

            // This is the same respin predicate as in PerReelAction and Stop; when true, an
            // EmptyIntervalAction(500) ends the sequence.
            var isFinishedRespin = _gameStateMachine.PreviousResponse.IsFreeSpins
                && (_gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished")
                && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"
                && _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions");
            if (isFinishedRespin)
            {
                actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(500));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// This is the override point for how reel actions are combined; the default runs them
        /// strictly in order.
        /// </summary>
        protected virtual AbstractAction WrapPerReelActions(List<AbstractAction> perReelActions)
        {
            return new SequenceAction(perReelActions);
        }

        /// <summary>
        /// By default the line is not used and the whole reel stops, so several respin positions on
        /// one reel call StopReel several times.
        /// </summary>
        protected virtual Pulse.Actions.Interval.AbstractIntervalAction StopEntity(int reel, int line, List<int> winTapes)
        {
            return StopReel(reel, winTapes);
        }

        protected virtual Pulse.Actions.Interval.AbstractIntervalAction StopReel(int reel, List<int> winTapes)
        {
            return new Pulse.Actions.Interval.FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true);
        }

        protected override Pulse.Actions.Interval.AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            // In a respin, reels are not stopped as a whole; only the positions listed in the
            // RespinPositions group are processed.
            if (_gameStateMachine.PreviousResponse.IsFreeSpins
                && (_gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished")
                && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"
                && _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                var actions = new List<Pulse.Actions.Interval.AbstractIntervalAction>();
                var specialSymbolGroup = _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions");
                var fixarePoses = specialSymbolGroup.Positions;
                // With null Positions, or none on this reel, the sequence holds only the
                // zero-length pause and no stop call for the reel.
                if (fixarePoses != null)
                {
                    foreach (int? pos in fixarePoses)
                    {

                        int r = (int)((long?)(pos % ((int)_engine.ReelConfig.ReelCount)));
                        int l = (int)((long?)(pos / ((int)_engine.ReelConfig.ReelCount)));
                        if (r == reel)
                        {
                            actions.Add(StopEntity(r, l, winTapes));
                        }
                    }
                }
                // Pause in a last frame
                actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
                return new Pulse.Actions.Interval.SequenceIntervalAction(actions);
            }
            else
            {
                return StopReel(reel, winTapes);
            }
        }

        protected override void OnSlotStoped()
        {
            if (_useSounds)
            {
                // && binds tighter than ||, so "stop_sound" is used either when sounds are not
                // stopped immediately and there are no win lines, or when any win positions exist.
                // Every other case fades out.
                if (!_stopReelsSoundImmediately
                    && !_winLines.Any()
                    || (_winPositions != null && _winPositions.Any()))
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }

            // Удаляем анимацию предвкушения и ее звук
            if (_anticipationAnimationProvider != null)
            {
                _anticipationAnimationProvider.ClearSymbols();
                _anticipationAnimationProvider.StopAccelerationSound();
            }

            // Unsubscribing here keeps a finished action from reacting to later SlotStoped events.
            _engine.SlotStoped -= OnSlotStoped;
        }
    }
}
