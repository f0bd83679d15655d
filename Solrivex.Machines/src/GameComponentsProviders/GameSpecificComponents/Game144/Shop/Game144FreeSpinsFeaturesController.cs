/*
 * Drives the wizard, character and reel-background animations on the scene tree around free spins,
 * based on the current spin response and the in-game shop status. The constructor wraps the enter
 * actions of the FreeSpins, FreeSpinsRecovery and ReBuyFreeSpinsPopup states with deferred action
 * factories, so this code runs as part of those state transitions. When a free spins round starts,
 * it plays a character level-up sequence and then switches the reel background. On recovery it
 * sets the wizard and character poses directly, and after the re-buy popup it plays an
 * end-of-feature wizard transition. Free spins names "mapfg_N" and "mapfg_super_N" map to
 * character index N from 0 to 3, and rounds named "respins" are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Features.Bonus.Wrappers;
using MetroLog;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using FuncIntervalAction = Pulse.Actions.Interval.FuncIntervalAction;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.Shop
{
    /// <summary>
    /// Game component that hooks into the game state machine from its constructor. It keeps no
    /// per-round state of its own except the listener wrappers that are created while sequences are
    /// built.
    /// </summary>
    internal class Game144FreeSpinsFeaturesController : GameComponentProvider
    {
        protected readonly MultiSceneReelsEngine _reelEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _root;
        private readonly IGame144ShopFeature _inGameShop;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// The factories are passed to LazyAction instead of being called here, because they read
        /// CurrentResponse and the shop status, which belong to the spin that triggers the state.
        /// </summary>
        public Game144FreeSpinsFeaturesController(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _root = container.GetService<ISlotGame>().GameNode;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconResourceProvider =
                container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            _inGameShop = container.GetService<IGame144ShopFeature>();

            // On entering FreeSpins, the level-up character sequence runs first, then the
            // background switch, and only then the state's existing enter action.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(CreateLevelUpCharAction),
                new LazyAction(FeatureActivator),
                _gameStateMachine.FreeSpins.EnterAction
            );

            // On recovery, the poses are restored before the state's existing enter action runs.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(CreateFsRecoveryCharAction),
                _gameStateMachine.FreeSpinsRecovery.EnterAction
            );

            // Here the order is reversed: the existing popup action runs first, and the
            // end-of-feature wizard transition follows it.
            _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction,
                new LazyAction(CreateEndFsCharAction)
            );
        }

        /// <summary>
        /// Builds the reel-background switch for a newly started free spins round. Any other event,
        /// including a null FreeSpinsInfo (null is never "started"), gives a zero-length action.
        /// </summary>
        private AbstractAction FeatureActivator()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
                return new EmptyIntervalAction(0);

            // Also called from CreateLevelUpCharAction, which runs earlier in the same FreeSpins
            // enter sequence.
            _inGameShop.OnHudUnavailable();

            List<AbstractAction> actions;

            var actionsList = new List<AbstractAction>
            {
                new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        // The group name is read when the action runs. Free1, Free2 and Free3 send
                        // fs_0, fs_1 and fs_2 to "reel_bg", and any other name leaves the
                        // background unchanged.
                        switch (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name)
                        {
                            case "Free1":
                                _root.FindById<Node>("reel_bg")
                                    .StateMachine.SendEvent(new ParamEvent<string>("fs_0"));
                                break;
                            case "Free2":
                                _root.FindById<Node>("reel_bg")
                                    .StateMachine.SendEvent(new ParamEvent<string>("fs_1"));
                                break;
                            case "Free3":
                                _root.FindById<Node>("reel_bg")
                                    .StateMachine.SendEvent(new ParamEvent<string>("fs_2"));
                                break;
                        }
                    }))
            };

            actions = actionsList;

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Puts the wizard and the active character straight into their free spins poses when play
        /// resumes, with no waiting on listeners.
        /// </summary>
        private AbstractAction CreateFsRecoveryCharAction()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "respins")
                return new EmptyIntervalAction(0);

            // The shop status is captured when the action is built, and its module levels are read
            // later when the action runs.
            var modulesInfo = _inGameShop.GetActualShopStatus();
            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    // Index 0 only switches the wizard and touches no character node.
                    if (CheckFsName(0))
                    {
                        _root.FindById<Node>("wizard")
                            .StateMachine.SendEvent(new ParamEvent<string>("pers_0"));
                    }

                    if (CheckFsName(1))
                    {
                        _root.FindById<Node>("wizard")
                            .StateMachine.SendEvent(new ParamEvent<string>("pers_1"));
                        // Levels are capped at 3: for example, Modules[1].Level 5 selects node
                        // "pers_1_3", and Level 2 selects "pers_1_2".
                        var level = modulesInfo.Modules[1].Level > 3 ? 3 : modulesInfo.Modules[1].Level;
                        _root.FindById<Node>("character_1").FindById<Node>("pers_1_" + level)
                            .StateMachine.SendEvent(new ParamEvent<string>("idle"));
                    }

                    if (CheckFsName(2))
                    {
                        _root.FindById<Node>("wizard")
                            .StateMachine.SendEvent(new ParamEvent<string>("pers_2"));
                        
                        var level = modulesInfo.Modules[2].Level > 3 ? 3 : modulesInfo.Modules[2].Level;
                        _root.FindById<Node>("character_2").FindById<Node>("pers_2_" + level)
                            .StateMachine.SendEvent(new ParamEvent<string>("idle"));
                    }

                    if (CheckFsName(3))
                    {
                        _root.FindById<Node>("wizard")
                            .StateMachine.SendEvent(new ParamEvent<string>("pers_3"));
                        var level = modulesInfo.Modules[3].Level > 3 ? 3 : modulesInfo.Modules[3].Level;
                        _root.FindById<Node>("character_3").FindById<Node>("pers_3_" + level)
                            .StateMachine.SendEvent(new ParamEvent<string>("idle"));
                    }
                })
            );
        }

        /// <summary>
        /// Matches CurrentFreeSpinsGroup.Name, unlike GetFsID, which is given FreeSpinsInfo.Name by
        /// its callers.
        /// </summary>
        private bool CheckFsName(int i)
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name ==
                "mapfg_" + i ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name ==
                "mapfg_super_" + i)
                return true;
            return false;
        }

        /// <summary>
        /// Maps a free spins name to a character index from 0 to 3. Any name outside the eight
        /// known ones gives -1, which callers treat as "nothing to animate".
        /// </summary>
        private int GetFsID(string fsName)
        {
            if (fsName == "mapfg_0" || fsName == "mapfg_super_0")
                return 0;
            if (fsName == "mapfg_1" || fsName == "mapfg_super_1")
                return 1;
            if (fsName == "mapfg_2" || fsName == "mapfg_super_2")
                return 2;
            return fsName == "mapfg_3" || fsName == "mapfg_super_3" ? 3 : -1;
        }

        /// <summary>
        /// Builds the wizard transition shown once a non-respins free spins round has finished.
        /// </summary>
        private AbstractAction CreateEndFsCharAction()
        {
            // The shop page is read before the early return and captured into the lambda below, so
            // the event uses the page as it is at build time.
            int currentPage = _inGameShop.GetCurrentPage();
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished"
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "respins")
                return new EmptyIntervalAction(0);
            var fsId = GetFsID(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
            if (fsId == -1)
                return new EmptyIntervalAction(0);

            // Requires a "character_N" node with a "listener" child for every index that GetFsID
            // can return.
            var n = _root.FindById<Node>("character_" + fsId) as BaseNode;
            var switchNode = n.FindById<Node>("listener");

            var waitEventTaskSourceSwitch = new TaskCompletionSource<object>();

            // The wrapper is stored in a field, which keeps it referenced while the sequence waits
            // on it.
            _switchListener2 = new NodeListenerWrapper(switchNode);
            Action<string> onSwitch = null;
            // One-shot handler: it unsubscribes itself and completes the task on the first
            // processed event, so the sequence waits for exactly one listener event.
            onSwitch = obj =>
            {
                _switchListener2.EventProcessed -= onSwitch;
                waitEventTaskSourceSwitch.SetResult(null);
            };
            _switchListener2.EventProcessed += onSwitch;

            var waitTime = 0;

            // The trailing pause is only added when the shop shows a different page; it borrows
            // the duration of the wizard state "pers_0_1"'s enter action.
            if (_inGameShop.GetCurrentPage() != fsId) waitTime = (_root.FindById<Node>("wizard")
                .StateMachine.FindStateById("pers_0_1")
                .EnterAction as AbstractIntervalAction).Duration;
            // Nothing after the await runs until the listener reports an event.
            return new SequenceAction(
                new AwaitableAction(waitEventTaskSourceSwitch.Task),
                new FuncIntervalAction(() =>
                {
                    // For example, fsId 2 with shop page 0 sends "pers_2_0", and the last segment
                    // of that id is what CreateLevelUpCharAction later parses as the page.
                    _root.FindById<Node>("wizard")
                        .StateMachine.SendEvent(new ParamEvent<string>("pers_" + fsId + "_" + currentPage));
                }),
                new EmptyIntervalAction(waitTime)
            );
        }

        /// <summary>
        /// Builds the character level-up sequence for a newly started map free spins round, and
        /// queues the shop page update that follows a "NewLevel" result.
        /// </summary>
        private AbstractAction CreateLevelUpCharAction()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started"
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "respins")
                return new EmptyIntervalAction(0);
            // Captured at build time. The final update step below reads the status again when it
            // runs.
            var modulesInfo = _inGameShop.GetActualShopStatus();

            // Only the first active wizard state is examined.
            var currentWizardState = (_root.FindById<Node>("wizard")
                .StateMachine.GetActiveStates()).FirstOrDefault();
            // A wizard state id containing "pers_" overrides the shop's page with a page parsed
            // from that id.
            var isWizardBuySt = currentWizardState != null && currentWizardState.Id != null && currentWizardState.Id.Contains("pers_");
            var currentPage = _inGameShop.GetCurrentPage();
            if (isWizardBuySt)
            {
                // "pers_2" splits into 2 parts and gives page 2. "pers_1_3" splits into 3 parts
                // and gives page 3, the last segment. Other part counts keep the shop's page, and
                // a failed TryParse sets the page to 0.
                var idSplit = currentWizardState.Id.Split('_');
                switch (idSplit.Length)
                {
                    case 2:
                        int.TryParse(currentWizardState.Id.Split('_')[1], out currentPage);
                        break;
                    case 3:
                        int.TryParse(currentWizardState.Id.Split('_')[2], out currentPage);
                        break;
                }
            }

            var actionList = new List<AbstractAction>();

            // Called before the fsId check, so it also happens when the name maps to -1.
            _inGameShop.OnHudUnavailable();
            var fsId = GetFsID(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);

            if (fsId == -1)
                return new EmptyIntervalAction(0);
            // Compares the shop's own page with fsId, not the page parsed above. When they are
            // equal, only the final update step is queued.
            if (_inGameShop.GetCurrentPage() != fsId)
            {
                // Levels here are capped at 3. NextModules, when it is present and non-empty,
                // supplies the level used to pick the character scene.
                var j = modulesInfo.Modules[currentPage].Level > 3 ? 3 : modulesInfo.Modules[currentPage].Level;
                var nextlevel = j;
                if ((modulesInfo.NextModules != null) && (modulesInfo.NextModules.Count() != 0))
                    nextlevel = modulesInfo.NextModules[currentPage].Level > 3 ? 3 : modulesInfo.NextModules[currentPage].Level;
                var characterNode = _root.FindById<Node>("character_" + currentPage) as BaseNode;
                // For example, page 1 with next level 2 selects "pers_1_2" under "character_1".
                // Its parent's "listener" node is the one awaited below.
                var currentCharScene = characterNode.FindById<Node>("pers_" + currentPage + "_" + nextlevel);

                // A "NewLevel" result with NextModules present takes the branch that uses the next
                // levels and ends with a pause.
                if (modulesInfo.ActResult.Any(v => v.Name == "NewLevel") && modulesInfo.NextModules != null)
                {
                    var waitEventTaskSourceSwitch = new TaskCompletionSource<object>();
                    var switchNode = currentCharScene.Parent.FindById("listener");

                    // Same one-shot wait as in CreateEndFsCharAction, stored in its own field.
                    _switchListener3 = new NodeListenerWrapper(switchNode);
                    Action<string> onSwitch = null;
                    onSwitch = obj =>
                    {
                        _switchListener3.EventProcessed -= onSwitch;
                        waitEventTaskSourceSwitch.SetResult(null);
                    };
                    _switchListener3.EventProcessed += onSwitch;

                    actionList.Add(new AwaitableAction(waitEventTaskSourceSwitch.Task));
                    // After the listener fires, this idles the selected scene, moves the wizard to
                    // "pers_{page}_{N}" for the matching group, and then pauses for the "pers_0_1"
                    // enter duration. That duration is read while the action is built.
                    actionList.Add(new SequenceAction(new FuncIntervalAction(() =>
                        {
                            currentCharScene.StateMachine.SendEvent(new ParamEvent<string>("idle"));
                            if (CheckFsName(0))
                            {
                                _root.FindById<Node>("wizard")
                                    .StateMachine.SendEvent(new ParamEvent<string>("pers_" + currentPage + "_0"));
                            }

                            if (CheckFsName(1))
                            {
                                _root.FindById<Node>("wizard")
                                    .StateMachine.SendEvent(new ParamEvent<string>("pers_" + currentPage + "_1"));
                                // This branch caps levels at 4, not 3. If no node exists for the
                                // current level, the node for the capped next level is idled
                                // instead.
                                var level = modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level;
                                var nextlevel_loc = modulesInfo.NextModules[1].Level > 4 ? 4 : modulesInfo.NextModules[1].Level;
                                // For example, Modules[1].Level 4 with no "pers_1_4" node falls
                                // back to NextModules[1].Level, such as "pers_1_3".
                                if (_root.FindById<Node>("character_1")
                                    .FindById<Node>("pers_1_" + level) != null)
                                
                                    _root.FindById<Node>("character_1")
                                        .FindById<Node>("pers_1_" + level).StateMachine
                                        .SendEvent(new ParamEvent<string>("idle"));
                                else
                                    _root.FindById<Node>("character_1")
                                        .FindById<Node>("pers_1_" + nextlevel_loc).StateMachine
                                        .SendEvent(new ParamEvent<string>("idle"));
                            }

                            if (CheckFsName(2))
                            {
                                _root.FindById<Node>("wizard")
                                    .StateMachine.SendEvent(new ParamEvent<string>("pers_" + currentPage + "_2"));
                                var level = modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level;
                                var nextlevel_loc = modulesInfo.NextModules[2].Level > 4 ? 4 : modulesInfo.NextModules[2].Level;
                                if (_root.FindById<Node>("character_2")
                                    .FindById<Node>("pers_2_" + level) != null)
                                    _root.FindById<Node>("character_2")
                                        .FindById<Node>("pers_2_" + level).StateMachine
                                        .SendEvent(new ParamEvent<string>("idle")); else
                                    _root.FindById<Node>("character_2")
                                       .FindById<Node>("pers_2_" + nextlevel_loc).StateMachine
                                       .SendEvent(new ParamEvent<string>("idle"));
                            }

                            if (CheckFsName(3))
                            {
                                _root.FindById<Node>("wizard")
                                    .StateMachine.SendEvent(new ParamEvent<string>("pers_" + currentPage + "_3"));
                                var level = modulesInfo.Modules[3].Level > 4 ? 4 : modulesInfo.Modules[3].Level;
                                var nextlevel_loc = modulesInfo.NextModules[3].Level > 4 ? 4 : modulesInfo.NextModules[3].Level;
                                if (_root.FindById<Node>("character_3")
                                    .FindById<Node>("pers_3_" + level) != null)
                                    _root.FindById<Node>("character_3")
                                        .FindById<Node>("pers_3_" + level).StateMachine
                                        .SendEvent(new ParamEvent<string>("idle"));
                                else
                                    _root.FindById<Node>("character_3")
                                        .FindById<Node>("pers_3_" + nextlevel_loc).StateMachine
                                        .SendEvent(new ParamEvent<string>("idle"));
                            }
                        }), new EmptyIntervalAction((_root.FindById<Node>("wizard")
                            .StateMachine.FindStateById("pers_0_1")
                            .EnterAction as AbstractIntervalAction).Duration))
                    );

                }
                else
                {
                    // Without a new level, the steps are the same but levels are capped at 3,
                    // there is no fallback node and no trailing pause.
                    var waitEventTaskSourceSwitch = new TaskCompletionSource<object>();
                    var switchNode = currentCharScene.Parent.FindById("listener");

                    _switchListener4 = new NodeListenerWrapper(switchNode);
                    Action<string> onSwitch = null;
                    onSwitch = obj =>
                    {
                        _switchListener4.EventProcessed -= onSwitch;
                        waitEventTaskSourceSwitch.SetResult(null);
                    };
                    _switchListener4.EventProcessed += onSwitch;



                    actionList.Add(new AwaitableAction(waitEventTaskSourceSwitch.Task));
                    actionList.Add(
                        new SequenceAction(

                            new FuncIntervalAction(() =>
                            {
                                currentCharScene.StateMachine.SendEvent(new ParamEvent<string>("idle"));
                                if (CheckFsName(0))
                                {
                                    _root.FindById<Node>("wizard")
                                        .StateMachine.SendEvent(new ParamEvent<string>("pers_" + currentPage + "_0"));
                                }

                                if (CheckFsName(1))
                                {
                                    _root.FindById<Node>("wizard")
                                        .StateMachine.SendEvent(new ParamEvent<string>("pers_" + currentPage + "_1"));
                                    // The node must exist, because this branch has no null check
                                    // before StateMachine is used.
                                    var level = modulesInfo.Modules[1].Level > 3 ? 3 : modulesInfo.Modules[1].Level;
                                    _root.FindById<Node>("character_1")
                                        .FindById<Node>("pers_1_" + level).StateMachine
                                        .SendEvent(new ParamEvent<string>("idle"));
                                }

                                if (CheckFsName(2))
                                {
                                    _root.FindById<Node>("wizard")
                                        .StateMachine.SendEvent(new ParamEvent<string>("pers_" + currentPage + "_2"));
                                    var level = modulesInfo.Modules[2].Level > 3 ? 3 : modulesInfo.Modules[2].Level;
                                    _root.FindById<Node>("character_2")
                                        .FindById<Node>("pers_2_" + level).StateMachine
                                        .SendEvent(new ParamEvent<string>("idle"));
                                }

                                if (CheckFsName(3))
                                {
                                    _root.FindById<Node>("wizard")
                                        .StateMachine.SendEvent(new ParamEvent<string>("pers_" + currentPage + "_3"));
                                    var level = modulesInfo.Modules[3].Level > 3 ? 3 : modulesInfo.Modules[3].Level;
                                    _root.FindById<Node>("character_3")
                                        .FindById<Node>("pers_3_" + level).StateMachine
                                        .SendEvent(new ParamEvent<string>("idle"));
                                }
                            })));
                }
            }

            // Runs after the character steps. It reads the shop status again, so the page is
            // updated with whatever NextModules and Crystals the shop holds at that moment.
            actionList.Add(new FuncIntervalAction(() =>
            {
                if (modulesInfo.ActResult.Any(v => v.Name == "NewLevel") && modulesInfo.NextModules != null)
                {
                    _inGameShop.UpdatePageStatus(
                        _inGameShop.GetActualShopStatus().NextModules,
                        _inGameShop.GetActualShopStatus().Crystals, false);
                }
            }));

            // Zero-length closing step appended to every sequence this method builds past the
            // early returns.
            actionList.Add(new EmptyIntervalAction(0));


            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Adds nothing to the base behaviour. The wrapped enter actions set up in the constructor
        /// stay on the state machine.
        /// </summary>
        protected override void Deinitialize()
        {
            base.Deinitialize();
        }

        private IResourceEntityListener _switchListener1;
        private IResourceEntityListener _switchListener2;
        private IResourceEntityListener _switchListener3;
        private IResourceEntityListener _switchListener4;
    }
}
