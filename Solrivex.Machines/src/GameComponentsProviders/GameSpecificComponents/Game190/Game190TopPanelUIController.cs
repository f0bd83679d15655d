/*
 * Drives the gold-icon progress panel at the top of the game. The panel has a counter text, an
 * icon showing the current target symbol, a row of gold icons gold_3 to gold_7, and a logo that
 * can switch to a final free-spins state. The constructor resolves all scene nodes once by id.
 * Every public method returns an AbstractAction that the caller must run, and node changes happen
 * only when that action executes. RecoveryProgress sets the panel straight to a stored state,
 * UpdateProgress animates from the shown state to new values, and CollectIconsToProgress flies
 * particles from a reel position into the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Entities;
using ISlotGame = reelengine.pcl.ISlotGame;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    public class Game190TopPanelUIController
    {
        private ServiceContainer _container;

        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly Node _root;
        private readonly Node _gameNode;
        private readonly Node _progress_logo;
        private readonly BitmapTextNode _collect_text;
        private readonly Node _collect_text_anim;
        private readonly Node _icon_change;
        private readonly Node _icon_change_anim;
        private readonly Node _icon_progress;
        protected readonly IReelSoundModel _reelsSoundModel;
        
        private IFlyActionHelper _flyActionHelper;
        private readonly Node _feature_holder;

        /// <summary>
        /// Path used by collect flights; it is built in the constructor from the slot height and
        /// handed to the shared fly helper on each collect.
        /// </summary>
        private Func<Vector2D, Vector2D, float, Vector2D> _collectInterpolation;
        private readonly Game190Constants _constants;

        public Game190TopPanelUIController(ServiceContainer container)
        {
            _container = container;
            
            _reelEngine = ((global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine) as MultiSceneReelsEngine;
            float slotSizeY = _reelEngine.InternalConfig.SlotSize.Y;
            // Quadratic Bezier whose control point has X equal to half of end.X minus start.X, and
            // Y equal to a quarter of the slot height truncated to int. With slot height 200,
            // start (100, 0) and end (300, 400), the control point is (100, 50).
            _collectInterpolation = (start, end, value) => Vector2D.SquaredBezieInterpolation(start, new Vector2D((end.X - start.X) / 2f, (int)(slotSizeY * 0.25f)), end, value);
            
            _constants = container.GetService<Game190Constants>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _progress_logo = _gameNode.FindById("free_UI");
            _collect_text = _gameNode.FindById<BitmapTextNode>("collect_text");
            _collect_text_anim = _gameNode.FindById("collect_counter_stm");
            _icon_change = _gameNode.FindById("icon_change");
            _icon_change_anim = _gameNode.FindById("icon_change_anim_stm");
            _icon_progress = _gameNode.FindById("prize_progress");
            _feature_holder = _gameNode.FindById("feature_holder");
            
            // Forced active and visible on construction; its world position later becomes the end
            // point of collect flights.
            _feature_holder.Active = true;
            _feature_holder.Visible = true;
            _flyActionHelper = container.GetService<IFlyActionHelper>();
            
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        /// <summary>
        /// When the action runs, switches the five icons gold_7 down to gold_3 back to their show
        /// state.
        /// </summary>
        public AbstractAction ResetProgress()
        {
            return new FuncIntervalAction(() =>
            {
                for (int i = 7; i >= 3; i--)
                {
                    Node gold_icon = _gameNode.FindById($"gold_{i}");
                    gold_icon.StateMachine.SwitchToState("show");
                }
            });
        }

        /// <summary>
        /// With enableFsUI false, the logo goes to default and the gold icons are shown again, as
        /// in ResetProgress. With it true, only the logo switches, to uiState.
        /// </summary>
        public AbstractAction SwitchToFreeSpinsPanel(bool enableFsUI, string uiState)
        {
            return new FuncIntervalAction(() =>
            {
                string state = enableFsUI ? uiState : "default";
                _progress_logo.StateMachine.SwitchToState(state);
                if (!enableFsUI)
                {
                    for (int i = 7; i >= 3; i--)
                    {
                        Node gold_icon = _gameNode.FindById($"gold_{i}");
                        gold_icon.StateMachine.SwitchToState("show");
                    }
                }
            });
        }

        /// <summary>
        /// The first two steps run in every case: the counter is set to 2 and the icon to icon_7. A
        /// null collectionInfo therefore leaves the panel in that starting look.
        /// </summary>
        public AbstractAction RecoveryProgress(CollectionWithIconReplaceGroup collectionInfo, bool isRecovery = false)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            actions.Add(new EmptyIntervalAction());
            
            actions.Add(new FuncIntervalAction(() =>
            {
                _collect_text.Text = "2";
                _icon_change.StateMachine.SwitchToState("icon_7");
            }));

            if (collectionInfo == null)
            {
                return new SequenceAction(actions);
            }

            // A negative CollectCount or SymbolId leaves only the starting look.
            if (collectionInfo.CollectCount >= 0 && collectionInfo.SymbolId >= 0)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    for (int i = 7; i >= 3; i--)
                    {
                        _gameNode.FindById($"gold_{i}").StateMachine.SwitchToState("show");
                    }
                    _collect_text.Text = collectionInfo.CollectCount.ToString();

                    // A count of 0 shows the final logo and keeps all gold icons shown. Otherwise
                    // every gold icon above SymbolId is hidden; for example, SymbolId 5 hides
                    // gold_7 and gold_6. isRecovery picks hide_r over hide for those icons.
                    if (collectionInfo.CollectCount == 0)
                    {
                        _progress_logo.StateMachine.SwitchToState("final_free_UI");
                    }
                    else
                    {
                        _icon_change.StateMachine.SwitchToState($"icon_{collectionInfo.SymbolId}");

                        for (int i = 7; i > collectionInfo.SymbolId; i--)
                        {
                            _gameNode.FindById($"gold_{i}").StateMachine.SwitchToState(isRecovery ? "hide_r" : "hide");
                        }
                    }
                }));
            }

            return new SequenceAction(actions);
        }


        /// <summary>
        /// Unlike the other methods, this one reads the panel's current states while it builds the
        /// action. The branch taken therefore depends on what is shown at call time, not on what is
        /// shown when the returned action runs.
        /// </summary>
        public AbstractAction UpdateProgress(CollectionWithIconReplaceGroup collectionInfo)
        {
            // A null info gives an empty action rather than null, so the result can still be
            // placed in a sequence.
            if (collectionInfo == null)
            {
                return new EmptyIntervalAction();
            }

            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            if (collectionInfo.CollectCount >= 0 && collectionInfo.SymbolId >= 0)
            {
                // Pauses after hiding icons last exactly as long as gold_7's hide state enter
                // action, so the next step starts once that animation has had its full duration.
                int delay = ((_gameNode.FindById("gold_7").StateMachine.FindStateById("hide")).EnterAction as AbstractIntervalAction).Duration;
                
                // Taken when the target icon changes and the final logo is not yet shown. The
                // counter drops to 0, the gold icons above the new SymbolId hide, and then the
                // counter and the icon swap animate in parallel.
                if (_icon_change.StateMachine.GetActiveStates().FirstOrDefault().Id != $"icon_{collectionInfo.SymbolId}" && 
                    _progress_logo.StateMachine.GetActiveStates().First().Id != "final_free_UI")
                {
                    actions.Add(new SequenceAction(
                        new ChangeStateAndWaitDurationAction(_collect_text_anim, "collect_hide"),
                        new FuncIntervalAction(() => { _collect_text.Text = "0"; }),
                        new ChangeStateAndWaitDurationAction(_collect_text_anim, "collect_show")
                    ));
                    
                    actions.Add(new EmptyIntervalAction(100));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        for (int i = 7; i > collectionInfo.SymbolId; i--)
                        {
                            if (_gameNode.FindById($"gold_{i}") != null)
                            {
                                _gameNode.FindById($"gold_{i}").StateMachine.SwitchToState("hide");
                            }
                        }
                    }));
                    actions.Add(new EmptyIntervalAction(delay));
                    
                    actions.Add(new ParallelAction(
                        new SequenceAction(
                            new ChangeStateAndWaitDurationAction(_collect_text_anim, "collect_hide"),
                            new FuncIntervalAction(() => _collect_text.Text = collectionInfo.CollectCount.ToString()),
                            new ChangeStateAndWaitDurationAction(_collect_text_anim, "collect_show")
                        ),
                        new SequenceAction(
                            new ChangeStateAndWaitDurationAction(_icon_change_anim, "icon_change_hide"),
                            new FuncIntervalAction(() => _icon_change.StateMachine.SwitchToState($"icon_{collectionInfo.SymbolId}")),
                            new ChangeStateAndWaitDurationAction(_icon_change_anim, "icon_change_show")
                        )
                    ));
                }
                else
                {
                    // Reached when the target icon is unchanged or the final logo is already
                    // shown. Only the counter animates, and only if its text at call time differs
                    // from the new count.
                    if (_collect_text.Text != collectionInfo.CollectCount.ToString())
                        actions.Add(new SequenceAction(
                            new ChangeStateAndWaitDurationAction(_collect_text_anim, "collect_hide"),
                            new FuncIntervalAction(() => _collect_text.Text = collectionInfo.CollectCount.ToString()),
                            new ChangeStateAndWaitDurationAction(_collect_text_anim, "collect_show")
                        ));
                }
                
                // A count of 0 or less finishes the row. Gold icons from 7 down to SymbolId
                // inclusive hide (SymbolId 3 hides all five), then the logo switches to
                // final_free_UI, followed by a 1500 pause.
                if (collectionInfo.CollectCount <= 0 && _progress_logo.StateMachine.GetActiveStates().First().Id != "final_free_UI")
                {
                    actions.Add(new EmptyIntervalAction(100));
                    
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        for (int i = 7; i >= collectionInfo.SymbolId; i--)
                        {
                            if (_gameNode.FindById($"gold_{i}") != null)
                            {
                                _gameNode.FindById($"gold_{i}").StateMachine.SwitchToState("hide");
                            }
                            
                        }
                    }));
                    actions.Add(new EmptyIntervalAction(delay));
                    actions.Add(new FuncIntervalAction(() => { _progress_logo.StateMachine.SwitchToState("final_free_UI"); }));
                    actions.Add(new EmptyIntervalAction(1500));
                }
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Builds one flight per CollectPositions entry equal to position and runs them in
        /// parallel. A position listed twice flies twice, and no match gives an empty parallel
        /// step.
        /// </summary>
        public AbstractAction CollectIconsToProgress(CollectionWithIconReplaceGroup collectionInfo, int position, Vector2D offset)
        {
            if (collectionInfo == null)
            {
                // As in UpdateProgress, a null info yields an empty action instead of null.
                return new EmptyIntervalAction();
            }

            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            if (collectionInfo.CollectPositions != null && collectionInfo.CollectPositions.Any())
            {
                List<AbstractAction> collectParallelActions = new List<AbstractAction>();

                foreach (int? colPos in collectionInfo.CollectPositions)
                {
                    if (position != colPos.Value) continue;
                    
                    List<AbstractAction> flyAction = new List<AbstractAction>();
                    Entity target = _reelEngine.GetReelStopedEntities(colPos.Value, true).FirstOrDefault();
                    
                    flyAction.Add(new FuncIntervalAction(() =>
                    {
                    }));
                        
                    // Assigns the collect path on the shared fly helper before each flight is
                    // built.
                    _flyActionHelper.InterpolationFunction = _collectInterpolation;
                    
                    string scenePath = "feature_top_panel.scene";
                    // The target is the feature holder's world position divided, axis by axis, by
                    // the scale of the slot node's first child. For example, world (600, 300) with
                    // scale 2 gives (300, 150).
                    var particleFlyActions = _flyActionHelper.CollectFromIconToMachineHolder(colPos.Value, new Vector2D(_feature_holder.GetWorldPosition().X / _root.Children[0].TransformModel.Scale.X, _feature_holder.GetWorldPosition().Y / _root.Children[0].TransformModel.Scale.Y),
                        1, false, false, scenePath, $"icon_txt", "anim",  null, true, true, true, offset);
                    
                    // Item1 flies the particle in. The prize icon then switches to default_prize
                    // and straight on to prize_anim, the sequence waits ParticlesEndAnimDuration,
                    // and Item2 runs last.
                    flyAction.Add(particleFlyActions.Item1);
                    flyAction.Add(new FuncIntervalAction(() =>
                    {
                        _icon_progress.StateMachine.SwitchToState("default_prize"); 
                        _icon_progress.StateMachine.SwitchToState("prize_anim");
                    }));
                    flyAction.Add(new EmptyIntervalAction(_constants.ParticlesEndAnimDuration));
                    flyAction.Add(particleFlyActions.Item2);
                    
                    flyAction.Add(new FuncIntervalAction(() =>
                    {
                    }));
                    
                    collectParallelActions.Add(new SequenceAction(flyAction));
                }
                
                actions.Add(new ParallelAction(collectParallelActions));
            }
            
            return new SequenceAction(actions);
        }
    }
}
