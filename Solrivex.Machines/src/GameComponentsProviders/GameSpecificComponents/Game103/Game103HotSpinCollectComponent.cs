/*
 * Hooks six free-spin states of the game state machine so that, on entering each, a sequence built
 * from the current spin response plays first and the state's earlier enter action follows.
 * Collectible symbol ids on the stopped reels are animated first. Then each reel's matching panel
 * is shown and its counter ticks up as the feature animation plays for each symbol. Later hooks
 * restore panels on recovery, advance the current-spin text, and swap or hide panels when the
 * free-spin group switches or finishes. All methods read CurrentResponse and PreviousResponse from
 * the shared state machine and find nodes by id under the game node.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game103HotSpinCollectComponent
    {
        private ServiceContainer _container;
        private Node _gameNode;
        protected readonly ReelsEngine _engine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly ISoundInstance _iconSound;
        private readonly ISoundInstance _collectSound;
        /// <summary>
        /// Maps hot free-spin group names to panel node ids; the indexer lookups in recovery,
        /// accelerate and group switching throw KeyNotFoundException if a hot group name is not one
        /// of these keys.
        /// </summary>
        private Dictionary<string, string> _fsPanels = new Dictionary<string, string>
        {
            {"hot1", "panel_1"}, {"hot2", "panel_2"}, {"hot3", "panel_3"}, {"hot4", "panel_4"}, {"hot5", "panel_5"},
        };
        /// <summary>
        /// Symbol ids that count as tips. A reel holding any of them gets its panel shown and one
        /// counter step for each matching cell.
        /// </summary>
        private List<int> _collectibleIds = new List<int>
        {
            30, 31, 32, 33, 34, 35
        };

        /// <summary>
        /// Resolves services, then wraps six enter actions: each new SequenceAction puts this
        /// component's lazily built action ahead of the enter action already assigned, so the
        /// existing behaviour still runs afterwards. Any enter action assigned after construction
        /// would replace the wrapper rather than be wrapped.
        /// </summary>
        public Game103HotSpinCollectComponent(ServiceContainer container)
        {
            _container = container;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // The cast throws InvalidCastException if the provider's engine is not a ReelsEngine.
            _engine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                new LazyAction(CollectAction),
                _gameStateMachine.BeginFreeSpins.EnterAction);
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(BeginFsAction),
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction);
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(RecoverFsAction),
                _gameStateMachine.FreeSpinsRecovery.EnterAction);
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(AccelerateAction),
                _gameStateMachine.Accelerate.EnterAction);
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(HidePanelAction),
                _gameStateMachine.FreeSpins.EnterAction);
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(HidePanelAction),
                _gameStateMachine.EndFreeSpinsPopup.EnterAction);

            var sanityContentManagerProvider = _container
                .GetService<ISlotContentManagerProvider>();

            // Loads the tips feature scene from the additional content manager, attaches it under
            // tips_holder and sets its time scale to 1.2.
            var newFeatureLogo = sanityContentManagerProvider.LoadNodeFromContentManagerByAspect(
                sanityContentManagerProvider.GetAdditionalContentManager(),
                "tips_feature.scene");
            _gameNode.FindById("tips_holder").AddChild(newFeatureLogo);

            newFeatureLogo.TransformModel.TimeScale = 1.2f;
            _iconSound = _reelsSoundModel.GetSoundInstance("tip_win");
            _collectSound = _reelsSoundModel.GetSoundInstance("tip_collect");
        }

        /// <summary>
        /// Runs on entering BeginFreeSpins, and builds more than the leading delay only when a hot
        /// group has just started or had spins added. Phase one plays every tip symbol's show
        /// animation in parallel. Phase two goes through the reels in order: it shows each reel's
        /// panel and plays one feature animation per tip cell, counting up that panel's total.
        /// </summary>
        private AbstractAction CollectAction()
        {
            // actions plays strictly in order; tipActions is gathered separately and joins it as
            // one parallel step.
            var actions = new List<AbstractAction>();
            var tipActions = new List<AbstractAction>();
            // First action always delayed intentionally
            actions.Add(new EmptyIntervalAction(0));
            // If there is a tip
            if (_gameStateMachine.CurrentResponse.ViewReels != null &&
                _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot") &&
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                // Iterate around all stopped entities
                for (var reelIndex = 0;
                    reelIndex < _gameStateMachine.CurrentResponse.ViewReels.Count;
                    reelIndex++)
                {
                    for (var lineIndex = 0;
                        lineIndex < _gameStateMachine.CurrentResponse.ViewReels[reelIndex].Count;
                        lineIndex++)
                    {
                        // if there is a a triggerable symbol on the reel
                        if (_collectibleIds.Contains(
                            _gameStateMachine.CurrentResponse.ViewReels[reelIndex]
                                [lineIndex]))
                        {
                            var singleTipActions = new List<AbstractAction>();
                            // Copies of the loop variables are captured because a for-loop
                            // variable is shared across iterations, and closures would otherwise
                            // see later values.
                            var rI = reelIndex;
                            var lI = lineIndex;
                            // Takes the first stopped entity at this reel and row; the closures
                            // below act on it when the sequence runs.
                            var stopedEntity = _engine.GetStopedEntities(rI, lI, true).FirstOrDefault();

                            // Adds 10 to the entity's current DrawableIndex value, read when the
                            // step runs, before the show animation starts.
                            singleTipActions.Add(new FuncIntervalAction(
                                () => stopedEntity.AddComponent("DrawableIndex",
                                    stopedEntity.Get<int>(_engine.EntityEngine.GetComponentIndex("DrawableIndex")) + 10), true));
                            singleTipActions.Add(new FuncIntervalAction(
                                () => _engine.StartAnimation(stopedEntity, "show"), true));
                            // Each tip holds its show animation for 1200 before stopping it. Since
                            // tip sequences run in parallel, the whole phase lasts about that
                            // long.
                            singleTipActions.Add(new EmptyIntervalAction(1200));
                            singleTipActions.Add(new FuncIntervalAction(
                                () => _engine.StopAnimation(stopedEntity, "show"), true));
                            tipActions.Add(new SequenceAction(singleTipActions));
                        }
                    }
                }
                if (tipActions.Count > 0)
                {
                    // Added as one more parallel branch, so the tip sound restarts once however
                    // many tips there are.
                    tipActions.Add(new FuncIntervalAction(() =>
                    {
                            _iconSound.Stop();
                            _iconSound.Play();
                    }, true));
                    actions.Add(new ParallelAction(tipActions));
                }
                
                // Send an increment message to fs panel if there is a tip
                for (var reelIndex = 0;
                    reelIndex < _gameStateMachine.CurrentResponse.ViewReels.Count;
                    reelIndex++)
                {
                    // Declared per reel, so each panel's total starts from zero. The closures
                    // share it, so with two tip cells on a reel the total text reads 1, then 2, as
                    // the steps run.
                    var fsCounter = 0;
                    // Panels are numbered from 1 (reel 0 uses panel_1), while the feature nodes
                    // below use the zero-based reel index.
                    var panelNode = _gameNode.FindById($"panel_{reelIndex + 1}");
                    // The panel is shown once per reel, however many tip cells the reel holds.
                    if (_gameStateMachine.CurrentResponse.ViewReels[reelIndex].Any(x => _collectibleIds.Contains(x)))
                    {
                        actions.Add(new FuncIntervalAction(
                            () => panelNode.StateMachine.SendEvent(new ParamEvent<string>("show_a")), true));
                        // Waits the full length of the panel's show_a enter action, which must be
                        // an AbstractIntervalAction for Duration to be read.
                        actions.Add(new EmptyIntervalAction(
                            (((panelNode.StateMachine.FindStateById("show_a").EnterAction) as AbstractIntervalAction)
                                .Duration)));
                    }
                    for (var lineIndex = 0;
                        lineIndex < _gameStateMachine.CurrentResponse.ViewReels[reelIndex].Count;
                        lineIndex++)
                    {
                        // if there is a a triggerable symbol on the reel
                        if (_collectibleIds.Contains(
                            _gameStateMachine.CurrentResponse.ViewReels[reelIndex]
                                [lineIndex]))
                        {
                            var rI = reelIndex;
                            var lI = lineIndex;
                            var totalNode = panelNode.FindById<BitmapTextNode>("total_text");
                            var currentNode = panelNode.FindById<BitmapTextNode>("current_text");
                            var animNode = _gameNode.FindById($"feature_{rI}");
                            // Runs while the sequence is being built, not when it plays, so both
                            // texts show 0 before any step runs.
                            totalNode.Text = currentNode.Text = "0";
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                _iconSound.Stop();
                            }, true));
                            // The event name picks the row: a tip in row 2 on reel 0 sends anim_2
                            // to feature_0.
                            actions.Add(new FuncIntervalAction(
                                () => animNode.StateMachine.SendEvent(new ParamEvent<string>($"anim_{lI}")), true));
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                    _collectSound.Stop();
                                    _collectSound.Play();
                            }, true));
                            // Waits the anim state's duration divided by 1.2 and truncated, so
                            // 1500 becomes 1250.
                            actions.Add(new EmptyIntervalAction(
                                (int)(
                                ((animNode.StateMachine.FindStateById($"anim_{lI}").EnterAction) as AbstractIntervalAction)
                                    .Duration / 1.2)));
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                _collectSound.Stop();
                            }, true));
                            actions.Add(new FuncIntervalAction(
                                () => totalNode.Text = (++fsCounter).ToString(), true));

                            // Returns the feature node to its default state before the next cell's
                            // anim event is sent.
                            actions.Add(new FuncIntervalAction(
                                () => animNode.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
                        }
                    }
                }
                
            }
            var action = new SequenceAction(actions);

            return action;
        }
        
        /// <summary>
        /// Runs on entering BeginFreeSpinsPopup during hot free spins. The filter matches at most
        /// one panel because dictionary keys are unique, and none if the current group name is not
        /// a key. A matching panel plays hide_a, waits for its duration, then goes to show_p.
        /// </summary>
        private AbstractAction BeginFsAction()
        {
            var actions = new List<AbstractAction>();
            // First action always delayed intentionally
            actions.Add(new EmptyIntervalAction(0));

            // If this drop is hot fs
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot"))
            {
                var currentFsGroup =
                    _fsPanels.Where(k => _gameStateMachine.CurrentResponse.FreeSpinsInfo.
                            CurrentFreeSpinsGroup.Name == k.Key);
                foreach (var item in currentFsGroup)
                {
                    var panelNode = _gameNode.FindById(item.Value);
                    actions.Add(new FuncIntervalAction(
                        () => panelNode.StateMachine.SendEvent(new ParamEvent<string>("hide_a")), true));
                    actions.Add(new EmptyIntervalAction(
                        (((panelNode.StateMachine.FindStateById("hide_a").EnterAction) as AbstractIntervalAction)
                            .Duration)));
                    actions.Add(new FuncIntervalAction(
                        () => panelNode.StateMachine.SendEvent(new ParamEvent<string>("show_p")), true));
                }
            }
            var action = new SequenceAction(actions);
            return action;
        }
        
        /// <summary>
        /// Rebuilds every hot group's panel on recovery. The current group's panel goes to show_p,
        /// other groups with spins left go to show_a, and groups with none left go to show_c. Each
        /// panel shows a total of Count + UsedCount and a current value of UsedCount, so Count 3
        /// and UsedCount 5 give 8 and 5.
        /// </summary>
        private AbstractAction RecoverFsAction()
        {
            var actions = new List<AbstractAction>();
            // First action always delayed intentionally
            actions.Add(new EmptyIntervalAction(0));
            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                foreach (var group in 
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups)
                {
                    // UsedCount appears on both sides, so this holds exactly when Count is above
                    // zero; the else-if below takes a Count of zero or less.
                    if (group.Name.Contains("hot") &&
                        group.UsedCount < group.Count + group.UsedCount)
                    {
                        var panelNode = _gameNode.FindById(_fsPanels[group.Name]);
                        var totalNode = panelNode.FindById<BitmapTextNode>("total_text");
                        var currentNode = panelNode.FindById<BitmapTextNode>("current_text");
                        if (group.Name == _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name)
                        {
                            actions.Add(new FuncIntervalAction(
                                () => panelNode.StateMachine.SendEvent(new ParamEvent<string>("show_p")), true));
                        }
                        else
                        {
                            actions.Add(new FuncIntervalAction(
                                () => panelNode.StateMachine.SendEvent(new ParamEvent<string>($"show_a")), true));
                        }
                        actions.Add(new FuncIntervalAction(
                            () => totalNode.Text = (group.Count + group.UsedCount).ToString(), true));
                        actions.Add(new FuncIntervalAction(
                            () => currentNode.Text = group.UsedCount.ToString(), true));
                    }
                    else if(group.Name.Contains("hot") &&
                        group.UsedCount >= group.Count + group.UsedCount)
                    {
                        var panelNode = _gameNode.FindById(_fsPanels[group.Name]);
                        var totalNode = panelNode.FindById<BitmapTextNode>("total_text");
                        var currentNode = panelNode.FindById<BitmapTextNode>("current_text");
                        actions.Add(new FuncIntervalAction(
                            () => panelNode.StateMachine.SendEvent(new ParamEvent<string>("show_c")), true));
                        actions.Add(new FuncIntervalAction(
                            () => totalNode.Text = (group.Count + group.UsedCount).ToString(), true));
                        actions.Add(new FuncIntervalAction(
                            () => currentNode.Text = group.UsedCount.ToString(), true));
                    }
                }
            }
            var action = new SequenceAction(actions);

            return action;
        }
        
        /// <summary>
        /// Runs on entering Accelerate during hot free spins and shows the number of the spin about
        /// to play, so UsedCount 2 makes the current text 3. The value is read when the step runs,
        /// not when the sequence is built.
        /// </summary>
        private AbstractAction AccelerateAction()
        {
            var actions = new List<AbstractAction>();
            // First action always delayed intentionally
            actions.Add(new EmptyIntervalAction(0));
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot"))
            {
                var panelNode = _gameNode.FindById(_fsPanels[_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name]);
                var currentNode = panelNode.FindById<BitmapTextNode>("current_text");
                actions.Add(new FuncIntervalAction(
                    () => currentNode.Text = (_gameStateMachine.CurrentResponse.FreeSpinsInfo.
                        CurrentFreeSpinsGroup.UsedCount + 1).ToString(), true));
            }

            var action = new SequenceAction(actions);

            return action;
        }
        
        /// <summary>
        /// Shared by FreeSpins and EndFreeSpinsPopup entry. On a switch between hot groups it
        /// retires the old panel and promotes the new one. When hot spins finish, or a switch
        /// leaves hot spins for a non-hot group, it hides every panel not in its default state.
        /// </summary>
        private AbstractAction HidePanelAction()
        {
            var actions = new List<AbstractAction>();
            // First action always delayed intentionally
            actions.Add(new EmptyIntervalAction(0));
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot")
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                  // Needs PreviousResponse and its FreeSpinsInfo to be set. The previous panel is
                  // only changed when their Name is a key of _fsPanels.
                  string prevPanelId;
                  if (_fsPanels.TryGetValue(_gameStateMachine.PreviousResponse.FreeSpinsInfo.Name, out prevPanelId))
                  {
                  var prevPanelNode = _gameNode.FindById(prevPanelId);
                  actions.Add(new FuncIntervalAction(
                    () => prevPanelNode.StateMachine.SendEvent(new ParamEvent<string>("hide_p")), true));
                  actions.Add(new EmptyIntervalAction(500));
                  actions.Add(new FuncIntervalAction(
                    () => prevPanelNode.StateMachine.SendEvent(new ParamEvent<string>("show_c")), true));
                  }
                
                  // The new group's panel goes from hide_a to show_p with a 500 wait in between;
                  // its name must be a key of _fsPanels.
                  var newPanelNode = _gameNode.FindById(_fsPanels[_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name]);
                  actions.Add(new FuncIntervalAction(
                    () => newPanelNode.StateMachine.SendEvent(new ParamEvent<string>("hide_a")), true));
                  actions.Add(new EmptyIntervalAction(500));
                  actions.Add(new FuncIntervalAction(
                      () => newPanelNode.StateMachine.SendEvent(new ParamEvent<string>("show_p")), true));
            }
            else if(_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot")
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                  foreach (var item in _fsPanels)
                {
                    var panelNode = _gameNode.FindById(item.Value);
                    // The active state is checked while the sequence is being built, so only
                    // panels that are not default at that moment get hide_c. All hide_c events
                    // fire back to back, followed by a single 500 wait.
                    if (panelNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default")
                    {
                        actions.Add(new FuncIntervalAction(() => 
                            panelNode.StateMachine.SendEvent(new ParamEvent<string>("hide_c")), true));
                    }
                }
                      actions.Add(new EmptyIntervalAction(500));
                
            }
            else if(_gameStateMachine.CurrentResponse.IsFreeSpins &&
                !_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot") &&
                _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name != null &&
                _gameStateMachine.PreviousResponse.FreeSpinsInfo.Name.Contains("hot") &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                foreach (var item in _fsPanels)
                {
                    var panelNode = _gameNode.FindById(item.Value);
                    if (panelNode.StateMachine.GetActiveStates().FirstOrDefault().Id != "default")
                    {
                        actions.Add(new FuncIntervalAction(() => 
                            panelNode.StateMachine.SendEvent(new ParamEvent<string>("hide_c")), true));
                    }
                }
                actions.Add(new EmptyIntervalAction(500));
                
            }
            var action = new SequenceAction(actions);

            return action;
        }
    }
}
