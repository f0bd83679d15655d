/*
 * Drives a per-reel "eye" counter and the wild frame from the spin response's "Cycle" special
 * symbol groups. The constructor finds the scene nodes and services, then adds handlers to the
 * game state machine. Init and the end-of-free-spins popup rebuild the eyes from the response.
 * Accelerate clears them when the bottom cycle step is 0, and entering free spins with event
 * "started" clears them without animation. Stop animates the newly collected symbols, then runs
 * the eye update on its own frame-pulse activator. Each reel's Collected entry is read as a pair:
 * old count at index 0 and new count at index 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    internal class Game188BatsController
    {

        /// <summary>
        /// Eye count that marks a reel as full: a reel whose new count equals this gets a wild
        /// frame through OnFullEyes, and in OnStop it also triggers the "wild_frame" sound.
        /// </summary>
        private const int _maxEyesPerReel = 2;
        private readonly ServiceContainer _serviceContainer;
        private readonly Node _rootNode;
        /// <summary>
        /// Parent of one child per reel, "eye_0" to "eye_{ReelCount-1}", whose states are named
        /// "active_{count}" (animated) or "active_{count}_static".
        /// </summary>
        private Node _eyeProgress;
        private readonly Node _handAnim;
        private readonly Node _panelTop;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly Game188WildFrame _wildFrame;
        /// <summary>
        /// Non-null only while the eye sequence started by OnStop is running; the last step of that
        /// sequence stops and clears it, and the ConditionAction at the end of OnStop reads it.
        /// </summary>
        private ActionActivator _collectionActivator;

        private readonly Game188Constants _constants;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly FlyActionHelper _flyActionHelper;

        private readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Positions2d of the first "Cycle"/"Top" group, with one entry per reel. Each entry is
        /// [previous count, new count]. It is null when the response has no special groups or no
        /// such group.
        /// </summary>
        private IList<List<int?>> Collected => _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "Cycle" && group.SubType == "Top")?.Positions2d;

        /// <summary>
        /// CollectCount of the first "Cycle"/"Bottom" group, or null when that group is absent.
        /// </summary>
        private int? CurrentStep => _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "Cycle" && group.SubType == "Bottom")?.CollectCount;

        /// <summary>
        /// Every "Cycle"/"Collected" group of this response; each one locates a collected symbol
        /// through its FirstPosition.
        /// </summary>
        private IList<SpecialSymbolGroup> NewlyCollected => _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(group => group.Type == "Cycle" && group.SubType == "Collected")?.ToList();

        public Game188BatsController(ServiceContainer serviceContainer)
        {
            _serviceContainer = serviceContainer;

            // Nodes are looked up once here, so these ids must already exist in the scene when the
            // controller is built.
            _rootNode = serviceContainer.GetService<ISlotGame>().GameNode;
            _eyeProgress = _rootNode.FindById("eyeProgress");
            _handAnim = _rootNode.FindById<Node>("hand_anim");
            _panelTop = _rootNode.FindById("panel_top");
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Direct cast: if the provider's GameEngine is not the concrete ReelsEngine,
            // construction throws InvalidCastException.
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _wildFrame = serviceContainer.GetService<Game188WildFrame>();
            _constants = serviceContainer.GetService<Game188Constants>();
            _gameResourceProvider = serviceContainer.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _flyActionHelper = serviceContainer.GetService<IFlyActionHelper>() as FlyActionHelper;

            _reelsSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // Subscriptions are made last, after every field the handlers read has been assigned.
            CreateSubscriptions();
        }

        /// <summary>
        /// True if any reel's previous count (index 0) is above zero. For example,
        /// [[0,1],[1,1],...] gives true at reel 1. Collected must hold at least ReelCount entries.
        /// </summary>
        public bool HasProgress
        {
            get
            {
                var collected = Collected;
                if (collected == null)
                {
                    return false;
                }
                for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
                {
                    if (collected[i][0] > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// One animated change to "active_0" per reel, all run in parallel.
        /// </summary>
        public AbstractAction ResetProgress()
        {
            var actions = new List<AbstractAction>();
            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                actions.Add(SetReelState(i, 0, true));
            }
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Switches states at once instead of returning an action, so the eyes are cleared as soon
        /// as this is called.
        /// </summary>
        public void ResetNoAnimate()
        {
            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                var reelNode = _eyeProgress.FindById(string.Format("eye_{0}", i));
                reelNode.StateMachine.SwitchToState("active_0");
            }
        }

        /// <summary>
        /// Rebuilds every reel's eyes from Collected. shouldChange is false here, so a reel whose
        /// new count is already 2 gets its frame placed again even though nothing changed. With no
        /// data it returns a zero-length action.
        /// </summary>
        private AbstractAction Recover()
        {

            if (this.Collected == null)
            {
                return new EmptyIntervalAction(0);
            }
            var actionsList = new List<AbstractAction>();
            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                var collected = this.Collected[i];

                actionsList.Add(SetReelStateNotifyFullEyes(i, collected, false, false));
            }
            return new ParallelAction(actionsList);

        }

        /// <summary>
        /// The animated path waits for the state's duration before onUpdate runs. The static path
        /// switches to the "_static" variant. Both end with onUpdate, so callers can react once the
        /// eye state is set.
        /// </summary>
        private AbstractAction SetReelState(int reel, int count, bool animate, Action onUpdate = null)
        {
            // Defaults to a no-op so the FuncIntervalAction below always has a delegate to run.
            if (onUpdate == null) onUpdate = () => { };
            var reelNode = _eyeProgress.FindById(string.Format("eye_{0}", reel));
            if (animate)
            {
                return new SequenceAction(
                    new AbstractAction[]
                    {
                        new ChangeStateAndWaitDurationAction(reelNode, string.Format("active_{0}", count)),
                        new FuncIntervalAction(onUpdate)
                    }
                );
            }
            else
            {
                return new SequenceAction(
                    new AbstractAction[]
                    {
                        new ChangeStateAction(reelNode, string.Format("active_{0}_static", count)),
                        new FuncIntervalAction(onUpdate)
                    }
                );
            }
        }

        /// <summary>
        /// Shows the new count (null becomes state 0), then decides in the callback whether the
        /// reel is full. For example, [1,2] with shouldChange true places the frame. [2,2] places
        /// it only when shouldChange is false, as in Recover.
        /// </summary>
        private AbstractAction SetReelStateNotifyFullEyes(int reel, List<int?> collected, bool animate,
            bool shouldChange = true)
        {
            var oldActivatorCount = collected[0];
            var newActivatorCount = collected[1];

            return SetReelState(reel, newActivatorCount ?? 0, true, () =>
            {
                // Since && binds tighter than ||, this reads (shouldChange and the count changed)
                // or not shouldChange.
                if (shouldChange && oldActivatorCount != newActivatorCount || !shouldChange)
                {
                    if (newActivatorCount == _maxEyesPerReel)
                    {
                        OnFullEyes(reel);
                    }
                }
            });
        }

        private void OnFullEyes(int reel)
        {
            _wildFrame.PlaceFrame(reel, "frame");
        }

        /// <summary>
        /// Clears the eyes only when the bottom step is exactly 0. A null step also counts as "not
        /// 0" and leaves them as they are.
        /// </summary>
        private AbstractAction OnAccelerate()
        {
            if (CurrentStep != 0)
            {
                return new EmptyIntervalAction(0);
            }
            return ResetProgress();
        }

        private void CreateSubscriptions()
        {
            // Recover runs after the existing Init action has finished.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                _gameStateMachine.Init.EnterAction,
                new LazyAction(Recover));

            // The reset comes before the original Accelerate action, so the eyes clear before that
            // action runs.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(OnAccelerate),
                _gameStateMachine.Accelerate.EnterAction);

            // Recover starts after a 1000 delay, running alongside the popup's own action rather
            // than waiting for it.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
                new SequenceAction(new EmptyIntervalAction(1000), new LazyAction(Recover)),
                _gameStateMachine.EndFreeSpinsPopup.EnterAction);

            _gameStateMachine.FreeSpins.Entered += OnFreeSpins;

            // OnStop runs after the original Stop action.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(OnStop));
        }

        /// <summary>
        /// Order of the result: activator sound, start every collected symbol's animation, wait one
        /// animation length, stop them, set the hand to idle, start the eye sequence on a separate
        /// activator, then a final wait.
        /// </summary>
        private AbstractAction OnStop()
        {
            var collected = NewlyCollected;
            var stats = this.Collected;
            // With no newly collected groups or no Collected data, nothing plays.
            if (collected == null || stats == null || collected.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            var playActivatorBell = new FuncIntervalAction(() =>
            {
                // Stopping first restarts the sound if it is already playing.
                _reelsSoundModel.GetSoundInstance("activator").Stop("");
                _reelsSoundModel.GetSoundInstance("activator").Play("");
            });

            // When a "MapLevelUp" group is present, the hand node is left in its current state.
            var bgAnimation = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(group => group.Type == "MapLevelUp")
                ? new EmptyIntervalAction(0)
                : (AbstractAction)new ChangeStateAction(_handAnim, "hand_idle");

            var animateActions = new List<AbstractAction>();
            // A single wait using icon 12's "anim" duration covers all collected symbols.
            var defaultAnimDuration = new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(12, "anim"));
            var stopAnimateActions = new List<AbstractAction>();
            var afterStbAction = new List<AbstractAction>();

            var hasFullFrame = false;

            foreach (var group in collected)
            {
                var firstPosition = group.FirstPosition;
                // Takes the first entity stopped at that position; with none, the group gets no
                // animation or eye update.
                var entity = _reelsEngine.GetReelStopedEntities(firstPosition).FirstOrDefault();
                if (entity == null)
                {
                    // Invalid case, should not happen
                    continue;
                }

                animateActions.Add(new FuncIntervalAction(() => _reelsEngine.StartAnimation(entity, "anim")));
                stopAnimateActions.Add(new FuncIntervalAction(() => _reelsEngine.StopAnimation(entity, "anim")));
                var reel = _reelsEngine.GetReelByPosition(firstPosition);
                var line = _reelsEngine.GetLineByPosition(firstPosition);

                var collectedReel = stats[reel];
                // Only reels whose count changed get the reel "activate" animation and an animated
                // eye update. Unchanged reels only animate their symbol.
                if (collectedReel[0] != collectedReel[1])
                {

                    var reelNode = _rootNode.FindById($"reel_{reel}");
                    
                    afterStbAction.Add(new SequenceAction(
                        new ChangeStateAndWaitDurationAction(reelNode, "activate"),
                        SetReelStateNotifyFullEyes(reel, stats[reel], true))); ;

                    // OR-accumulated, so the frame sound plays once if any changed reel reached
                    // the full count.
                    hasFullFrame |= collectedReel[1] == _maxEyesPerReel;
                }
            }
            
            // panel_top is activated alongside the reel updates, even when no reel changed.
            afterStbAction.Add(new ChangeStateAction(_panelTop, "activate"));

            var playFrameSoundAction = !hasFullFrame ? (AbstractAction)new EmptyIntervalAction(0) : new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("wild_frame").Stop("");
                _reelsSoundModel.GetSoundInstance("wild_frame").Play("");
            });

            // Clearing the field releases the final ConditionAction of OnStop.
            var stopCollectionAction = new FuncIntervalAction(() =>
            {
                _collectionActivator.Stop();
                _collectionActivator = null;
            });

            // A new ActionActivator is driven by the root node's FramePulse, so the returned
            // sequence can finish without waiting for the eye animation.
            var activateAnimateEyesAction = new FuncIntervalAction(() =>
            {
                _collectionActivator = new ActionActivator(this._rootNode.FramePulse);
                _collectionActivator.Action = new SequenceAction(
                    new AbstractAction[]
                    {
                        new ParallelAction(afterStbAction),
                        playFrameSoundAction,
                        stopCollectionAction
                    }
                );
                _collectionActivator.Start();
            });

            // The ConditionAction holds the state only when CurrentStep is 9 and the eye sequence
            // is still active; it then waits for that sequence to finish. Otherwise it passes at
            // once.
            return new SequenceAction(
                playActivatorBell,
                new ParallelAction(animateActions),
                defaultAnimDuration,
                new ParallelAction(stopAnimateActions),
                bgAnimation,
                activateAnimateEyesAction,
                new ConditionAction(() => !(CurrentStep == 9 && _collectionActivator != null) || _collectionActivator.Action.IsDone)
            );
        }

        /// <summary>
        /// Resets the eyes without animation when the free-spins event is "started".
        /// </summary>
        private void OnFreeSpins()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                ResetNoAnimate();
            }
        }
    }
}
