/*
 * Keeps a collect counter panel in step with spin responses by adding lazily built actions to the
 * enter actions of the game state machine. When a response carries a "collectProgress" special
 * symbol group, each listed reel position plays an icon animation and a flying scene toward the
 * panel's holder node, and then the label shows the group's collect count. The fly animations are
 * held by ActionActivator objects in a shared list. The bonus highlight waits until none of them
 * is still started, and entering Stopping empties the list. Free-spins start, free-spins end and
 * recovery show or hide the panel.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using TransformModel = Pulse.Scene.TransformModel;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136
{
    public class Game136PanelCollectionProvider : ResponseDependentGameComponentProvider
    {
        private Node _labelNode;
        private TextRendererNode _labelNodeText;
        private Node _root;
        private MultiSceneReelsEngine _reelEngine;
        protected readonly IReelSoundModel _reelsSoundModel;
        private ServiceContainer _container;
        private GameTimeAccelerationProvider _fastSpinsProvider;
        private GameResourcesProvider _gameResourceProvider;
        private Node _destinationHolder;
        /// <summary>
        /// One activator is added for each UpdatePanelValue call that returns animations.
        /// HighlighAnimation polls this list, and StoppingOnEntered clears it.
        /// </summary>
        private List<ActionActivator> _actionActivators;

        public Game136PanelCollectionProvider(ServiceContainer container) : base(container)
        {
            _actionActivators = new List<ActionActivator>();
            _container = container;
            // Plays and stops the "collect" sound during each flight.
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _root = container.GetService<ISlotGame>().GameNode;
            _labelNode = _root.FindById("label");
            _labelNodeText = _labelNode.FindById<TextRendererNode>("win_txt");
            _reelEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            // This is an `as` cast, so it gives null when the service has another type.
            // GetStartMovingScenePosition reads AnimIconsHolder and SlotNode from it.
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            
            Node root = _container.GetService<ISlotGame>().GameNode;
            // The "collect_holder" node is where the fly scenes land.
            // GetDestinationMovingScenePosition measures it relative to _root.
            _destinationHolder = root.FindById("collect_holder");
            // Runs after every field is set, because the wrapped actions read those fields.
            CreateSubscriptions();
        }

        public void CreateSubscriptions()
        {
            // The existing ShortWinLines action runs first, then the panel update, then the
            // highlight. The LazyAction wrappers build these from CurrentResponse when the
            // sequence reaches them, not at subscription time.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(() => UpdatePanelValue(true)), new LazyAction(HighlighAnimation));

            _gameStateMachine.Stopping.Entered += StoppingOnEntered;

            // Recovery and the free-spins show run before the original Init and FreeSpins actions.
            // The end-of-free-spins hide waits for the popup action plus a 400 ms pause.
            _gameStateMachine.Init.EnterAction = new SequenceAction(new LazyAction(OnRecovery), _gameStateMachine.Init.EnterAction);
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(new LazyAction(OnFSStartAndEndUpdate), _gameStateMachine.FreeSpins.EnterAction);
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new EmptyIntervalAction(400), new LazyAction(OnFSStartAndEndUpdate));
        }

        private void StoppingOnEntered()
        {
            if(_actionActivators == null || _actionActivators.Count == 0) return;
            // Clearing stops activators left over from an earlier spin from holding back
            // HighlighAnimation's wait condition.
            _actionActivators?.Clear();
        }

        public AbstractAction OnFSStartAndEndUpdate()
        {
            // Only free-spins responses with the event "started" or "finished" change the panel.
            // "started" shows it, "finished" hides it, and anything else returns a zero-length
            // action.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished") return ChangePanelVisibility(CurrentResponse.FreeSpinsInfo.Event == "started");
            return new EmptyIntervalAction(0);
        }

        public AbstractAction OnRecovery()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            if (CurrentResponse.IsFreeSpins)
            {
                // On recovery inside free spins, the panel is shown again and its value is
                // restored.
                actions.Add(ChangePanelVisibility(true));
            }

            if (!actions.Any()) return new EmptyIntervalAction(0);

            return new SequenceAction(actions);
        }

        public AbstractAction ChangePanelVisibility(bool show)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            string state = show ? "show" : "hide";
            // Takes the duration from the target state's enter action when that action is an
            // interval action, otherwise 100.
            int tweenDuration = (_labelNode.StateMachine.FindStateById(state)?.EnterAction as AbstractIntervalAction)?.Duration ??
                                100;
            actions.Add(new FuncIntervalAction(() =>
            {
                _labelNode.StateMachine.SendEvent(new ParamEvent<string>(state));
                // The text is reset to 0 on both show and hide. On show, the recovery update below
                // then writes the collect count if the response has a matching group.
                _labelNodeText.Text = 0.ToString();
            }));

            if (show)
            {
                actions.Add(UpdatePanelValue(allowDelay: false, recovery: true));
                // Waits for the show tween to finish after the value update.
                actions.Add(new EmptyIntervalAction(tweenDuration));
            }


            return new SequenceAction(actions);
        }

        public AbstractAction HighlighAnimation()
        {
            // Highlights only when a bonus starts during free spins.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.IsBonus && CurrentResponse.BonusInfo.BonusStarted) 
            {
                int winStateAnimDuration =
                    ((_labelNode.StateMachine.FindStateById("bonus_win"))?.EnterAction as AbstractIntervalAction)?.Duration ?? 100;
                // The 450 ms pause depends on the activator count when the action is built. The
                // condition then waits until every activator is null or not started, and a null
                // list counts as finished.
                int delay = _actionActivators?.Count > 0 ? 450 : 0;
                return new SequenceAction(
                    new ConditionAction(() => _actionActivators?.All(arg => arg == null || !arg.Started) ?? true),
                    new EmptyIntervalAction(delay), new FuncIntervalAction(() =>
                    {
                        _labelNode.StateMachine.SendEvent(new ParamEvent<string>("bonus_win"));
                    }),
                    new EmptyIntervalAction(winStateAnimDuration + 1000));
            }
            return new EmptyIntervalAction(0);
        }

        public AbstractAction UpdatePanelValue(bool allowDelay = false, bool recovery = false)
        {
            SpecialSymbolGroup updateSpecGroup =
                GetSpecialSymbolsByMarker(CurrentResponse, "collectProgress")?.FirstOrDefault();

            if (updateSpecGroup == null) return new EmptyIntervalAction(0);

            List<AbstractAction> animActions = new List<AbstractAction>();
            List<AbstractAction> funcActions = new List<AbstractAction>();

            // One activator is created for each call. Its action is the funcActions sequence
            // (pauses, flights and the final label step), which is assigned after the loop.
            // animActions start it before each icon animation. Example: positions [3, 7] give
            // animActions start, trigger(3), start, trigger(7), and funcActions 200, fly(3), 200,
            // fly(7), then the label step.
            ActionActivator actionActivator = new ActionActivator(_root.Game);
            if (updateSpecGroup.Positions != null && updateSpecGroup.Positions.Any())
            {
                foreach (var pos in updateSpecGroup.Positions)
                {
                    animActions.Add(new FuncIntervalAction(() => { actionActivator.Start(); }));
                    // A null position is treated as 0.
                    animActions.Add(TriggerAnimation(pos ?? 0));
                    funcActions.Add(new EmptyIntervalAction(200));
                    funcActions.Add(CreateFlyAnimAction(pos ?? 0));
                }
            }

           // In recovery, the text is set directly inside animActions and no "win" event is sent.
           // Otherwise the text changes, with a "win" event, only after all flights.
           if(recovery)
           {
                animActions.Add(new FuncIntervalAction(() =>
                {
                    if (_labelNodeText != null)
                    {
                        _labelNodeText.Text = updateSpecGroup.CollectCount.ToString();
                    }
                })); 
           }
           else
           {
               funcActions.Add(new FuncIntervalAction(() =>
               {
                   _labelNode.StateMachine.SendEvent(new ParamEvent<string>("win"));
                   if (_labelNodeText != null)
                   {
                       _labelNodeText.Text = updateSpecGroup.CollectCount.ToString();
                   }
               }));
           }

            // This is reached when the update is not a recovery and there are no positions. In
            // that case no activator is registered and the label is left as it is.
            if (animActions.Count == 0) return new EmptyIntervalAction(0);
            actionActivator.Action = new SequenceAction(funcActions);
            // Registering the activator makes HighlighAnimation wait for it.
            _actionActivators.Add(actionActivator);
            return new SequenceAction(animActions);
        }

        private AbstractAction CreateFlyAnimAction(int pos)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // Each position gets a fresh scene. The final step of this sequence detaches it and
            // disposes it.
            Node flyScene = BuildScene();
            if (flyScene == null) return new EmptyIntervalAction(0);
            int animDurationFly = (flyScene.StateMachine.FindStateById("anim")?.EnterAction as AbstractIntervalAction)
                                  ?.Duration ?? 100;
            // In fast spins (SpinSpeedValue above 1), the scene's timescale doubles and the flight
            // time halves. Example: a 600 ms "anim" state flies in 300 ms.
            int speedMultiplier = _fastSpinsProvider.SpinSpeedValue > 1 ? 2 : 1;
            flyScene.TransformModel.TimeScale = speedMultiplier;

            var animAction = new LazyAction(() =>
            {
                // The start and end points are computed when the flight begins, so they use the
                // reel entities and transforms as they are at that moment.
                Vector2D startPosition =
                    GetStartMovingScenePosition(pos, GetStartPositionOffset());
                
                return new InterpolateIntervalAction<Vector2D>().WithParameters(animDurationFly/speedMultiplier,
                    startPosition, GetDestinationMovingScenePosition(), 
                    Vector2D.LinearInterpolation, d =>
                    {
                        flyScene.TransformModel.Position = d;
                    });
            });
            
            actions.Add(new FuncIntervalAction(() =>
            {
                // Stopping and then playing restarts the sound when it is already playing.
                _reelsSoundModel.GetSoundInstance("collect").Stop();
                _reelsSoundModel.GetSoundInstance("collect").Play();
                flyScene.Visible = true;
                flyScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }));
            actions.Add(animAction);
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("collect").Stop();
                flyScene.Visible = false;
                flyScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                // The scene is detached before Dispose, and the local is nulled so this closure no
                // longer holds it.
                flyScene.Parent.RemoveChild(flyScene);
                flyScene.Dispose();
                flyScene = null;
            }));         

            if (actions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            return new SequenceAction(actions);
        }

        private Node BuildScene()
        {
            Node root = _container.GetService<ISlotGame>().GameNode;
            ISlotContentManagerProvider contentProvider = _container.GetService<ISlotContentManagerProvider>();
            var scene = contentProvider.LoadNodeFromContentManagerByAspect(contentProvider.GetSlotContentManager(),
                "feature_collect.scene");
            if (scene != null)
            {
                // The maximum DrawOrder keeps the fly scene drawn last among its siblings under
                // "contestMovingNode".
                scene.DrawOrder = int.MaxValue;
                if (scene.StateMachine == null)
                {
                    // Without a state machine, the "default" and "anim" events would have nothing
                    // to receive them.
                    scene.StateMachine = new ExclusiveState();
                }

                scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                scene.Visible = false;
                scene.Active = true;
                root.FindById("contestMovingNode").AddChild(scene);
            }

            return scene;
        }
        
                
        protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            // Positions are numbered row by row. Example: with 5 reels, position 7 is reel 2, row
            // 1.
            int reelIndex = positionOnReels % (int)_reelEngine.ReelConfig.ReelCount;
            int reelPosition = positionOnReels / (int)_reelEngine.ReelConfig.ReelCount;
            Index reelStopedEntitiesIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
            Entity entity = _reelEngine.GetReelStopedEntities(reelIndex, reelPosition).FirstOrDefault();

            // With no stopped entity, the flight starts from the origin.
            if (entity == null) return Vector2D.Zero;

            Vector2D entityPos = entity.Get<Vector2D>(reelStopedEntitiesIndex) + offset;
            
            Vector2D worldPos = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
            
            // The entity position plus the offset is scaled by the first SlotNode child's scale,
            // then moved by AnimIconsHolder's world position.
            return entityPos * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + worldPos;
        }

        protected virtual Vector2D GetStartPositionOffset()
        {
            // Half the symbol size points the start at the symbol's centre.
            return new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f, _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
        }
        
        protected Vector2D GetDestinationMovingScenePosition()
        {
            // World parameters are recomputed before they are read. The result is the holder's
            // position relative to _root.
            _destinationHolder.TransformModel.CalculateWorldParams(_destinationHolder.Parent.TransformModel);
            
                _root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);
            return _destinationHolder.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
        }

        private AbstractAction TriggerAnimation(int position)
        {
            string state = "anticipation2";
            List<AbstractAction> actions = new List<AbstractAction>();
            Entity entity =
                _reelEngine.GetReelStopedEntities(position).FirstOrDefault();
            actions.Add(new FuncIntervalAction(() => { _reelEngine.StartAnimation(entity, state); }));
            actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, state)));
            actions.Add(new FuncIntervalAction(() => { _reelEngine.StopAnimation(entity, state); }));
            return new SequenceAction(actions);
        }
    }
}
