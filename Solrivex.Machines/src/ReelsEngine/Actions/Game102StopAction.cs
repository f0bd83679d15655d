/*
 * Turns a spin result into timed action sequences: one stops the reels of game 102 one by one, and
 * three report wins to the total-win controller. Game102StopAction subscribes to the engine's
 * reel-stop and slot-stop events in Begin, then runs a built sequence that stops each reel, plays
 * and clears anticipation, and waits on engine state. Each reel stop launches a dragon collect
 * action, and the slot stop settles sounds and detaches both handlers. The win actions read the
 * current spin response from the game state machine. In each of them, a free-spins response whose
 * event is not "started" takes a different branch from every other response.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions
{
    public class Game102StopAction: BuildAction
    {
        /// <summary>
        /// Keeps every collect activator started from OnReelStoped, one per stopped reel.
        /// </summary>
        protected readonly List<ActionActivator> _activators = new List<ActionActivator>();
        private ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private IReelSoundModel _reelSounds;
        /// <summary>
        /// One entry per reel, indexed by reel number in Build, so it must hold at least ReelCount
        /// lists.
        /// </summary>
        private List<List<int>> _winTapes; 
        private List<Line> _winLines;
        private Game102DragonFeatureComponent _dragonComponent;
        private readonly ServiceContainer _container;
        private Node _gameNode;
        private readonly bool _useSounds;
        private bool _stopReelsSoundImmediately;
        private int _spinStopDelay;
        private readonly IAnticipationConfig _anticipationConfig;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private IList<ReelWinPostion> _winPositions;



        /// <summary>
        /// All services are resolved here, at construction, so the container must already hold the
        /// slot game, engine provider, config provider, dragon component and anticipation provider.
        /// </summary>
        public Game102StopAction(ServiceContainer container, List<List<int>> winTapes, List<Line> winLines,
            IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)
        {
            _container = container;
            _gameNode = container.CreateService<reelengine.pcl.ISlotGame>().GameNode;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _dragonComponent = container.GetService<Game102DragonFeatureComponent>();
            _winTapes = winTapes;
            // A null list becomes empty so the Any() check in OnSlotStoped needs no null guard;
            // _winPositions gets no such default and is null-checked where it is used.
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
        }

        /// <summary>
        /// For each reel it queues, in order: a pause of _spinStopDelay (skipped for reel 0, so the
        /// first reel stops at once), the stop call, the anticipation action, a wait until that
        /// reel reports stopped, and removal of its anticipations. With three reels, that gives
        /// stop 0, pause, stop 1, pause, stop 2, with each reel's wait blocking the next pause.
        /// </summary>
        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();
            for (var reel = 0; reel < _reelsEngine.InternalConfig.ReelCount; reel++)
            {
                // The loop variable is copied because the ConditionAction lambda runs later;
                // capturing reel itself would leave every condition checking the value it has once
                // the loop ends.
                var currentReel = reel;
                if (reel > 0)
                {
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                }
               
                actions.Add(Stop(reel, _winTapes[reel]));
                actions.Add(_anticipationAnimationProvider.AnticipationAction(reel));
                actions.Add(new ConditionAction(() => _reelsEngine.IsReelStoped(currentReel)));
                actions.Add(_anticipationAnimationProvider.RemoveAnticipations(reel));
            }
            // After the per-reel waits, this also waits for the whole slot to report stopped, then
            // adds a fixed pause before the sounds are silenced.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            actions.Add(new EmptyIntervalAction(330));

            if (_useSounds)
            {
                actions.Add(new FuncIntervalAction(()=> {
                    // AnticipationIcons and AnticipationReels are paired by index: the symbol at
                    // position i has its anticipator sound stopped on every reel listed at
                    // position i, so AnticipationReels needs at least as many entries as
                    // AnticipationIcons.
                    for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        int symbol = _anticipationConfig.AnticipationIcons[i];
                        foreach(int reel in _anticipationConfig.AnticipationReels[i])
                        {
                            _reelSounds.AnticipatorSound(symbol, reel).Stop();
                        }
                    }
                }));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Only wraps the engine call; the stop is issued when the sequence reaches this action,
        /// not when Build runs.
        /// </summary>
        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
            => new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes));

        /// <summary>
        /// If stopping immediately was requested, or the spin has any win line or win position, the
        /// spin sound is stopped with "stop_sound"; otherwise it stops with its default. Both
        /// handlers are detached so a later spin's stop does not call back into this finished
        /// action.
        /// </summary>
        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                if(_stopReelsSoundImmediately || _winLines.Any() || (_winPositions != null && _winPositions.Any()))
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop();
                }
            }

            _anticipationAnimationProvider.ClearSymbols();

            _anticipationAnimationProvider.StopAccelerationSound();
            _reelsEngine.SlotStoped -= OnSlotStoped;
            _reelsEngine.ReelStoped -= OnReelStoped;
        }

        /// <summary>
        /// Fired once per reel as it stops. Each collect action runs on its own activator driven by
        /// the game node's frame pulse, so it plays alongside the stop sequence rather than inside
        /// it.
        /// </summary>
        protected void OnReelStoped(int reel)
        {
            var action = new ActionActivator(_gameNode.FramePulse);
            action.Action = _dragonComponent.BuildCollectAction(reel);
            action.Start();
            _activators.Add(action);
        }

        /// <summary>
        /// Handlers are attached before base.Begin starts the sequence, so the first reel's stop
        /// cannot be missed.
        /// </summary>
        public override void Begin()
        {
            _reelsEngine.SlotStoped += OnSlotStoped;
            _reelsEngine.ReelStoped += OnReelStoped;
            base.Begin();
        }
    }

    /// <summary>
    /// Takes a feature win out of the remaining feature win, then reports to the total-win
    /// controller the response total minus the holder's current feature win.
    /// </summary>
    public class ApplyFeatureWinAction : BuildAction
    {
        protected readonly ServiceContainer _container;
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private ITotalWinController _totalWinController;
        protected readonly GameComponentsProviders.ExtendedComponents.DynamicWinComponent.IFeatureWinHolder _featureWinHolder;
        protected readonly double _featureWin;

        /// <summary>
        /// Resolved on first use and cached, so the controller provider only has to exist by the
        /// time the sequence runs, not at construction.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                return _totalWinController;
            }
        }

        public ApplyFeatureWinAction(ServiceContainer container, double featureWin)
        {
            _container = container;
            _featureWin = featureWin;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _featureWinHolder = container.GetService<GameComponentsProviders.ExtendedComponents.DynamicWinComponent.IFeatureWinHolder>();
            // This action cannot work without the holder, so construction fails here instead of
            // failing later inside the sequence.
            if(_featureWinHolder == null)
            {
                throw new NotSupportedException("Please use DynamicWinExtension or register IFeatureWinHolder");
            }
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(()=>
            {
                // This runs as its own step, so the next step reads the holder only after the
                // reduction.
                _featureWinHolder.ReduceRemainingFeatureWin(_featureWin);
            }));

            actions.Add(new FuncIntervalAction(()=>
            {
                var response = _gameStateMachine.CurrentResponse;
                // A free-spins response with TotalWin 50, FreeSpinsInfo.TotalWin 200 and a current
                // feature win of 20 gives AddCurrentWin(150, 30).
                if(response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                {
                    TotalWinController.AddCurrentWin(
                        response.FreeSpinsInfo.TotalWin.Value - response.TotalWin, 
                        response.TotalWin- _featureWinHolder.GetCurrentFeatureWin());
                }
                else
                {
                    // Both arguments are the same difference: with TotalWin 50 and a current
                    // feature win of 20, AddTotalWin receives 30 twice.
                    TotalWinController.AddTotalWin(
                        response.TotalWin - _featureWinHolder.GetCurrentFeatureWin(), 
                        response.TotalWin- _featureWinHolder.GetCurrentFeatureWin());
                }
            }));

            return new SequenceAction(actions);
        }
    }

    /// <summary>
    /// Clears the saved feature win, then shows the spin's final win; the feature win holder is
    /// optional here, unlike in ApplyFeatureWinAction.
    /// </summary>
    public class ApplyFinalWinAction : BuildAction
    {
        private readonly ServiceContainer _container;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private ITotalWinController _totalWinController;
        private readonly GameComponentsProviders.ExtendedComponents.DynamicWinComponent.IFeatureWinHolder _featureWinHolder;
        private readonly double _featureWin;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly Lazy<FastSpinsController> _fastSpinsController;

        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                return _totalWinController;
            }
        }

        public ApplyFinalWinAction(ServiceContainer container)
        {
            _container = container;
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            // The fast-spins controller is resolved lazily, only when the base-game branch first
            // needs it.
            _fastSpinsController = new Lazy<FastSpinsController>(() => container.GetService<FastSpinsController>());
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _featureWinHolder = container.GetService<GameComponentsProviders.ExtendedComponents.DynamicWinComponent.IFeatureWinHolder>();
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(()=>
            {
                _featureWinHolder?.ResetSavedWin();
            }));

            actions.Add(new FuncIntervalAction(()=> 
            {
                var response = _gameStateMachine.CurrentResponse;
                var totalWin = response.TotalWin;
                // A zero win skips all reporting, including resuming balance updates; the saved
                // win is still reset by the earlier step.
                if(totalWin == 0) 
                    return;
                if(response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                {
                    // During free spins the running free-spins total is passed along with this
                    // spin's win, and the balance is left alone.
                    TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.Value, totalWin);
                }
                else
                {
                    // Balance updates resume with true when fast spins are off and false when they
                    // are on, and the win is then shown directly.
                    _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
                    TotalWinController.ShowTotalWin(totalWin);
                }
            }));
            return new SequenceAction(actions);
        }
    }

    /// <summary>
    /// Shows the win amount passed to the constructor, not one read from the response, and uses the
    /// response only to choose the branch.
    /// </summary>
    public class ApplyTotalWinAction : BuildAction
    {
        private readonly ServiceContainer _container;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private ITotalWinController _totalWinController;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly Lazy<FastSpinsController> _fastSpinsController;
        private readonly double _totalWin;

        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                return _totalWinController;
            }
        }

        public ApplyTotalWinAction(ServiceContainer container, double totalWin)
        {
            _container = container;
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _fastSpinsController = new Lazy<FastSpinsController>(() => container.GetService<FastSpinsController>());
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _totalWin = totalWin;
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();

            actions.Add(new FuncIntervalAction(()=> 
            {
                var response = _gameStateMachine.CurrentResponse;
                // Both branches show the same amount; they differ only in that the base-game
                // branch, which a free-spins response with event "started" also takes, first
                // resumes balance updates.
                if(response.IsFreeSpins && response.FreeSpinsInfo.Event != "started") 
                {
                    TotalWinController.ShowTotalWin(_totalWin);
                }
                else
                {
                    _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
                    TotalWinController.ShowTotalWin(_totalWin);
                }
            }));
            return new SequenceAction(actions);
        }
    }
}
