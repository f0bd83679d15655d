/*
 * Drives a progress panel made of a ten-slot diamond bar, a stepped character track and a wheel
 * whose level can rise, all synced from special symbol groups in the current spin response. The
 * constructor hooks the game state machine: on Init and at the end of a bonus the panel is
 * restored from the response, the panel is hidden and shown around free spins, and on Stop a
 * collection animation starts on its own ActionActivator. Diamonds fly from reel cells to the bar,
 * and lighting slot 9 enqueues a character-track upgrade that a GameTimer callback later drains
 * and runs one at a time through _initProgressiveActivator. ShouldNotDelaySpin and
 * UpgradeNodeCompleted read the two activator queues and the popup node's state to decide when
 * play may continue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Reads everything from CurrentResponse through three marker groups: collectProgress holds the
    /// current totals (Positions per diamond slot, SymbolId for the track step, CollectCount for
    /// the wheel level), collectUpdate lists the diamonds won this spin, and the mere presence of
    /// collectLevelUp means the wheel level rose.
    /// </summary>
    public class Game124ProgressComponent : ResponseDependentGameComponentProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<Game124ProgressComponent>();

        /// <summary>
        /// Index of the last filled diamond slot, written while UpdateDiamondProgress builds its
        /// actions rather than when they run; -1 means an empty bar, so ProgressCollection puts the
        /// first new diamond into slot 0.
        /// </summary>
        private int currentDimondsStep = -1;
        /// <summary>
        /// Track step last applied, written only when an UpgradeTarzanProgress action runs; -1
        /// makes the next upgrade jump straight to step_N without waiting for idle_1 or playing
        /// idle_transition.
        /// </summary>
        private int currentTarzanStep = -1;
        /// <summary>
        /// Recorded by UpdateWheel at build time and reset to -1 by OnRecovery and ShowPanel.
        /// </summary>
        private int currentWheelLevel = -1;

        private Node _tarzanProgressNode;
        private Node _wheelNode;
        private Node _wheelButton;

        private Node _gameNode;
        private Node _progressNode;
        private Node _root;
        private Node _icon_holder_0_0;
        private Node _upgradeInfoNode;
        private Node _next_liana;

        private ButtonNode _closeButtonNode;
        /// <summary>
        /// Holds diamond_0 to diamond_9 in bar order; the slot arithmetic in ProgressCollection
        /// wraps modulo 10 to match these ten entries.
        /// </summary>
        private List<Node> _diamondsProgressNode;
        protected readonly ReelsEngine _reelEngine;

        private GameResourcesProvider _gameResourceProvider;
        private ISlotContentManagerProvider _slotContentManagerProvider;
        private IReelSoundModel _reelsSoundModel;

        private Node _characterAnim;
        protected readonly IReelsStateProvider _reelsStateProvider;
        /// <summary>
        /// One entry per collection started by ProgressCollectionInternal; ProgressCollection
        /// removes an entry from the front when it ends or finds nothing, so the count rather than
        /// the identity of the entries tells whether collections are still in flight.
        /// </summary>
        private Queue<ActionActivator> _progressActionActivators;
        /// <summary>
        /// Track upgrades waiting to run; ProgressCollection enqueues them when slot 9 is reached
        /// and GameTimerOnElapsed drains them.
        /// </summary>
        private Queue<ActionActivator> _tarzanActionActivator;

        /// <summary>
        /// Runs each drained upgrade batch; while it is started no new batch is taken and
        /// ShouldNotDelaySpin stays false.
        /// </summary>
        private ActionActivator _initProgressiveActivator;

        private GameTimer _gameTimer;
        /// <summary>
        /// Set true when an upgrade in the drained batch starts and false after the batch's last
        /// pause.
        /// </summary>
        private bool queueWorking;

        /// <summary>
        /// Looks up every scene node by id once, fills the diamond list with diamond_0 through
        /// diamond_9, and wraps the enter actions of five game states so this component's actions
        /// run beside or after the existing ones.
        /// </summary>
        public Game124ProgressComponent(ServiceContainer container) : base(container)
        {
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _reelsStateProvider = container.GetService<IReelsStateProvider>();
            _progressNode = _gameNode.FindById<Node>("progress_panel");
            _wheelButton = _gameNode.FindById<Node>("wheelBtn");
            _upgradeInfoNode = _gameNode.FindById<Node>("upgrade_info");
            _tarzanProgressNode = _gameNode.FindById<Node>("tarzan");
            _diamondsProgressNode = new List<Node>(10);
            _wheelNode = _gameNode.FindById<Node>("wheel");
            _characterAnim = _gameNode.FindById<Node>("character_anim");
            _closeButtonNode = _gameNode.FindById<ButtonNode>("Okbtn");
            _icon_holder_0_0 = _gameNode.FindById<Node>("slot_start_0");
            _next_liana = _gameNode.FindById<Node>("next_liana");
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // SlotNode of the resources provider; collection activators are created on its Game,
            // and CollectAnimation scales its end point by its first child.
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

            _tarzanActionActivator = new Queue<ActionActivator>();
            _progressActionActivators = new Queue<ActionActivator>();
            _initProgressiveActivator = new ActionActivator(_gameNode.Game);

            // Started here so upgrades enqueued during any later spin are picked up by the elapsed
            // callback without another trigger.
            _gameTimer = new GameTimer(1f, .5f);
            _gameTimer.Elapsed += GameTimerOnElapsed;
            _gameTimer.Start();

            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;

            for (int i = 0; i < 10; ++i)
            {
                _diamondsProgressNode.Add(_gameNode.FindById<Node>("diamond_" + i));
            }

            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();

            // Recovery runs in parallel with the original Init action, so the panel is rebuilt
            // from the response while the rest of initialization proceeds; the method group is
            // passed to LazyAction, not called in the constructor.
            _gameStateMachine.Init.EnterAction = new ParallelAction(
                new LazyAction(() => OnRecovery(false)),
                _gameStateMachine.Init.EnterAction);

            // The panel change comes after the original popup action; OnFreeSpinsStarted hides the
            // panel only when the free spins event is started.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new LazyAction(OnFreeSpinsStarted));

            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new LazyAction(OnFreeSpinsFinished));

            // At EndBonus, recovery comes first so a completed bonus drops the wheel to level 0
            // and strips the progress groups from the response before the original action runs,
            // and the panel is hidden afterwards if free spins have just started.
            _gameStateMachine.EndBonus.EnterAction = new SequenceAction(
                new LazyAction(() => OnRecovery(true)),
                _gameStateMachine.EndBonus.EnterAction,
                new LazyAction(OnFreeSpinsStarted));

            // Collection is launched on a separate activator and does not hold the Stop state;
            // only IsDelayRequired can hold it, and only when the response carries collectLevelUp.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(ProgressCollectionInternal),
                new LazyAction(IsDelayRequired));
        }

        /// <summary>
        /// Starts at most one batch at a time: when _initProgressiveActivator is idle it drains
        /// every queued upgrade into one sequence in which each activator is started, awaited until
        /// it stops and followed by a pause of 200, so upgrades never overlap. Upgrades enqueued
        /// while a batch runs wait for a later tick.
        /// </summary>
        private void GameTimerOnElapsed()
        {
            var actions = new List<AbstractAction>();

            if ((_initProgressiveActivator == null || !_initProgressiveActivator.Started) &&
                _tarzanActionActivator.Count > 0)
            {
                while (_tarzanActionActivator.Count > 0)
                {
                    // Declared inside the loop, so each pair of lambdas below captures its own
                    // activator.
                    ActionActivator closureAction = _tarzanActionActivator.Dequeue();
                    actions.Add(
                        new FuncIntervalAction(
                            () =>
                            {
                                queueWorking = true;
                                closureAction.Start();
                            },
                            true));
                    actions.Add(new ConditionAction(() => closureAction == null || !closureAction.Started));
                    actions.Add(new EmptyIntervalAction(200));
                }
                

                if (actions.Count == 0)
                    return;

                // LazyAction defers building the sequence until the activator runs it, and
                // queueWorking is cleared only after the last upgrade and its pause.
                _initProgressiveActivator.Action =
                    new LazyAction(() => new SequenceAction(
                        new SequenceAction(actions),
                        new FuncIntervalAction(
                            () =>
                            {
                                queueWorking = false;
                            },
                            true)));

                _initProgressiveActivator.Start();
            }
        }

        /// <summary>
        /// Returns a zero wait unless the wheel level rose. Otherwise it waits the wheel's level_N
        /// enter duration (500 as fallback) plus the popup's show and hide durations (100 each as
        /// fallback), using the level1 popup for level 1 and level2 for any other level, then until
        /// ShouldNotDelaySpin holds, then 300 more. Example: level 1 with durations 800, 400 and
        /// 300 gives a fixed 1500 before the condition is polled.
        /// </summary>
        private AbstractIntervalAction IsDelayRequired()
        {
            bool isWheelLevelChanged = IsWheelLevelChanged();
            if (!isWheelLevelChanged)
            {
                return new EmptyIntervalAction(0);
            }
            
            int level = GetCurrentWheelLevel();
            int delayTime = (_wheelNode.StateMachine.FindStateById("level_" + level).EnterAction as AbstractIntervalAction)?.Duration ?? 500;
            
            if (level == 1)
            {
                delayTime += (_upgradeInfoNode.StateMachine.FindStateById("show_level1").EnterAction as AbstractIntervalAction)?.Duration ?? 100;
                delayTime += (_upgradeInfoNode.StateMachine.FindStateById("hide_level1").EnterAction as AbstractIntervalAction)?.Duration ?? 100;
            }
            else
            {
                delayTime += (_upgradeInfoNode.StateMachine.FindStateById("show_level2").EnterAction as AbstractIntervalAction)?.Duration ?? 100;
                delayTime += (_upgradeInfoNode.StateMachine.FindStateById("hide_level2").EnterAction as AbstractIntervalAction)?.Duration ?? 100;
            }
            
            var wheelActions = new List<AbstractIntervalAction>
            {
                new EmptyIntervalAction(delayTime),
                new LazyAction(() => new ConditionAction(() => ShouldNotDelaySpin())),
                new EmptyIntervalAction(300)
            };
            return new SequenceIntervalAction(wheelActions);
        }

        /// <summary>
        /// Free spins are skipped except the spin whose event is started. Otherwise it returns an
        /// instant action that, when run, builds ProgressCollection against the response current at
        /// that moment, registers a new activator in _progressActionActivators and starts it, so
        /// the Stop sequence moves on without waiting for the animation.
        /// </summary>
        private AbstractAction ProgressCollectionInternal()
        {
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction(0);
            
            return new FuncIntervalAction(
                () =>
                {
                    var _activator = new ActionActivator(_root.Game);
                    _progressActionActivators.Enqueue(_activator);

                    _activator.Action = new SequenceAction(
                        ProgressCollection()
                    );
                    _activator.Start();
                },
                true);
        }

        /// <summary>
        /// Rebuilds the whole panel from collectProgress: diamonds go to their _r states, the track
        /// jumps to its step, and the wheel goes to level_N_r with no popup, because
        /// isWheelLevelChanged stays false. With endBonus it does nothing unless a BonusCompleted
        /// group is present; then the wheel is forced to level 0 and the progress groups are
        /// removed, while the track and diamond values read before the removal are still used.
        /// </summary>
        private AbstractAction OnRecovery(bool endBonus)
        {
            int tarzanProgress = GetCurrentTarzanProgress();
            int wheelLevel = GetCurrentWheelLevel();
            var diamondProgress = GetCurrentDiamondProgress();
            bool isWheelLevelChanged = false;
            AbstractAction hidePanelAction;

            if (endBonus)
            {
                var response = CurrentResponse.SpecialSymbolGroups != null &&
                               CurrentResponse.SpecialSymbolGroups.Any(arg => arg.Type == "BonusCompleted"); 
                
                if(!response) {
                    return new EmptyIntervalAction(0);
                }

                wheelLevel = 0;
                ClearCurrentWheelLevel();
                
            }

            // Resetting the cached steps makes UpgradeTarzanProgress take its direct step_N path
            // instead of skipping because the step looks unchanged.
            currentTarzanStep = -1;
            currentWheelLevel = -1;
            currentDimondsStep = -1;

            // During free spins, recovery also applies the free-spins panel state, so the panel
            // does not stay in view.
            hidePanelAction = CurrentResponse.IsFreeSpins
                ? HidePanel()
                : new EmptyIntervalAction(0);

            return new SequenceAction(
                UpdateDiamondProgress(diamondProgress),
                UpgradeTarzanProgress(tarzanProgress, wheelLevel, isWheelLevelChanged),
                UpdateWheel(true, wheelLevel, true, isWheelLevelChanged),
                hidePanelAction);
        }

        /// <summary>
        /// Hides the panel only on the free spin whose event is started, so later free spins and
        /// ordinary EndBonus entries leave it as it is.
        /// </summary>
        private AbstractAction OnFreeSpinsStarted()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                return new SequenceAction(
                    HidePanel()
                );
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// The pause of 500 runs after the end popup's own enter action and before the panel is
        /// shown again.
        /// </summary>
        private AbstractAction OnFreeSpinsFinished()
        {
            return new SequenceAction(
                new EmptyIntervalAction(500),
                ShowPanel()
            );
        }

        private AbstractAction ShowPanel()
        {
            return new FuncIntervalAction(
                () =>
                {
                    currentWheelLevel = -1;
                    _progressNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
                },
                true);
        }

        /// <summary>
        /// The event sent is the response's free spins Name, so the panel state entered depends on
        /// that name; outside free spins the action does nothing, and the check is made when the
        /// action runs.
        /// </summary>
        private AbstractAction HidePanel()
        {
            return new FuncIntervalAction(
                () =>
                {
                    if (CurrentResponse.IsFreeSpins)
                    {
                        _progressNode.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.Name));
                    }
                }, true);
        }

        /// <summary>
        /// Sets all ten slots in order, each followed by the enter duration of its new state: value
        /// 1 gives blue_r, 2 gives red_r, and null, missing or any other value gives default.
        /// currentDimondsStep becomes the last index holding a value. Example: [1, 2, null] turns
        /// slots 0 and 1 blue_r and red_r, leaves the rest default, and sets the step to 1.
        /// </summary>
        private AbstractAction UpdateDiamondProgress(IList<int?> progress)
        {
            var comletelyAction = new List<AbstractAction>();

            // A null or empty list resets the step to -1; a non-empty list holding only nulls
            // leaves the previous step in place.
            if (progress == null || !progress.Any())
            {
                currentDimondsStep = -1;
            }

            for (var i = 0; i < 10; i++)
            {
                var actions = new List<AbstractAction>();

                var diamondNode = _diamondsProgressNode[i];

                string newState = "default";
                // ElementAtOrDefault yields null past the end of a shorter list, so those slots
                // fall back to default.
                var item = progress?.ElementAtOrDefault(i);

                if (item.HasValue)
                {
                    string suffix = "_r";
                    currentDimondsStep = i;
                    switch (item)
                    {
                        case 1:
                            newState = "blue" + suffix;
                            break;
                        case 2:
                            newState = "red" + suffix;
                            break;
                    }
                }

                int delay =
                    (diamondNode.StateMachine.FindStateById(newState)
                        .EnterAction as AbstractIntervalAction)?.Duration ?? 0;

                actions.Add(new FuncIntervalAction(() => { diamondNode.StateMachine.SendEvent(new ParamEvent<string>(newState)); }, true));
                actions.Add(new EmptyIntervalAction(delay));
                comletelyAction.Add(new SequenceAction(actions));
            }

            return new SequenceAction(comletelyAction);
        }

        /// <summary>
        /// Builds the track move from the cached step to tarzanStep and then appends UpdateWheel.
        /// The steps are captured at build time, while currentTarzanStep is written only when the
        /// actions run. Equal steps return just a zero wait and skip the wheel update entirely.
        /// </summary>
        private AbstractAction UpgradeTarzanProgress(int tarzanStep, int wheelLevel, bool isWheelLevelChanged)
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            int currentStep = currentTarzanStep;
            int currentWheel = currentWheelLevel;
            int newTarzanStep = tarzanStep;

            if (currentStep == newTarzanStep)
            {
                Log.Info("Skip tarzan step upgrade: " + tarzanStep + " new wheel level: " + wheelLevel +
                         " current wheel: " + currentWheel);
                return new SequenceAction(actions);
            }

            if (currentStep != -1)
            {
                actions.Add(
                    new ConditionAction(
                        () => _characterAnim.StateIn("idle_1"))); // waiting for idle anim on slot_1, because _characterAnim used both scene and flow                            
            }

            // On a level rise the character plays disappear, and after its duration the track is
            // set to default rather than to a step before the new step is stored.
            if (isWheelLevelChanged)
            {   
                int disappearDuration = (_characterAnim.StateMachine.FindStateById("disappear").EnterAction as AbstractIntervalAction)?.Duration ?? 0;

                actions.Add(
                    new FuncIntervalAction(
                        () =>
                        {
                            Log.Info("10 level, next tarzan slot");
                            _characterAnim.StateMachine.SendEvent(
                                new ParamEvent<string>("disappear")); // playing character "disappear" anim
                        },
                        true));

                actions.Add(new EmptyIntervalAction(disappearDuration));
                
                actions.Add(
                    new FuncIntervalAction(
                        () =>
                        {
                            _tarzanProgressNode.StateMachine.SendEvent(
                                new ParamEvent<string>("default"));
                            currentTarzanStep = newTarzanStep;
                        },
                        true));
            }
            else
            {
                // Only a forward move from a known step waits, for the idle_transition duration; a
                // jump from -1 and a backward move take no time.
                int delay = 0;
                if (newTarzanStep > currentStep && currentStep != -1)
                {
                    delay = (_characterAnim.StateMachine.FindStateById("idle_transition")
                        .EnterAction as AbstractIntervalAction)?.Duration ?? 0;
                }

                actions.Add(new FuncIntervalAction(
                    () =>
                    {
                        if (currentStep == -1)
                        {
                            Log.Info("step_" + newTarzanStep);
                            _tarzanProgressNode.StateMachine.SendEvent(
                                new ParamEvent<string>("step_" + newTarzanStep));
                        }
                        else
                        {
                            if (newTarzanStep > currentStep)
                            {
                                Log.Info("idle_transition. newTarzanStep:" + newTarzanStep);
                                _characterAnim.StateMachine.SendEvent(
                                    new ParamEvent<string>("idle_transition")); //  playing character "idle_transition" anim
                            }
                            else
                            {
                                // A backward move clears the track to default and then sets step_N
                                // directly, with no transition animation.
                                if (newTarzanStep < currentStep)
                                {
                                    Log.Info("default. step_:" + newTarzanStep);
                                    _tarzanProgressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                    _tarzanProgressNode.StateMachine.SendEvent(new ParamEvent<string>("step_" + newTarzanStep));
                                }
                            } 
                        }

                        currentTarzanStep = newTarzanStep;
                    },
                    true));
                
                actions.Add(new EmptyIntervalAction(delay));
            }

            // Wheel update without restore; the popup and AppearAnimation follow only when
            // isWheelLevelChanged is true.
            actions.Add(UpdateWheel(false, wheelLevel, false, isWheelLevelChanged));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// On a level rise, sends next to the track and ends every activator still held in
        /// _progressActionActivators, emptying the queue so ShouldNotDelaySpin no longer waits on
        /// those collections.
        /// </summary>
        private AbstractAction AppearAnimation(bool isUpgradeRequired)
        {
            var actions = new List<AbstractAction>();

            if (!isUpgradeRequired)
                return new EmptyIntervalAction(0);

            actions.Add(
                new FuncIntervalAction(() =>
                {
                    _tarzanProgressNode.StateMachine.SendEvent(new ParamEvent<string>("next"));

                    while (_progressActionActivators != null && _progressActionActivators.Any())
                    {
                        var activator = _progressActionActivators.Dequeue();
                        activator.End();
                    }
                }, true)
            );

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Animates the diamonds won this spin onto the bar. New diamond i lands in slot
        /// currentDimondsStep + 1 + i. All of them run in parallel, staggered by 50 per index, and
        /// each one flies from its reel cell, waits until no slot is hiding, then lights its slot.
        /// Afterwards UpdateDiamondProgress snaps the bar to the collectProgress values, and one
        /// queue entry is removed.
        /// </summary>
        private AbstractAction ProgressCollection()
        {
            var collectResponse = GetSpecialSymbolsByMarker(CurrentResponse, "collectUpdate")?.FirstOrDefault();

            // Without an update group, the entry that ProgressCollectionInternal added is removed
            // here, so the queue count still falls back.
            if (collectResponse == null)
            {
                if (_progressActionActivators.Any()) _progressActionActivators.Dequeue();
                return new EmptyIntervalAction(0);
            }
            
            // Captured at build time, so the upgrade queued later and the final bar state use this
            // response's values.
            var diamondProgress = GetCurrentDiamondProgress();
            var wheelLevel = GetCurrentWheelLevel();
            var tarzanProgress = GetCurrentTarzanProgress();
            var isWheelLevelChanged = IsWheelLevelChanged();

            var actions = new List<AbstractAction>();

            for (int i = 0; i < collectResponse.Positions.Count; i++)
            {
                int closuredI = i;
                var closureActions = new List<AbstractAction>();

                var position = collectResponse.Positions[i];
                var posWin = collectResponse.PositionsWin[i];

                string newState = "default";
                string collectSuffix = "default";
                // Any posWin other than 1 or 2 keeps default for both the slot state and the fly
                // animation.
                switch (posWin)
                {
                    case 1:
                        newState = "blue_show";
                        collectSuffix = "anim_blue";
                        break;
                    case 2:
                        newState = "red_show";
                        collectSuffix = "anim_red";
                        break;
                }

                // Example: with step 7 and three diamonds, i = 0, 1 and 2 target slots 8, 9 and
                // 10.
                int diamondIndex = currentDimondsStep + 1 + closuredI;

                int delay = (_diamondsProgressNode[i].StateMachine.FindStateById(newState).EnterAction as AbstractIntervalAction)?.Duration ?? 0;
              
                closureActions.Add(new EmptyIntervalAction(i * 50));
                closureActions.Add(CollectAnimation(position.GetValueOrDefault(), collectSuffix));

                // Slot 9 completes the bar and queues a track upgrade for the timer. An index past
                // 9 first waits delay + 100, which, together with the 50 stagger and matching
                // state durations, puts its hide check after slot 9's hide has begun. The index
                // then wraps, so 10 becomes slot 0.
                if (diamondIndex >= 9)
                {
                    if (diamondIndex == 9)
                    {
                        closureActions.Add(new FuncIntervalAction(() =>
                        {
                            var activator = new ActionActivator(_root.Game);
                            activator.Action =
                                UpgradeTarzanProgress(tarzanProgress, wheelLevel, isWheelLevelChanged);
                            _tarzanActionActivator.Enqueue(activator);
                        }, true));
                    }
                    else
                    {
                        closureActions.Add(new EmptyIntervalAction(delay + 100));
                    }
                    
                    diamondIndex %= 10;
                }

                // Waits until no slot is in red_hide or blue_hide, so a new diamond is not lit
                // while a full bar is being cleared.
                closureActions.Add(new LazyAction(() => IsDiamondProgressBarIsNotOnDefaultState()));

                closureActions.Add(
                    new FuncIntervalAction(
                        () =>
                        {
                            _diamondsProgressNode[diamondIndex].StateMachine.SendEvent(new ParamEvent<string>(newState));
                        }, true));
                closureActions.Add(new EmptyIntervalAction(delay));
                // Only slot 9 triggers the clear; LazyAction defers reading the slots' active
                // states until this point, after the slot has been lit.
                closureActions.Add(new LazyAction(() => ResetDiamondProgress(diamondIndex)));
                actions.Add(new SequenceAction(closureActions));
            }

            if (actions.Any() == false)
            {
                actions.Add(new EmptyIntervalAction(0));
            }

            // The final dequeue releases this collection's entry after a pause of 250, which lets
            // ShouldNotDelaySpin turn true.
            return new SequenceAction(
                new ParallelAction(actions),
                UpdateDiamondProgress(diamondProgress),
                new EmptyIntervalAction(250),
                new FuncIntervalAction(
                        () =>
                        {
                            if (_progressActionActivators.Any())
                            {                               
                                _progressActionActivators.Dequeue();
                            }                            
                        }, true)
            );
        }

        /// <summary>
        /// Condition that holds once no diamond slot has red_hide or blue_hide active; only these
        /// hide states are checked.
        /// </summary>
        private AbstractAction IsDiamondProgressBarIsNotOnDefaultState()
        {
            return new ConditionAction(() =>
            {
                foreach (var diamondStatus in _diamondsProgressNode)
                {
                    if (diamondStatus.StateMachine.AnyActiveState("red_hide"))
                        return false;

                    if (diamondStatus.StateMachine.AnyActiveState("blue_hide"))
                        return false;
                }

                return true;
            });
        }

        /// <summary>
        /// Flies a freshly loaded feature.scene node from the reel cell at positionAnim to the bar,
        /// linearly over 500, then detaches and disposes it. The start point is the stopped
        /// entity's Position plus the anim icon holder's position. The end point is the
        /// diamondProgress world position shifted by half its size and by half an icon holder
        /// width, then divided by the scale of _root's first child.
        /// </summary>
        private AbstractAction CollectAnimation(int positionAnim, string color)
        {
            var actions = new List<AbstractAction>();

            // Анимация спецсимвола
            var diamondProgressNode = _gameNode.FindById("diamondProgress");
            var anim = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
            // Maximum draw order and no mask, so the node is drawn over the rest of the scene
            // while it crosses the reels.
            anim.DrawOrder = Int32.MaxValue;
            anim.RemoveMask();

            int line = _reelEngine.GetLineByPosition(positionAnim);
            int reel = _reelEngine.GetReelByPosition(positionAnim);

            var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
            var translation = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));

            var animWorldPos = translation + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
            var worldPos = diamondProgressNode.GetWorldPosition() -
                           new Vector2D(
                               diamondProgressNode.BoundingRect.Width / 2f,
                               diamondProgressNode.BoundingRect.Height / 2f) -
                           new Vector2D(
                               _icon_holder_0_0.BoundingRect.Width / 2f, 0f);

            int interpDur = 500;
            InterpolateIntervalAction<Vector2D> interp = new InterpolateIntervalAction<Vector2D>()
            {
                Duration = interpDur,
                StartValue = animWorldPos,
                EndValue = new Vector2D(
                    worldPos.X / _root.Children[0].TransformModel.Scale.X,
                    worldPos.Y / _root.Children[0].TransformModel.Scale.Y),
                InterpolateFunction = Vector2D.LinearInterpolation
            };
            interp.ValueChange += delegate(Vector2D pos)
            {
                anim.TransformModel.Position = pos;
            };

            actions.Add(
                new FuncIntervalAction(
                    () =>
                    {
                        // Stopping before playing restarts the sound when several diamonds are
                        // collected close together.
                        _reelsSoundModel.GetSoundInstance("collect_crystal").Stop(string.Empty);
                        _reelsSoundModel.GetSoundInstance("collect_crystal").Play(string.Empty);
                        _gameResourceProvider.SlotNode.Children[0].AddChild(anim);
                        anim.StateMachine.SendEvent(new ParamEvent<string>(color));
                    }, true));
            
            actions.Add(new ParallelIntervalAction(interp));
            
            actions.Add(
                new FuncIntervalAction(
                    () =>
                    {
                        anim.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        anim.TransformModel.Scale = new Vector2D(1, 1);
                        _gameResourceProvider.SlotNode.Children[0].RemoveChild(anim);
                        anim.Dispose();
                        _reelsSoundModel.GetSoundInstance("collect_crystal").Stop(string.Empty);
                    }, true));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Clears the bar only when slot 9 was just lit. Each slot whose first active state id has
        /// a prefix before '_' other than default (blue from blue_show, red from red_r) is sent
        /// prefix_hide and then waits its hide duration, with all slots in parallel. Any other
        /// index returns a zero wait.
        /// </summary>
        private AbstractAction ResetDiamondProgress(int diamondIndex)
        {
            var actions = new List<AbstractAction>();

            if (diamondIndex == 9)
            {
                foreach (var t in _diamondsProgressNode)
                {
                    var thisActions = new List<AbstractAction>();

                    string activeState = t.StateMachine.GetActiveStates()?.FirstOrDefault()?.Id.Split('_')[0];
                    if (string.IsNullOrEmpty(activeState) || activeState == "default")
                        continue;

                    int delay =
                        (t.StateMachine.FindStateById(activeState + "_hide")
                            .EnterAction as AbstractIntervalAction)?.Duration ?? 0;

                    thisActions.Add(
                        new FuncIntervalAction(
                            () => { t.StateMachine.SendEvent(new ParamEvent<string>(activeState + "_hide")); }, true));
                    thisActions.Add(new EmptyIntervalAction(delay));
                    actions.Add(new SequenceAction(thisActions));
                }
            }

            AbstractAction action = actions.Any()
                ? new ParallelAction(actions)
                : new EmptyIntervalAction(0);

            return action;
        }
        
        /// <summary>
        /// True when the upgrade popup is in its default state and no track upgrade is waiting in
        /// the queue; both checks are always evaluated.
        /// </summary>
        public bool UpgradeNodeCompleted()
        {
            var isUpgradeNodeDefault = _upgradeInfoNode.StateMachine.AnyActiveState("default");
            var isTarzanEventEmpty = _tarzanActionActivator.Count == 0;
            return isUpgradeNodeDefault & isTarzanEventEmpty;
        }
        
        /// <summary>
        /// Gate polled by IsDelayRequired: the popup is back to default, no collection entry
        /// remains, no upgrade is queued and the batch activator is not running. A level 1 popup
        /// stays open until the OK button is pressed, so in that case the spin waits for player
        /// input.
        /// </summary>
        public bool ShouldNotDelaySpin()
        {
            var isUpgradeNodeDefault = _upgradeInfoNode.StateMachine.AnyActiveState("default");
            var isActionActivatorEmpty = _progressActionActivators.Count == 0;
            var isTarzanEventEmpty = _tarzanActionActivator.Count == 0;

            return isUpgradeNodeDefault & isActionActivatorEmpty & isTarzanEventEmpty &
                   (!_initProgressiveActivator.Started || _initProgressiveActivator == null);
        }

        private AbstractAction WaitUntilSpinAllowed() => new ConditionAction(() => ShouldNotDelaySpin());

        /// <summary>
        /// Sets the wheel and, on a level rise not marked ignorePopup, shows the upgrade popup in
        /// parallel with AppearAnimation. restore selects the _r state and drops the wheel
        /// animation wait. Wheel and button events are sent only on restore or a level change.
        /// </summary>
        private AbstractAction UpdateWheel(bool ignorePopup, 
            int currentLevel,
            bool restore, 
            bool isLevelChanged)
        {
            var levelSate = "level_" + currentLevel;

            if (restore)
            {
                levelSate += "_r";
            }

            Log.Info("Update wheel level: " + currentLevel +
                     " restore?: " + restore + " ignore popup: " + ignorePopup);

            var actions = new List<AbstractAction>();
            
            actions.Add(new FuncIntervalAction(() =>
            {
                if (restore | isLevelChanged)
                {
                    _wheelNode.StateMachine.SendEvent(new ParamEvent<string>(levelSate));
                    ChangeWheelButtonState(restore, currentLevel);
                }
            }, true));
            
            Log.Info("Update wheel, isLevelChanged: " + isLevelChanged);
            currentWheelLevel = currentLevel;

            if (ignorePopup || !isLevelChanged)
            {
                Log.Info("Do not update wheel");
                return new SequenceAction(actions);
            }

            Log.Info("Show wheel popup: " + currentLevel);
            int wheelAnimDelay = (_wheelNode.StateMachine.FindStateById(levelSate).EnterAction as AbstractIntervalAction)?.Duration ?? 100;

            if (restore)
                wheelAnimDelay = 0;

            actions.Add(new EmptyIntervalAction(wheelAnimDelay));

            

            var popupActions = new List<AbstractAction>();


            // The level 1 popup waits for the OK button's _down state before hiding, while higher
            // levels close on their own after show + hide + 500; a rise to level 0 adds no popup
            // steps.
            if (currentLevel == 1)
            {
                int showPopupDelay =
                    (_upgradeInfoNode.StateMachine.FindStateById("show_level1")
                        .EnterAction as AbstractIntervalAction)?.Duration ?? 100;

                int hidePopupDelay =
                    (_upgradeInfoNode.StateMachine.FindStateById("hide_level1")
                        .EnterAction as AbstractIntervalAction)?.Duration ?? 100;

                popupActions.Add(new FuncIntervalAction(
                    () => { _upgradeInfoNode.StateMachine.SendEvent(new ParamEvent<string>("show_level1")); }, true));
                popupActions.Add(new ConditionAction(() => _closeButtonNode.AnyActiveState("_down")));
                popupActions.Add(new FuncIntervalAction(
                    () => { _upgradeInfoNode.StateMachine.SendEvent(new ParamEvent<string>("hide_level1")); }, true));
                popupActions.Add(new EmptyIntervalAction(hidePopupDelay));
                popupActions.Add(new FuncIntervalAction(
                    () => { _upgradeInfoNode.StateMachine.SendEvent(new ParamEvent<string>("default")); }, true));

            }
            else if (currentLevel > 1)
            {
                int showPopupDelay =
                    (_upgradeInfoNode.StateMachine.FindStateById("show_level2")
                        .EnterAction as AbstractIntervalAction)?.Duration ?? 100;

                int hidePopupDelay =
                    (_upgradeInfoNode.StateMachine.FindStateById("hide_level2")
                        .EnterAction as AbstractIntervalAction)?.Duration ?? 100;


                popupActions.Add(new FuncIntervalAction(
                    () => { _upgradeInfoNode.StateMachine.SendEvent(new ParamEvent<string>("show_level2")); }, true));
                popupActions.Add(new EmptyIntervalAction(hidePopupDelay + showPopupDelay + 500));
                popupActions.Add(new FuncIntervalAction(
                    () => { _upgradeInfoNode.StateMachine.SendEvent(new ParamEvent<string>("default")); }, true));
            }

            return new SequenceAction(
                new SequenceAction(actions),
                    new ParallelAction(
                        new SequenceAction(popupActions),
                        AppearAnimation(isLevelChanged)));
        }

        /// <summary>
        /// Получение текущего прогресса диамантов
        /// </summary>
        public IList<int?> GetCurrentDiamondProgress()
        {
            // Returns the group's own Positions list, one nullable state per slot; an absent group
            // gives an empty list.
            var collectResponse = GetSpecialSymbolsByMarker(CurrentResponse, "collectProgress")?.FirstOrDefault();

            if (collectResponse == null)
                return new List<int?>();

            return collectResponse.Positions;
        }

        /// <summary>
        /// Получение текущего прогресса тарзана
        /// </summary>
        public int GetCurrentTarzanProgress()
        {
            var collectResponse = GetSpecialSymbolsByMarker(CurrentResponse, "collectProgress")?.FirstOrDefault();

            if (collectResponse == null || !collectResponse.SymbolId.HasValue)
                return 0;

            // Integer division, so a SymbolId of 37 gives track step 3.
            return collectResponse.SymbolId.Value / 10;
        }

        /// <summary>
        /// CollectCount of the collectProgress group, or 0 when the group or the count is absent.
        /// </summary>
        public int GetCurrentWheelLevel()
        {
            var collectResponse = GetSpecialSymbolsByMarker(CurrentResponse, "collectProgress")?.FirstOrDefault();

            if (collectResponse == null || !collectResponse.CollectCount.HasValue)
                return 0;

            return collectResponse.CollectCount.Value;
        }

        /// <summary>
        /// Removes both the collectProgress and the collectLevelUp group from the current response,
        /// so for that response the getters then return 0, an empty list and false.
        /// </summary>
        public void ClearCurrentWheelLevel()
        {
            var collectResponse = GetSpecialSymbolsByMarker(CurrentResponse, "collectProgress")?.FirstOrDefault();
            if (collectResponse != null)
            {
                CurrentResponse.SpecialSymbolGroups.Remove(collectResponse);
            }
            
            var collectResponseLevelUp = GetSpecialSymbolsByMarker(CurrentResponse, "collectLevelUp")?.FirstOrDefault();

            if (collectResponseLevelUp != null)
            {
                CurrentResponse.SpecialSymbolGroups.Remove(collectResponseLevelUp);
            }
        }

        /// <summary>
        /// Only the presence of a collectLevelUp group is checked, not its content.
        /// </summary>
        public bool IsWheelLevelChanged()
        {
            var collectResponse = GetSpecialSymbolsByMarker(CurrentResponse, "collectLevelUp")?.FirstOrDefault();
            if (collectResponse != null)
            {
                return true;
            }

            return false;
        }

        public int GetCountOfProgressionSybmolsRemaining()
        {
            return _progressActionActivators?.Count ?? 0;
        }

        public int GetCountOfTarzanSymbolsRemaining()
        {
            return _tarzanActionActivator?.Count ?? 0;
        }

        /// <summary>
        /// Level 0 always gets grin whatever enable is; otherwise true gives up and false gives
        /// dis. UpdateWheel passes restore as enable, so restored levels show up and level rises
        /// during play show dis.
        /// </summary>
        public void ChangeWheelButtonState(bool enable, int level)
        {
            if (level == 0)
            {
                _wheelButton.StateMachine.SendEvent(new ParamEvent<string>("grin"));
            }
            else
            {
                _wheelButton.StateMachine.SendEvent(enable ? 
                    new ParamEvent<string>("up") : 
                    new ParamEvent<string>("dis"));
            }
        }
    }
}
