/*
 * Drives a collect-progress bar for a slot game by adding steps to the game state machine's enter
 * actions and hooking its state events. On Init it loads a progress panel chosen by screen aspect,
 * then sets the bar from the response without animation. After win lines or on stop, each collect
 * symbol launches a fly-scene that travels from its reel cell to a holder on the panel, and the
 * bar then tweens to CollectCount divided by _collectCount. _collectCount is overwritten from the
 * response's TotalJackPotWin by each step that reads a "collectProgress" group, and _flyScenes,
 * _activators and _progressAction carry state from one spin's steps to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponents;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game128ProgressComponent : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected ReelsEngine _reelEngine;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected Node _destinationHolder;
        protected readonly Node _root;
        /// <summary>
        /// Divisor for every bar fill; starts at the constructor argument and is replaced by
        /// TotalJackPotWin whenever a "collectProgress" or "collectProgressOverLimit" group is
        /// read.
        /// </summary>
        private int _collectCount;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;
        /// <summary>
        /// Base flight duration of a fly-scene, divided by the spin-speed factor in
        /// CreateFlyAnimAction.
        /// </summary>
        private int _collectSpeed;

        private Node _progressNode;
        /// <summary>
        /// Fly-scenes built for the current progress sequence; ProgressAction queues their disposal
        /// and then clears the list, so each spin starts empty.
        /// </summary>
        private List<Node> _flyScenes = new List<Node>();
        /// <summary>
        /// Set once LoadProgress has run, so a repeated Init entry neither reloads the panel nor
        /// subscribes the event handlers twice.
        /// </summary>
        private bool _isLoaded = false;
        private bool _resetProgress = false;

        /// <summary>
        /// Runners for progress sequences started outside the state machine; ProgressAction ends
        /// and clears them before starting a new one.
        /// </summary>
        private List<ActionActivator> _activators = new List<ActionActivator>();
        /// <summary>
        /// The most recent bar tween; entering Stopping ends it early if it is still running, which
        /// snaps the bar to its target value.
        /// </summary>
        private AbstractAction _progressAction;
        
        public Game128ProgressComponent(ServiceContainer container, int collectCount, int collectSpeed = 500) : base(container)
        {
            _container = container;
            _collectCount = collectCount;
            _collectSpeed = collectSpeed;
            _root = container.GetService<ISlotGame>().GameNode;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

            if (_destinationHolder != null)
            {
                _destinationHolder.Active = true;
            }

            _flyScenes = new List<Node>();

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Each wrap puts its step first, so after both wraps Init runs LoadProgress, then
            // RecoveryAction, then the original enter action. LoadProgress must come first because
            // it adds the panel that RecoveryAction searches for "progress_bar".
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(RecoveryAction), _gameStateMachine.Init.EnterAction);

            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(LoadProgress), _gameStateMachine.Init.EnterAction);

            // The overfill handling runs before the original EndScatter enter action.
            _gameStateMachine.EndScatter.EnterAction = new SequenceAction(
                new LazyAction(ProgressOverfillAction), _gameStateMachine.EndScatter.EnterAction);

            // A fixed 1000-unit wait is inserted before the original BeginScatter enter action.
            _gameStateMachine.BeginScatter.EnterAction = new SequenceAction(
                new EmptyIntervalAction(1000), _gameStateMachine.BeginScatter.EnterAction);

            // Appended after win lines with onStop false, and after Stop with onStop true; the
            // filter at the top of ProgressAction makes only one of these two animate for a given
            // response.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction, new LazyAction(() => ProgressAction(false)));

            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
                new LazyAction(() => ProgressAction(true)));

            _gameStateMachine.Stopping.Entered += () =>
            {
                if (_progressAction != null && !_progressAction.IsDone)
                    _progressAction.End();
            };

            // Uses _progressNode, which is assigned in LoadProgress, so these handlers depend on
            // Init having run first.
            _gameStateMachine.Scatter.Entered += () =>
            {
                _progressNode.StateMachine.SendEvent(new ParamEvent<string>("show_pickgame"));
            };

            _gameStateMachine.EndScatter.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                    _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                else
                    _progressNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
            };

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        /// <summary>
        /// Loads "feature.scene" for the current aspect, sets the highest draw order so it draws
        /// above other nodes, and adds it under "contestMovingNode" hidden but active. The fly
        /// action makes it visible later. If the load returns null, nothing is attached and null is
        /// returned.
        /// </summary>
        private Node BuildScene()
        {
            var slotGame = _container.GetService<ISlotGame>().GameNode;
            var manager = _container.GetService<ISlotContentManagerProvider>();
            var newScene = manager.LoadNodeFromContentManagerByAspect(manager.GetSlotContentManager(), "feature.scene");

            if (newScene != null)
            {
                newScene.DrawOrder = int.MaxValue;

                if (newScene.StateMachine == null)
                    newScene.StateMachine = new ExclusiveState();

                newScene.StateMachine.SendEvent(new ParamEvent<String>("default"));

                newScene.Visible = false;
                newScene.Active = true;

                slotGame.FindById("contestMovingNode").AddChild(newScene);
            }

            return newScene;
        }

        /// <summary>
        /// Maps a flat cell index to column x = index % ReelCount and row y = index / ReelCount;
        /// with 5 reels, index 7 gives column 2, row 1. It reads the Position component of the
        /// first stopped entity in that cell, scales it by the first slot child's scale, and adds
        /// the icon holder's world position.
        /// </summary>
        protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            int x = positionOnReels % (int)_reelEngine.ReelConfig.ReelCount;
            int y = positionOnReels / (int)_reelEngine.ReelConfig.ReelCount;

            var posIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
            var symbolOnRemoteActor =
                _reelEngine.GetReelStopedEntities(x, y, true).FirstOrDefault();

            var iconPos = symbolOnRemoteActor.Get<Vector2D>(posIndex);

            Vector2D centerOfHolder = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;

            return iconPos * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + centerOfHolder;
        }

        protected virtual Vector2D GetStartPositionOffset()
        {
            return new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f,
                _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
        }

        /// <summary>
        /// Recomputes world transforms of the holder and the game root before subtracting, so the
        /// result is the holder's position relative to the root. _destinationHolder is only set by
        /// LoadProgress.
        /// </summary>
        protected Vector2D GetDestinationMovingScenePosition()
        {
            _destinationHolder.TransformModel.CalculateWorldParams(_destinationHolder.Parent.TransformModel);
            _root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);
            return _destinationHolder.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
        }

        /// <summary>
        /// Builds one flight as a sequence: wait for delay, show the scene in "anim" at the start
        /// cell, play the column's collect sound, tween the position to the holder, then return to
        /// "default". The scene is registered in _flyScenes, and ProgressAction disposes of it
        /// later.
        /// </summary>
        private AbstractAction CreateFlyAnimAction(int pos, int delay = 0)
        {
            List<AbstractAction> lst = new List<AbstractAction>();

            var currentRes = _gameStateMachine.CurrentResponse;
            var sp = currentRes.SpecialSymbolGroups.Where(x => x.Type == "collectProgress").FirstOrDefault();

            var flyScene = BuildScene();

            // Speeds up flights under fast spins: a SpinSpeedValue of 8 gives a factor of 2, so a
            // 500 flight lasts 250. The second line keeps the divisor from being zero or negative.
            var gameSpeed = _fastSpinsProvider.SpinSpeedValue > 1? _fastSpinsProvider.SpinSpeedValue / 4 : 1;
            gameSpeed = gameSpeed <= 0 ? 1 : gameSpeed;

            Vector2D startMovingScenePosition = GetStartMovingScenePosition(pos, GetStartPositionOffset());

            var flyAnimAction = new InterpolateIntervalAction<Vector2D>().WithParameters(
                    _collectSpeed/gameSpeed,
                    startMovingScenePosition,
                    GetDestinationMovingScenePosition(),
                    Vector2D.LinearInterpolation,
                    d => { flyScene.TransformModel.Position = d;});

            lst.Add(new EmptyIntervalAction(delay));

            // The start position is computed again when this step runs, not reused from the value
            // computed above.
            lst.Add(new FuncIntervalAction(() =>
            {
                flyScene.Visible = true;
                flyScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                flyScene.TransformModel.Position = GetStartMovingScenePosition(pos, GetStartPositionOffset());
            },true));

            // The sound instance is chosen by column, so symbols in column 3 play "collect_3".
            var reelIndex = pos % (int)_reelEngine.ReelConfig.ReelCount;

            lst.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("collect_" + reelIndex).Stop("");
                _reelsSoundModel.GetSoundInstance("collect_" + reelIndex).Play("");
            }, true));

            lst.Add(flyAnimAction);

            lst.Add(new FuncIntervalAction(() =>
            {
                flyScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }, true));

            _flyScenes.Add(flyScene);

            if (lst.Count == 0)
                return new EmptyIntervalAction(0);
            
            return new SequenceAction(lst);
        }

        /// <summary>
        /// Runs once per component. It takes the bar divisor from the response, picks the 4:3 panel
        /// scene for Ratio4X3 and the default panel for any other aspect, and attaches the panel
        /// under "contestMovingNode". It then marks the map states, shows the logo and subscribes
        /// the handlers that switch the logo between "default" and "show".
        /// </summary>
        private AbstractAction LoadProgress()
        {
            if (_isLoaded)
                return new EmptyIntervalAction(0);

            var slotGame = _container.GetService<ISlotGame>().GameNode;

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "collectProgress"))
            {
                // Throws if the group's TotalJackPotWin is null; the cast truncates any fractional
                // part.
                _collectCount = (int) _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    .FirstOrDefault(x => x.Type == "collectProgress").TotalJackPotWin.Value;
            }

            var manager = Container.GetService<ISlotContentManagerProvider>();
            var displayConfiguration = Container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;
            var aspectType = displayConfiguration.GetNearestAspect();
            
            Node progressPanel;
            if (aspectType == AspectType.Ratio4X3)
            {
                progressPanel = manager.GetSlotContentManager().Load<Node>("progressive_bar_mobile4x3.scene");
            }
            else
            {
                progressPanel = manager.GetSlotContentManager().Load<Node>("progressive_bar_mobile.scene");
            }

            // The fly-scenes target this holder, so GetDestinationMovingScenePosition only works
            // after this line.
            _destinationHolder = progressPanel.FindById("feature_holder");
            slotGame.FindById("contestMovingNode").AddChild(progressPanel);

            // Each position in the "MapView" group switches the panel node "state_map_{position}"
            // to "show"; position 4 targets "state_map_4".
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && 
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x=> x.Type == "MapView") &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "MapView").Positions != null)
            {
                
                var specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "MapView");
                foreach (int? position in specialSymbolGroup.Positions)
                {
                    progressPanel.FindById($"state_map_{position}").StateMachine
                        .SendEvent(new ParamEvent<string>("show"));
                }
            }

            _progressNode = progressPanel.FindById("progress_logo");
            _progressNode.StateMachine.SendEvent(new ParamEvent<string>("show"));

            // Leaving the free-spins start popup sets the logo to "default" whatever the
            // "NumberOfGold" count is.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                {
                    if ( _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "NumberOfGold")?.CollectCount == 0)
                        _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    else
                        _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
                else
                    _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
            };

            // A bonus that ends during free spins keeps the logo at "default"; otherwise it
            // returns to "show".
            _gameStateMachine.EndBonus.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                    {
                        if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "NumberOfGold")?.CollectCount == 0)
                            _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        else
                            _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                    else
                        _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
                else
                {
                    _progressNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
                }
            };

            _gameStateMachine.FreeSpinsRecovery.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                {
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "NumberOfGold")?.CollectCount == 0)
                        _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    else
                        _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
                else
                    _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
            };

            // The logo shows again once the free-spins end popup closes.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                _progressNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
            };

            _isLoaded = true;

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds the full collect sequence for the current response: concurrent flights from every
        /// collect position, the bar tween, the coin animation and the fly-scene disposal. Outside
        /// scatter the sequence runs detached and the state machine gets an empty action, so it
        /// does not wait; in scatter the sequence is returned so the state machine waits for it.
        /// </summary>
        public AbstractAction ProgressAction(bool onStop)
        {
            var response = _gameStateMachine.CurrentResponse;

            // Since && binds tighter than ||, this returns empty in two cases: on stop when a
            // "FeatureActivated" group exists, and after win lines when none exists. With a
            // feature the animation therefore runs after win lines, and without one it runs at
            // stop.
            if (onStop &&
                response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(g => g.Type == "FeatureActivated") ||
                !onStop &&
                (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "FeatureActivated")))
                return new EmptyIntervalAction(0);

            var slotGame = _container.GetService<ISlotGame>().GameNode;
             
            var ga = new ActionActivator(slotGame.Game);
            
            List<AbstractAction> lst = new List<AbstractAction>();

            List<AbstractAction> flyPath = new List<AbstractAction>();

            if (response.SpecialSymbolGroups == null)
                return new EmptyIntervalAction(0);

            // Only the first "collectProgress" group supplies the positions and the CollectCount
            // used below.
            var sp = response.SpecialSymbolGroups.Where(x => x.Type == "collectProgress").FirstOrDefault();
            if (sp == null || sp.Positions == null)
                return new EmptyIntervalAction(0);

            var pos = sp.Positions;

            if (pos == null || !pos.Any())
                return new EmptyIntervalAction(0);

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "collectProgress"))
            {
                _collectCount = (int) _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    .FirstOrDefault(x => x.Type == "collectProgress").TotalJackPotWin.Value;
            }

            // Ending earlier runners first means a new spin's sequence never runs alongside the
            // previous one.
            if (_activators.Count > 0)
            {
                foreach (var actionActivator in _activators)
                {
                    actionActivator.End();
                }
                _activators.Clear();
            }

            var remReelIdx = pos.Max(p => p.GetValueOrDefault() % (int) _reelEngine.ReelConfig.ReelCount) %
                             (int) _reelEngine.ReelConfig.ReelCount;

            var progressBar = slotGame.FindById<ProgressBarNode>("progress_bar");

            var perlAnim = slotGame.FindById<Node>("coin_progress");

            // Every position gets a flight with delay 0, so all flights run at the same time
            // inside the parallel action added below.
            foreach (var position in pos)
            {
                List<AbstractAction> temp = new List<AbstractAction>();
                int x = position.GetValueOrDefault() % (int) _reelEngine.ReelConfig.ReelCount;
                int y = position.GetValueOrDefault() / (int) _reelEngine.ReelConfig.ReelCount;

                var symbolOnRemoteActor =
                    _reelEngine.GetReelStopedEntities(x, y, true)
                        .FirstOrDefault();

                temp.Add(new EmptyIntervalAction(0));

                flyPath.Add(CreateFlyAnimAction(position.GetValueOrDefault(), 0));
                lst.Add(new SequenceAction(temp));
            }

            // The shared "collect" sound sits in the same parallel group as the flights, so it
            // starts together with them.
            flyPath.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("collect").Stop("");
                _reelsSoundModel.GetSoundInstance("collect").Play("");
            }, true));
            
            // The bar tween is added after the flights, so it starts only when the last flight has
            // landed.
            lst.Add(new ParallelAction(new AbstractAction[]{new ParallelAction(flyPath)}));

            // The bar fill is CollectCount divided by TotalJackPotWin. A count of 20 against a
            // total of 40 fills the bar to 0.5. The tween starts from the bar's current value, so
            // progress continues from where it stands.
            float raito = sp.CollectCount.GetValueOrDefault();

            // The start value is read while the list is built, not when the tween step runs.
            var start = progressBar.Numeric.Value;

            lst.Add(new FuncIntervalAction(() => perlAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")),true));

            // The tween moves the bar from its current value to CollectCount / _collectCount over
            // 300; 30 of 40 ends at 0.75.
            _progressAction =  new InterpolateIntervalAction<float>().WithParameters(300, start, raito / _collectCount, MathHelper.LinearInterpolation,
                                d => { progressBar.Numeric.Value = d; });

            lst.Add(_progressAction);

            // Waits for the coin "anim" enter action's duration minus 500, with a floor of 0; a
            // 1200 animation gives a 700 wait. The cast expects that enter action to be an
            // interval action.
            var actionDurration = ((perlAnim.StateMachine.FindStateById("anim").EnterAction) as AbstractIntervalAction)
                .Duration - 500;

            actionDurration = actionDurration < 0 ? 0 : actionDurration;
            lst.Add(new EmptyIntervalAction(actionDurration));

            lst.Add(new FuncIntervalAction(() => perlAnim.StateMachine.SendEvent(new ParamEvent<string>("default")),true));

            lst.Add(new EmptyIntervalAction(333));

            // Each step captures its own scene, so disposal still works after the list is cleared
            // below.
            foreach (var flyScene in _flyScenes)
            {
                lst.Add(new FuncIntervalAction(() =>
                {
                    flyScene.Visible = false;
                    flyScene.Parent.RemoveChild(flyScene, ComponentRemoveMode.Dispose);
                    flyScene.Dispose();
                },true));
            }

           // Clearing here, while the list is being built, leaves the next call's
           // CreateFlyAnimAction free to collect a new set.
           _flyScenes.Clear();

            // The runner is kept in _activators so that the next ProgressAction call can end it.
            if (!GameStateMachine.CurrentResponse.IsScatter)
            {
                ga.Action = new SequenceAction(lst);
                _activators.Add(ga);
                ga.Start();
                return new EmptyIntervalAction(0);
            }
            
            return new SequenceAction(lst);
        }

        /// <summary>
        /// At scatter end, a collect count that reached or passed TotalJackPotWin resets the bar to
        /// 0 at once. Each "collectProgressOverLimit" group then adds a 300 wait and a tween toward
        /// that group's own ratio. Without any over-limit group, the step is empty after a possible
        /// reset.
        /// </summary>
        private AbstractAction ProgressOverfillAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            List<AbstractAction> lst = new List<AbstractAction>();

            if (response.SpecialSymbolGroups == null)
                return new EmptyIntervalAction(0);

            var slotGame = _container.GetService<ISlotGame>().GameNode;
            var progressBar = slotGame.FindById<ProgressBarNode>("progress_bar");
            
            var sp1 = response.SpecialSymbolGroups.Where(x => x.Type == "collectProgress");
            if (sp1 != null && sp1.Any())
            {
                var sp = sp1.FirstOrDefault();
                _collectCount = (int)sp.TotalJackPotWin.Value;

                // A null CollectCount compares as false, so the bar is not reset. With 50 against
                // a total of 40 it drops to 0.
                if (sp.CollectCount >= _collectCount)
                {
                    progressBar.Numeric.Value = 0;
                }

            }

            var sp2 = response.SpecialSymbolGroups.Where(x => x.Type == "collectProgressOverLimit");
            if (sp2 == null || !sp2.Any())
                return new EmptyIntervalAction(0);
            
            // With one group, 10 against a total of 40 moves the bar from 0 to 0.25 after the
            // wait.
            foreach(var sp in sp2)
            {
                _collectCount = (int)sp.TotalJackPotWin.Value;
                var pos = sp.Positions;

                float raito = sp.CollectCount.GetValueOrDefault();
                
                // The start value is read when the list is built, so with several groups every
                // tween begins from that same value.
                _progressAction = new InterpolateIntervalAction<float>().WithParameters(300,
                    progressBar.Numeric.Value, raito / _collectCount, MathHelper.LinearInterpolation,
                    d => { progressBar.Numeric.Value = d; });

                lst.Add(new EmptyIntervalAction(300));

                lst.Add(_progressAction);
            }

            return new SequenceAction(lst);
        }

        /// <summary>
        /// On start, sets the bar straight to the saved fill without animation, using the same
        /// CollectCount / TotalJackPotWin ratio as ProgressAction.
        /// </summary>
        private AbstractAction RecoveryAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            List<AbstractAction> lst = new List<AbstractAction>();

            if (response.SpecialSymbolGroups == null)
                return new EmptyIntervalAction(0);

            var sp1 = response.SpecialSymbolGroups.Where(x => x.Type == "collectProgress");
            if (sp1 == null || !sp1.Any())
                return new EmptyIntervalAction(0);

            // The divisor comes from the first "collectProgress" group and is read again when each
            // step below runs.
            _collectCount = (int)_gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .FirstOrDefault(x => x.Type == "collectProgress").TotalJackPotWin.Value;

            var slotGame = _container.GetService<ISlotGame>().GameNode;

            var progressBar = slotGame.FindById<ProgressBarNode>("progress_bar");


            // With several groups, each step sets the bar in turn, and the value from the last
            // group is the one that remains.
            foreach (var sp in sp1)
            {
                float raito = sp.CollectCount.GetValueOrDefault();

                lst.Add(new FuncIntervalAction(() =>
                {
                    progressBar.Numeric.Value = raito / _collectCount;
                }, true));
            }

            return new SequenceAction(lst);
        }
    }
}
