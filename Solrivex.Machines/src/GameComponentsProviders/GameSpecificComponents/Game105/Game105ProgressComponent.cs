/*
 * Drives a slot game's collect meter. It hooks actions and handlers onto the game state machine,
 * reads counters from the spin response's special symbol groups, and flies symbols from reel cells
 * to a holder node in a progress scene. LoadProgress is prepended to Init and loads the progress
 * scene once, setting _progressNode and _destinationHolder; the other handlers and actions use
 * these, so Init must have run first. The per-reel fly actions built by ProgressAction and
 * FsProgressAction register their scenes in _flyScenes and queue their disposal. Bar fill is
 * CollectCount divided by _collectCount, which is refreshed from TotalJackPotWin, and one of four
 * glow steps is picked from that ratio.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Entities;
using Pulse.Scene;
using Pulse.Utils;
using Math = System.Math;
using RVector2 = Pulse.Vector2D;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Progress bar component. Displays the collect count meter and flies symbols to progress bar.
    /// </summary>
    public class Game105ProgressComponent : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Reference to game state machine.
        /// </summary>
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Reference to service container.
        /// </summary>
        protected readonly ServiceContainer _container;

        /// <summary>
        /// Reels engine.
        /// </summary>
        protected ReelsEngine _reelEngine;

        /// <summary>
        /// Reference to game resources provider.
        /// </summary>
        protected readonly IGameResourcesProvider _gameResourceProvider;

		/// <summary>
        /// Destination holder which is used to calculate destination point.
        /// </summary>
        protected Node _destinationHolder;

        /// <summary>
        /// Root node of game.
        /// </summary>
        protected readonly Node _root;

        /// <summary>
        /// Count of collects needed to fill the progress bar.
        /// </summary>
        private int _collectCount;

        /// <summary>
        /// Reference to time acceleration provider. Requeired to get fast spin status.
        /// </summary>
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;

        /// <summary>
        /// Fly duration of collected symbols.
        /// </summary>
        private int _collectSpeed;

		/// <summary>
        /// Scenes for moving each symbol.
        /// </summary>
        private Dictionary<int, List<Node>> _flyScenes = new Dictionary<int, List<Node>>();

        /// <summary>
        /// Progress logo node.
        /// </summary>
        private Node _progressNode;

        /// <summary>
        /// Reels sound model. Contains sounds of game.
        /// </summary>
        protected readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Set at the end of LoadProgress, so later entries into Init neither load a second
        /// progress scene nor subscribe a second set of handlers.
        /// </summary>
        private bool _isLoaded = false;

        private bool _resetProgress = false;

        /// <summary>
        /// Bar-fill interpolation most recently built by ProgressAction or ProgressOverfillAction.
        /// Each call replaces it, and the Stopping handler ends it if it is still running.
        /// </summary>
        private AbstractAction _progressAction;

        /// <summary>
        /// Constructor of progress bar component.
        /// </summary>
        /// <param name="container">Container of services.</param>
        /// <param name="collectCount">Count of collects.</param>
        /// <param name="collectSpeed">Speed of collect (symbols)</param>
        public Game105ProgressComponent(ServiceContainer container, int collectCount, int collectSpeed = 500) : base(container)
        {
            _container = container;
            _collectCount = collectCount;
            _collectSpeed = collectSpeed;
            // Root game node. GetDestinationMovingScenePosition subtracts its world position so
            // fly targets are relative to it.
            _root = container.GetService<ISlotGame>().GameNode;
            // The cast throws InvalidCastException if the provider returns another engine type.
            // The concrete engine is where ReelConfig, InternalConfig, EntityEngine,
            // IconAnimationHelper and GetReelStopedEntities are read from.
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            // Its SpinSpeedValue shortens the flight duration in CreateFlyAnimAction.
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

			if (_destinationHolder != null)
            {
                _destinationHolder.Active = true;
            }

            // One list for each reel index 0 to 4. CreateFlyAnimAction adds to the list at pos %
            // ReelCount, so that key lookup only succeeds while the reel count is at most five.
            for (int i = 0; i < 5; i++)
                _flyScenes[i] = new List<Node>();

			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Prepended so RecoveryAction runs before Init's own enter action. The method is
            // passed as a delegate, so its action is built when the sequence reaches it, not
            // during construction.
            _gameStateMachine.Init.EnterAction = new SequenceAction(new LazyAction(RecoveryAction),
                _gameStateMachine.Init.EnterAction);

            // ReplaceIcons is placed ahead of Accelerate's previous enter action.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(ReplaceIcons), _gameStateMachine.Accelerate.EnterAction);

            // Init is wrapped a second time, which puts LoadProgress in front of the
            // RecoveryAction sequence. On Init the order is LoadProgress, then RecoveryAction,
            // then the original action. RecoveryAction needs _progressNode, which LoadProgress
            // sets.
            _gameStateMachine.Init.EnterAction = new SequenceAction(new LazyAction(LoadProgress),
                _gameStateMachine.Init.EnterAction);

            // On EndBonus, the base-game overfill handling runs before EndBonus's previous enter
            // action.
            _gameStateMachine.EndBonus.EnterAction = new SequenceAction(new LazyAction(ProgressOverfillAction),
                _gameStateMachine.EndBonus.EnterAction);

            // Accelerate is wrapped a second time, so the order becomes FsProgressOverfillAction,
            // then ReplaceIcons, then the original action.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(FsProgressOverfillAction),
                _gameStateMachine.Accelerate.EnterAction);
            
            // Adds a fixed 1000 ms pause before BeginBonus's previous enter action.
            _gameStateMachine.BeginBonus.EnterAction = new SequenceAction(new EmptyIntervalAction(1000),
                _gameStateMachine.BeginBonus.EnterAction);

            // When free spins are restored, the logo is rebuilt from the response. NumberOfGold
            // gives the counter text and the icon state icon_{SymbolId}, and each GoldIcons
            // position shows node gold_{position}. Only the first group of each type is read. This
            // handler uses _progressNode, so LoadProgress must already have run.
            _gameStateMachine.FreeSpinsRecovery.Entered += () =>
            {
				if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "NumberOfGold"))
                {
                    var numberOfGolds =  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "NumberOfGold");
                    _progressNode.FindById<BitmapTextNode>("collect_text").Text = numberOfGolds.CollectCount.ToString();
                    _progressNode.FindById("icon_change").StateMachine.SendEvent(new ParamEvent<string>($"icon_{numberOfGolds.SymbolId}"));
                }
                
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "GoldIcons"))
                {
	                var goldIcons =  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "GoldIcons");
	                foreach (var i in goldIcons.Positions)
	                {
		                _progressNode.FindById($"gold_{i}").StateMachine.SendEvent(new ParamEvent<string>("show"));
	                }
                }
            };

			// ProgressAction and ProgressOverfillAction overwrite _progressAction, so only the
			// latest bar animation is ended here.
			_gameStateMachine.Stopping.Entered += () =>
            {
                if (_progressAction != null && !_progressAction.IsDone)
                {
                    _progressAction.End();
                }
            };

			// Same logo refresh as on free-spins recovery, done when free spins begin.
			_gameStateMachine.BeginFreeSpins.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "NumberOfGold"))
                {
                    var numberOfGolds =  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "NumberOfGold");
                    _progressNode.FindById<BitmapTextNode>("collect_text").Text = numberOfGolds.CollectCount.ToString();
                    _progressNode.FindById("icon_change").StateMachine.SendEvent(new ParamEvent<string>($"icon_{numberOfGolds.SymbolId}"));
                }
                
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "GoldIcons"))
                {
	                var goldIcons =  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "GoldIcons");
	                foreach (var i in goldIcons.Positions)
	                {
		                _progressNode.FindById($"gold_{i}").StateMachine.SendEvent(new ParamEvent<string>("show"));
	                }
                }
            };
            
            // Like the BeginFreeSpins handler, except that a CollectCount of zero sets the text
            // and sends final to the logo instead of changing its icon.
            _gameStateMachine.FreeSpins.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "NumberOfGold"))
                {
                    var numberOfGolds =  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "NumberOfGold");
                    // With CollectCount 0 the logo shows "0" and goes to final. With 3 it shows
                    // "3" and receives icon_{SymbolId}.
                    if (numberOfGolds.CollectCount == 0)
                    {
                        _progressNode.FindById<BitmapTextNode>("collect_text").Text = numberOfGolds.CollectCount.ToString();
                        _progressNode.StateMachine.SendEvent(new ParamEvent<string>("final"));
                    } else {
                        _progressNode.FindById<BitmapTextNode>("collect_text").Text = numberOfGolds.CollectCount.ToString();
                        _progressNode.FindById("icon_change").StateMachine.SendEvent(new ParamEvent<string>($"icon_{numberOfGolds.SymbolId}"));
                    }
                }
                
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "GoldIcons"))
                {
	                var goldIcons =  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "GoldIcons");
	                foreach (var i in goldIcons.Positions)
	                {
		                _progressNode.FindById($"gold_{i}").StateMachine.SendEvent(new ParamEvent<string>("show"));
	                }
                }
            };
            
            // Once the end-of-free-spins popup closes, the gold slots are hidden and the logo goes
            // back to icon 7. The response is changed in place to SymbolId 7 with CollectCount 4,
            // and GoldIcons is removed. Handlers that read this response later therefore show the
            // starting state rather than the finished round. The second EndFreeSpinsPopup handler
            // in LoadProgress sets the matching text "4". A null SpecialSymbolGroups is skipped
            // here.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
	            _progressNode.FindById("gold_4").StateMachine.SendEvent(new ParamEvent<string>("hide"));
	            _progressNode.FindById("gold_5").StateMachine.SendEvent(new ParamEvent<string>("hide"));
	            _progressNode.FindById("gold_6").StateMachine.SendEvent(new ParamEvent<string>("hide"));
	            _progressNode.FindById("gold_7").StateMachine.SendEvent(new ParamEvent<string>("hide"));
	            _progressNode.FindById("icon_change").StateMachine.SendEvent(new ParamEvent<string>($"icon_7"));
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "NumberOfGold"))
                {
                    var numberOfGolds =  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "NumberOfGold");
                    numberOfGolds.SymbolId = 7;
                    numberOfGolds.CollectCount = 4;
                }
                
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "GoldIcons"))
                {
	                var goldIcons =  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "GoldIcons");
	                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(goldIcons);
                }
            };

			// Restores the map markers on each stop. If a MapView group with positions exists,
			// node state_map_{i} is shown for each listed i and the other markers keep their
			// state. Otherwise markers 0 through 18 are all reset to default. For example,
			// positions {0, 1, 2} show only the first three markers.
			_gameStateMachine.Stop.Entered += () =>
            {
	            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "MapView") && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "MapView").Positions != null)
	            {
		            var mapView = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "MapView");
		            foreach (var i in mapView.Positions)
		            {
			            _progressNode.FindById($"state_map_{i}").StateMachine.SendEvent(new ParamEvent<string>("show"));
		            }
	            }
	            else
	            {
		            for (int i = 0; i < 19; i++)
		            {
			            _progressNode.FindById($"state_map_{i}").StateMachine.SendEvent(new ParamEvent<string>("default"));                    
		            }
	            }
            };

			// This regular-spin sound model serves every sound call in this class, free-spins
			// flights included. The handlers above read the field only when they fire, after
			// construction has finished.
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

		/// <summary>
        /// Creates action that animates gold icons on reels.
        /// </summary>
        /// <returns>Replace action</returns>
        private AbstractAction ReplaceIcons()
        {
            var actions = new List<AbstractAction>();
            // A zero-length child keeps the ParallelAction non-empty when the groups are missing
            // or no cell matches.
            actions.Add(new EmptyIntervalAction(0));

            // Needs both ViewReels and a GoldIcons group; without them only the zero-length action
            // is returned.
            if (_gameStateMachine.CurrentResponse.ViewReels != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "GoldIcons"))
            {
                var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "GoldIcons");

                // Each GoldIcons entry is compared with the symbol values in ViewReels, not with
                // cell indexes. Every cell holding that value gets an animation, so one entry can
                // match several cells, and a duplicate entry animates the same cell twice.
                foreach (var iconPos in group.Positions)
                {
                    for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count; i++)
                    {
                        for (int j = 0; j < _gameStateMachine.CurrentResponse.ViewReels[i].Count; j++)
                        {
                            // ViewReels is indexed reel first, then row, matching
                            // GetReelStopedEntities(i, j).
                            int val = _gameStateMachine.CurrentResponse.ViewReels[i][j];

                            if (val == iconPos)
                            {
	                            var changeIconActions = new List<AbstractAction>();
                                // Takes the first entity stopped at that cell; the lambdas below
                                // capture it.
                                Entity entity = _reelEngine.GetReelStopedEntities(i, j).FirstOrDefault();
								changeIconActions.Add(new FuncIntervalAction(() =>
                                {
                                    // Stopping before playing restarts the sound when several
                                    // matched cells begin together.
                                    _reelsSoundModel.GetSoundInstance("transition").Stop();
                                    _reelsSoundModel.GetSoundInstance("transition").Play();
                                    _reelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "show", true);
                                }));
                                // Waits exactly the length of the entity's show animation before
                                // the follow-up steps.
                                changeIconActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity,"show")));
                                changeIconActions.Add(new FuncIntervalAction(() =>
                                {
                                   // Added once the show animation has played, before that
                                   // animation is stopped.
                                   entity.AddComponent("DrawableIndex", 3);
                                }));
                                changeIconActions.Add(new FuncIntervalAction(() =>
                                {
                                    _reelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "show", true);
                                }));
                                actions.Add(new SequenceAction(changeIconActions));
                            }
                        }
                    }
                }
            }

            // All matched cells animate at the same time rather than one after another.
            AbstractAction action = new ParallelAction(actions);
            
            return action;
        }

        /// <summary>
        /// Builds scene that flys to progress bar.
        /// </summary>
        private Node BuildScene()
        {
            var slotNode = _container.GetService<ISlotGame>().GameNode;
            var smProvider = _container.GetService<ISlotContentManagerProvider>();

            // Loads feature.scene for the current aspect from the slot content manager. It is
            // called once for each flying symbol.
            var featureScene =  smProvider.LoadNodeFromContentManagerByAspect(smProvider.GetSlotContentManager(),"feature.scene");

            if (featureScene != null)
            {
                // Largest possible DrawOrder for the flying symbol.
                featureScene.DrawOrder = int.MaxValue;
                // CreateFlyAnimAction and the cleanup steps send events to this state machine, so
                // an empty one is created when the scene has none.
                if (featureScene.StateMachine == null)
                {
                    featureScene.StateMachine = new ExclusiveState();
                }

                featureScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                // Hidden until the fly sequence shows it.
                featureScene.Visible = false;
                featureScene.Active = true;
                // Parented under contestMovingNode, the same node that holds the progress scene.
                // The cleanup steps in ProgressAction and FsProgressAction remove it from this
                // parent.
                slotNode.FindById("contestMovingNode").AddChild(featureScene);
            }

            // Returns null when the content load yields null; in that case nothing is attached.
            return featureScene;
        }

		/// <summary>
        /// Gets start position of fly symbol on reels.
        /// </summary>
        /// <param name="positionOnReels">Position of symbol on reels.</param>
        /// <param name="offset">Offset of node position.</param>
        /// <returns>Start position of fly symbol on reels.</returns>
        protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            // Positions run row by row with ReelCount cells per row. With 5 reels, position 7 is
            // reel 2, row 1.
            int positionX = positionOnReels % (int) _reelEngine.ReelConfig.ReelCount;
            int positionY = positionOnReels / (int) _reelEngine.ReelConfig.ReelCount;
            
            Pulse.Entities.Index indexPosition = _reelEngine.EntityEngine.GetComponentIndex(ComponentNames.Position);
            Entity iconOnReel = _reelEngine.GetReelStopedEntities(positionX, positionY).FirstOrDefault();
            // Local position of the stopped icon, read through the Position component index.
            Vector2D position = iconOnReel.Get<Vector2D>(indexPosition);


            RVector2 modelPosition = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;

            // The icon position is multiplied by the scale of the slot node's first child and
            // shifted by AnimIconsHolder's world position.
            return position * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + modelPosition;
        }

        /// <summary>
        /// Returns offset of node position.
        /// </summary>
        protected virtual Vector2D GetStartPositionOffset()
        {
            // Half a symbol in each axis, which is the centre of a cell. For a 200 by 160 symbol
            // this is (100, 80).
            return new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f,
                _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
        }

		/// <summary>
        /// Returns destination position of fly symbol.
        /// </summary>
        /// <returns>Position of destination node.</returns>
        protected Vector2D GetDestinationMovingScenePosition()
        {
            // World params are recomputed first so that any move or rescale of the holder or root
            // is taken into account. _destinationHolder must have been set by LoadProgress, and
            // both nodes need parents.
            _destinationHolder.TransformModel.CalculateWorldParams(_destinationHolder.Parent.TransformModel);
            _root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);

            // Gives the holder's position relative to the root. For example, a holder at (900,
            // 100) and a root at (100, 50) give (800, 50).
            return _destinationHolder.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
        }

        /// <summary>
        /// Builds the flight of one symbol from reel position pos to the progress holder. The steps
        /// are: optional delay, show and animate the scene at the start cell, play that reel's
        /// collect sound, move the scene, then return it to its default state. The scene is created
        /// and attached now, hidden, and registered in _flyScenes so the caller can dispose it.
        /// </summary>
        private AbstractAction CreateFlyAnimAction(int pos, int delay = 0)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            Node flyScene;

            ISpinResponse spinResponse = _gameStateMachine.CurrentResponse;

            SpecialSymbolGroup symbolCountGroup =
                       spinResponse.SpecialSymbolGroups.Where(
                               x => x.Type == "SymbolCount")
                           .FirstOrDefault();
            flyScene = BuildScene();

            // Integer division. SpinSpeedValue 8 gives 2 and halves the flight. 2 or 3 gives 0,
            // which the next line raises to 1. Values of 1 or less keep 1.
            int speedRate = _fastSpinsProvider.SpinSpeedValue > 1 ? _fastSpinsProvider.SpinSpeedValue / 4 : 1; // HARDCODE
            speedRate = speedRate <= 0 ? 1 : speedRate; // make sure we don't divide by zero

            // Start and destination are computed when the action is built, so the flight heads to
            // where the holder was at that moment.
            var startPosition = GetStartMovingScenePosition(pos, GetStartPositionOffset());

            // With the default collectSpeed of 500 and a speedRate of 2, the linear flight lasts
            // 250 ms.
            var moveFlyScene = new InterpolateIntervalAction<Vector2D>().WithParameters(_collectSpeed / speedRate, startPosition,
                GetDestinationMovingScenePosition(),
                Vector2D.LinearInterpolation , (d) =>
                {
                    flyScene.TransformModel.Position = d;
                });


            actions.Add(new EmptyIntervalAction(delay));
            actions.Add(new FuncIntervalAction(() => {
                flyScene.Visible = true;
                flyScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                // Places the scene on its start cell as it becomes visible, before the move
                // begins.
                flyScene.TransformModel.Position = GetStartMovingScenePosition(pos, GetStartPositionOffset());
            }, true));
            // Same column math as GetStartMovingScenePosition. It selects the collect_{reel} sound
            // and the _flyScenes list.
            int reelIndex = pos % (int) _reelEngine.ReelConfig.ReelCount;
            actions.Add(new FuncIntervalAction(() =>
            {
                // Stop then Play restarts the reel's collect sound when several symbols from that
                // reel fly together.
                _reelsSoundModel.GetSoundInstance($"collect_{reelIndex}").Stop();
                _reelsSoundModel.GetSoundInstance($"collect_{reelIndex}").Play();
            }));
            actions.Add(moveFlyScene);
            actions.Add(new FuncIntervalAction(() =>
            {
                // The scene stays where it landed, still visible, until the caller's cleanup step
                // hides and disposes it.
                flyScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }, true));
            // Registered by reel so ProgressAction can dispose just this reel's scenes, while
            // FsProgressAction disposes the scenes in all lists.
            _flyScenes[reelIndex].Add(flyScene);

            if (actions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            return new SequenceAction(actions.ToArray());
        }
        
        /// <summary>
        /// Loads the progress scene and subscribes the handlers that need its nodes. It runs on
        /// each Init entry but does its work only once; later calls return a zero-length action.
        /// </summary>
        private AbstractAction LoadProgress()
        {
            if (_isLoaded)
                return new EmptyIntervalAction(0);
				
            var slotNode = _container.GetService<ISlotGame>().GameNode;

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "SymbolCount"))
            {
	            // The SymbolCount group's TotalJackPotWin becomes the fill target. The cast
	            // truncates, so 50.9 becomes 50.
	            _collectCount = (int)_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "SymbolCount").TotalJackPotWin.Value;
            }
            var smProvider = _container.GetService<ISlotContentManagerProvider>();

            var displayConfiguration = Container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;
            var aspect = displayConfiguration.GetNearestAspect();


            Node progress;
            // Only the nearest aspect Ratio4X3 gets its own layout; any other aspect uses the
            // default mobile scene.
            if (aspect == AspectType.Ratio4X3)
            {
                progress = smProvider.GetSlotContentManager().Load<Node>("progressive_bar_mobile4x3.scene");
            }
            else
            {
                progress = smProvider.GetSlotContentManager().Load<Node>("progressive_bar_mobile.scene");
            }
            // Fly targets are computed from this node in GetDestinationMovingScenePosition.
            _destinationHolder = progress.FindById("feature_holder");
            
            // Attached under contestMovingNode, where BuildScene also attaches the fly scenes.
            slotNode.FindById("contestMovingNode").AddChild(progress);

            // Shows the map markers listed in MapView when the scene is loaded. Unlike the Stop
            // handler, unlisted markers are not reset here.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "MapView") && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "MapView").Positions != null)
            {
	            var mapView = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "MapView");
	            foreach (var i in mapView.Positions)
	            {
		            progress.FindById($"state_map_{i}").StateMachine.SendEvent(new ParamEvent<string>("show"));
	            }
            }

            // Logo node that the constructor's handlers and the free-spins actions update.
            _progressNode = progress.FindById("progress_logo");

            // Looked up once under the root and captured by the handlers below.
            var mapBtn = _root.FindById("map_btn");
            var map = _root.FindById("map");

            // When the free-spins intro popup closes, the logo switches to fs. It switches to
            // final with the text 0 instead when NumberOfGold reports zero left.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                {
                    var speingCount = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x =>
                        x.Type == "NumberOfGold");
                    if (speingCount != null && speingCount.CollectCount == 0)
                    {                                
                        _progressNode.FindById<BitmapTextNode>("collect_text").Text = speingCount.CollectCount.ToString();
                        _progressNode.StateMachine.SendEvent(new ParamEvent<string>("final"));
                    } else {
                        _progressNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
                    }
                    
                } else {
                    _progressNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
                }
            };

			// In free spins the logo follows the same fs or final rule. In the base game it
			// returns to default, and the map button comes up unless auto spins are running.
			_gameStateMachine.EndBonus.Entered += () =>
            {
	            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
	            {
		            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
		            {
			            var speingCount = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x =>
				            x.Type == "NumberOfGold");
			            if (speingCount != null && speingCount.CollectCount == 0)
			            {                                
				            _progressNode.FindById<BitmapTextNode>("collect_text").Text = speingCount.CollectCount.ToString();
				            _progressNode.StateMachine.SendEvent(new ParamEvent<string>("final"));
			            } else {
				            _progressNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
			            }
		            } else {
			            _progressNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
		            }
	            } else {
		            _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
		            if (!_gameStateMachine.IsAutoSpins) {
						mapBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
					}
	            }
            };

			// Same fs or final choice as after the intro popup, made once free-spins recovery has
			// finished.
			_gameStateMachine.FreeSpinsRecovery.Exited += () =>
            {
	            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
	            {
		            var speingCount = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x =>
			            x.Type == "NumberOfGold");
		            if (speingCount != null && speingCount.CollectCount == 0)
		            {                                
			            _progressNode.FindById<BitmapTextNode>("collect_text").Text = speingCount.CollectCount.ToString();
			            _progressNode.StateMachine.SendEvent(new ParamEvent<string>("final"));
		            } else {
			            _progressNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
		            }
	            } else {
		            _progressNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
	            }
            };
            
            // Subscribed after the constructor's handler for the same event, which rewrites
            // NumberOfGold to CollectCount 4. This handler sets the matching text and restores the
            // base-game logo.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                _progressNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                _progressNode.FindById<BitmapTextNode>("collect_text").Text = "4";
				if (!_gameStateMachine.IsAutoSpins) {
					mapBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				}
            };

			// Each entry into Bonus resets the map glow to its lowest step.
			_gameStateMachine.Bonus.Entered += () =>
			{
				_progressNode.FindById("map_glow").StateMachine.SendEvent(new ParamEvent<string>("step_0"));
			};

			// A second Stop handler, separate from the map-marker handler in the constructor. The
			// map button comes up only after a manual base-game spin that is neither free spins
			// nor bonus.
			_gameStateMachine.Stop.Entered += () =>
            {
                if (!_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins && !_gameStateMachine.CurrentResponse.IsBonus) {
	                
                    mapBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                }
            };

			// While the reels spin, the map is hidden and its button disabled. The Stop, EndBonus
			// and EndFreeSpinsPopup handlers send up to the button again.
			_gameStateMachine.Accelerate.Entered += () =>
			{
				map.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				mapBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			};

			// Set only after every handler above has been subscribed.
			_isLoaded = true;

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Creates progress bar action. Adds count of symbols from current result to progress bar.
        /// </summary>
        /// <param name="reel">Reel number.</param>
        /// <returns>Fly action</returns>
        public AbstractAction ProgressAction(int reel)
        {
            ISpinResponse spinResponse = _gameStateMachine.CurrentResponse;

            List<AbstractAction> primaryActions = new List<AbstractAction>();
            List<AbstractAction> sequence = new List<AbstractAction>();

            if (spinResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }

            SpecialSymbolGroup symbolCountGroup =
                spinResponse.SpecialSymbolGroups.Where(
                        x => x.Type == "SymbolCount")
                    .FirstOrDefault();

            if (symbolCountGroup == null ||
                symbolCountGroup.Positions == null)
            {
                return new EmptyIntervalAction(0);
            }

            // Keeps the positions whose column is this reel. With 5 reels, reel 2 keeps 2, 7 and
            // 12.
            var symbolCountList = symbolCountGroup.Positions
                .Where(x => x % (int) _reelEngine.ReelConfig.ReelCount == reel);

            if (symbolCountList == null || !symbolCountList.Any())
            {
                return new EmptyIntervalAction(0);
            }
			
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "SymbolCount"))
            {
	            // Refreshes the fill target from TotalJackPotWin before the ratio below is
	            // computed.
	            _collectCount = (int)_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "SymbolCount").TotalJackPotWin.Value;
            }

            // Highest column holding a SymbolCount symbol; only the call for that reel animates
            // the bar. Positions {1, 8, 13} with 5 reels give columns 1, 3 and 3, so endReel is 3.
            int endReel = symbolCountGroup.Positions.Max(p => p.GetValueOrDefault() % (int) _reelEngine.ReelConfig.ReelCount) % (int) _reelEngine.ReelConfig.ReelCount;
            
            var slotNode = _container.GetService<ISlotGame>().GameNode;
            var progressBar = slotNode.FindById<ProgressBarNode>("progress_bar");
			var perlAnim = slotNode.FindById("eagle_progress");
            List<AbstractAction> soundActions = new List<AbstractAction>();

            int i = 0;
            
            foreach (int? val in symbolCountList)
            {
                List<AbstractAction> subSequence = new List<AbstractAction>();

                int positionOnReelX = val.GetValueOrDefault() % (int) _reelEngine.ReelConfig.ReelCount;
                int positionOnReelY = val.GetValueOrDefault() / (int) _reelEngine.ReelConfig.ReelCount;

                var toBeDestroyedEntity = _reelEngine.GetReelStopedEntities(positionOnReelX, positionOnReelY).FirstOrDefault();
                
                subSequence.Add(new EmptyIntervalAction(0));
				
				// Each symbol's fly scene is built now and added to _flyScenes[reel]. All flights
				// on this reel run in parallel with no delay.
				primaryActions.Add(CreateFlyAnimAction(val.GetValueOrDefault(), 0));
                
                soundActions.Add(new SequenceAction(subSequence));
            }

            // The shared collect sound starts alongside the flights.
            primaryActions.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("collect").Stop();
                _reelsSoundModel.GetSoundInstance("collect").Play();
            }));
            
            sequence.Add(new ParallelAction(new ParallelAction(primaryActions)));
            
			
			// The bar's start value is read now, when the action is built, not when the fill
			// starts.
			var currentValue = progressBar.Numeric.Value;
            // The fill ratio is CollectCount / _collectCount; for example, 42 of 50 gives 0.84.
            var expectedValue = (float)symbolCountGroup.CollectCount.GetValueOrDefault();

            sequence.Add(new FuncIntervalAction(() => perlAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
            // Built on every call so that Stopping can end it, but added to the sequence only on
            // endReel.
            _progressAction = new InterpolateIntervalAction<float>()
                .WithParameters(300, currentValue,
                    expectedValue / _collectCount, MathHelper.LinearInterpolation, (d) =>
                    {
                        progressBar.Numeric.Value = d;
                    });
            if (reel == endReel)
            {
                var glowNode = _progressNode.FindById("bar_glow");
				var mapGlow = _progressNode.FindById("map_glow");
                sequence.Add(new FuncIntervalAction(() => glowNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                sequence.Add(_progressAction);
                // Glow step from the fill ratio: below 0.8 is step_0, 0.8 up to 0.9 is step_1, 0.9
                // up to 0.95 is step_2, and 0.95 or more is step_3. So 42 of 50 (0.84) gives
                // step_1.
                if (expectedValue / _collectCount < 0.8f)
				{
					sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_0"))));
				} else if ((expectedValue / _collectCount >= 0.8f) && (expectedValue / _collectCount < 0.9f)) {
					sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_1"))));
				} else if ((expectedValue / _collectCount >= 0.9f) && (expectedValue / _collectCount < 0.95f)) {
					sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_2"))));
				} else {
					sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_3"))));
				};
            }

            // Waits for the eagle anim state's enter duration minus 500 ms, clamped at zero; a
            // 1200 ms animation gives 700 ms. The cast requires that enter action to be an
            // interval action.
            int perlAnimTime = ((AbstractIntervalAction) perlAnim.StateMachine.FindStateById("anim").EnterAction).Duration - 500;
			perlAnimTime = perlAnimTime < 0 ? 0 : perlAnimTime;		
            sequence.Add(new EmptyIntervalAction(perlAnimTime));
            sequence.Add(new FuncIntervalAction(() => perlAnim.StateMachine.SendEvent(new ParamEvent<string>("default_eagle"))));
            // A fixed 333 ms pause before the fly scenes are removed.
            sequence.Add(new EmptyIntervalAction(333));

            // Each cleanup step captures its scene now, and the list is cleared right after, so
            // scenes from the next call are not touched. These scenes are hidden, detached and
            // then disposed only when the sequence reaches those steps.
            foreach (var scene in _flyScenes[reel])
            {
                sequence.Add(new FuncIntervalAction(() =>
                {
                    scene.Visible = false;
                    scene.Parent.RemoveChild(scene);
                    scene.Dispose();
                }, true));
            }
            _flyScenes[reel].Clear();

            return new SequenceAction(sequence);
        }

        /// <summary>
        /// Free-spins counterpart of ProgressAction, driven by GoldCollected positions. It does
        /// nothing outside free spins or on the spin whose FreeSpinsInfo event is started. The bar
        /// is left unchanged. On the last reel with a collected gold the logo shows the remaining
        /// count or final, and each call past the early returns shows the gold slots listed in
        /// GoldIcons.
        /// </summary>
        public AbstractAction FsProgressAction(int reel)
        {   
            ISpinResponse spinResponse = _gameStateMachine.CurrentResponse;
            if (!spinResponse.IsFreeSpins || spinResponse.FreeSpinsInfo.Event == "started")
            {
                return new EmptyIntervalAction(0);
            }
            
            List<AbstractAction> seq = new List<AbstractAction>();
            List<AbstractAction> sequence = new List<AbstractAction>();

            if (spinResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }
            
            SpecialSymbolGroup goldCollectedForReel =
                spinResponse.SpecialSymbolGroups.Where(
                        x => x.Type == "GoldCollected")
                    .FirstOrDefault();
            SpecialSymbolGroup numberOfGolds =
	            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "NumberOfGold");


            if (goldCollectedForReel == null || goldCollectedForReel.Positions == null)
            {
                return new EmptyIntervalAction(0);
            }

            // Same column filter as ProgressAction, applied to GoldCollected positions.
            var symbolCountList = goldCollectedForReel.Positions
                .Where(x => x % (int) _reelEngine.ReelConfig.ReelCount == reel);

            if (symbolCountList == null || !symbolCountList.Any())
            {
                return new EmptyIntervalAction(0);
            }
            // Highest column with a collected gold; only that reel's call updates the counter.
            int endReel = goldCollectedForReel.Positions.Max(p => p.GetValueOrDefault() % (int) _reelEngine.ReelConfig.ReelCount) % (int) _reelEngine.ReelConfig.ReelCount;

            var slotNode = _container.GetService<ISlotGame>().GameNode;
            var progressBar = slotNode.FindById<ProgressBarNode>("progress_bar");
			var perlAnim = slotNode.FindById("eagle_progress");
            List<AbstractAction> primaryActions = new List<AbstractAction>();

            int i = 0;
            foreach (int? val in symbolCountList)
            {
				// Builds and registers one fly scene for each collected gold on this reel.
				primaryActions.Add(CreateFlyAnimAction(val.GetValueOrDefault(), 0));
            }
			
			seq.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("collect").Stop();
                _reelsSoundModel.GetSoundInstance("collect").Play();
            }));
            // The flights and the collect sound start together.
            sequence.Add(new ParallelAction(new ParallelAction(primaryActions), new SequenceAction(seq.ToArray())));

            sequence.Add(new FuncIntervalAction(() => perlAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
            // Waits the full eagle animation here, without the 500 ms cut that ProgressAction
            // applies.
            sequence.Add(new EmptyIntervalAction(((AbstractIntervalAction) perlAnim.StateMachine.FindStateById("anim").EnterAction).Duration));
            sequence.Add(new FuncIntervalAction(() => perlAnim.StateMachine.SendEvent(new ParamEvent<string>("default_eagle"))));
            sequence.Add(new EmptyIntervalAction(333));
            // Unlike ProgressAction, cleanup covers every reel's list. Scenes built earlier for
            // other reels are disposed by this sequence as well, and all lists are emptied now.
            foreach (var flyScenes in _flyScenes)
            {
                foreach (var scene in flyScenes.Value)
                {
                    sequence.Add(new FuncIntervalAction(() =>
                    {
                        scene.Visible = false;
                        scene.Parent.RemoveChild(scene);
                        scene.Dispose();
                    }, true));
                }
                flyScenes.Value.Clear();
            }
            // The group is captured now, but the steps read CollectCount and SymbolId only when
            // they run. Any change made to the group in between, such as the rewrite on
            // EndFreeSpinsPopup exit, is what gets shown.
            if (numberOfGolds != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "NumberOfGold"))
            {
                // With zero left the logo goes to final with the text 0. Otherwise it shows the
                // count and icon_{SymbolId}, for example 2 and icon_5.
                if (numberOfGolds.CollectCount == 0)
                {
                    if (reel == endReel)
                    {
	                    sequence.Add(new FuncIntervalAction(() =>
	                    {
		                    _progressNode.FindById<BitmapTextNode>("collect_text").Text = numberOfGolds.CollectCount.ToString();
		                    _progressNode.StateMachine.SendEvent(new ParamEvent<string>("final"));
	                    }));
                    }
                        
                } else {
                    if (reel == endReel)
                    {
	                   
                        sequence.Add(new FuncIntervalAction(() =>
                        {
                            _progressNode.FindById<BitmapTextNode>("collect_text").Text = numberOfGolds.CollectCount.ToString();
                            _progressNode.FindById("icon_change").StateMachine.SendEvent(new ParamEvent<string>($"icon_{numberOfGolds.SymbolId}"));
                        }));
                    }
                }
            }
            // Each GoldIcons position shows gold_{position}. This happens on every call that
            // reaches this point, not only on endReel.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "GoldIcons"))
            {
	            var goldIcons =  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "GoldIcons");
	            foreach (var pos in goldIcons.Positions)
	            {
		            sequence.Add(new FuncIntervalAction(() =>
		            {
			            _progressNode.FindById($"gold_{pos}").StateMachine.SendEvent(new ParamEvent<string>("show"));                    
		            }));
	            }
            }
            
            return new SequenceAction(sequence);
        }

        /// <summary>
        /// Runs on EndBonus in the base game. It resets the bar when the SymbolCount total has been
        /// reached. Then, for each SymbolCountOverLimit group, it animates the bar to that group's
        /// ratio and sets the matching glow step.
        /// </summary>
        private AbstractAction ProgressOverfillAction()
        {
	        ISpinResponse spinResponse = _gameStateMachine.CurrentResponse;

            List<AbstractAction> sequence = new List<AbstractAction>();

            // Free spins are handled by FsProgressOverfillAction on Accelerate instead.
            if (spinResponse.IsFreeSpins || spinResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }
            
            var slotNode = _container.GetService<ISlotGame>().GameNode;
            var progressBar = slotNode.FindById<ProgressBarNode>("progress_bar");

            var symbolCountList =
                spinResponse.SpecialSymbolGroups.Where(
                    x => x.Type == "SymbolCount");
            if (symbolCountList != null && symbolCountList.Any())
            {
                var symbolCount = symbolCountList.FirstOrDefault();
                _collectCount = (int)symbolCount.TotalJackPotWin.Value;
                // At or over the total, the bar jumps to 0 and the glow to step_0 immediately,
                // while the action is being built and before the returned sequence plays. For
                // example, CollectCount 50 with TotalJackPotWin 50 triggers the reset.
                if (symbolCount.CollectCount >= _collectCount)
                {
                    progressBar.Numeric.Value = 0;
                    _progressNode.FindById("map_glow").SendEvent(new ParamEvent<string>("step_0"));
                }
                
            }
            
            var symbolCountOverLimitList =
                spinResponse.SpecialSymbolGroups.Where(
                    x => x.Type == "SymbolCountOverLimit");

            // Without SymbolCountOverLimit the returned action is empty, though any reset above
            // has already happened.
            if (symbolCountOverLimitList == null || !symbolCountOverLimitList.Any())
            {
                return new EmptyIntervalAction(0);
            }
			var perlAnim = slotNode.FindById("eagle_progress");
            foreach (var symbolCountOverLimit in symbolCountOverLimitList)
            {            
                _collectCount = (int)symbolCountOverLimit.TotalJackPotWin.Value;
                var positions = symbolCountOverLimit.Positions;
                var newValue = symbolCountOverLimit.CollectCount;
                float expectedValue = newValue.GetValueOrDefault();
                // Starts from the bar value read now, after any reset, so with several groups
                // every animation starts from that same value. After a reset to 0, CollectCount 3
                // of 50 animates from 0 to 0.06 and gives step_0.
                _progressAction = new InterpolateIntervalAction<float>()
                    .WithParameters(300, progressBar.Numeric.Value,
                        expectedValue / _collectCount, MathHelper.LinearInterpolation, (d) =>
                        {
                            progressBar.Numeric.Value = d;
                        });
                // A 300 ms pause before each fill.
                sequence.Add(new EmptyIntervalAction(300));
                var mapGlow = _progressNode.FindById("map_glow");
                sequence.Add(_progressAction);
                if (expectedValue / _collectCount < 0.8f)
				{
					sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_0"))));
				} else if ((expectedValue / _collectCount >= 0.8f) && (expectedValue / _collectCount < 0.9f)) {
					sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_1"))));
				} else if ((expectedValue / _collectCount >= 0.9f) && (expectedValue / _collectCount < 0.95f)) {
					sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_2"))));
				} else {
					sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_3"))));
				};
            }

            return new SequenceAction(sequence);
        }

        /// <summary>
        /// Free-spins version of the overfill handling, run first on Accelerate. It applies the
        /// same full-bar reset, then writes each SymbolCountOverLimit ratio straight to the bar
        /// with no animation and sets the glow step. All of this happens while the action is built,
        /// and the returned action is empty.
        /// </summary>
        private AbstractAction FsProgressOverfillAction()
        {
            var slotNode = _container.GetService<ISlotGame>().GameNode;
            var progressBar = slotNode.FindById<ProgressBarNode>("progress_bar");
        
            ISpinResponse spinResponse = _gameStateMachine.CurrentResponse;

            if (!spinResponse.IsFreeSpins || spinResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }
            
            var symbolCountList =
                spinResponse.SpecialSymbolGroups.Where(
                    x => x.Type == "SymbolCount");
            if (symbolCountList != null && symbolCountList.Any())
            {
                var symbolCount = symbolCountList.FirstOrDefault();
                _collectCount = (int)symbolCount.TotalJackPotWin.Value;
                if (symbolCount.CollectCount >= _collectCount)
                {
                    progressBar.Numeric.Value = 0;
                    _progressNode.FindById("map_glow").SendEvent(new ParamEvent<string>("step_0"));
                }
            }
            
            var symbolCountOverLimitList =
                spinResponse.SpecialSymbolGroups.Where(
                    x => x.Type == "SymbolCountOverLimit");

            if (symbolCountOverLimitList == null || !symbolCountOverLimitList.Any())
            {
                return new EmptyIntervalAction(0);
            }

            foreach (var symbolCountOverLimit in symbolCountOverLimitList)
            {
                _collectCount = (int)symbolCountOverLimit.TotalJackPotWin.Value;
                var newValue = symbolCountOverLimit.CollectCount;
                float expectedValue = newValue.GetValueOrDefault();
                var mapGlow = _progressNode.FindById("map_glow");
                // Set directly: CollectCount 46 of 50 gives 0.92 and step_2.
                progressBar.Numeric.Value = expectedValue / _collectCount;
                if (expectedValue / _collectCount < 0.8f)
                {
                    mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
                } else if ((expectedValue / _collectCount >= 0.8f) && (expectedValue / _collectCount < 0.9f)) {
                    mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
                } else if ((expectedValue / _collectCount >= 0.9f) && (expectedValue / _collectCount < 0.95f)) {
                    mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
                } else {
                    mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
                }   
            }
            return new SequenceAction(new EmptyIntervalAction(0));
        }

        /// <summary>
        /// Action that recovers the progress bar after the game is closed and reopened.
        /// </summary>
        /// <returns>Recovery progress bar action</returns>
        private AbstractAction RecoveryAction()
        {
            ISpinResponse spinResponse = _gameStateMachine.CurrentResponse;
            List<AbstractAction> sequence = new List<AbstractAction>();

            if (spinResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction(0);
            }

            var symbolCountList =
                spinResponse.SpecialSymbolGroups.Where(
                    x => x.Type == "SymbolCount");
            if (symbolCountList == null || !symbolCountList.Any())
            {
                return new EmptyIntervalAction(0);
            }
            // Fill target taken from the first SymbolCount group, read before the loop.
            _collectCount = (int)_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "SymbolCount").TotalJackPotWin.Value;
                
			var slotNode = _container.GetService<ISlotGame>().GameNode;
            var progressBar = slotNode.FindById<ProgressBarNode>("progress_bar");

            foreach (var symbolCount in symbolCountList)
            {
                // The bar becomes CollectCount / _collectCount when the step runs, and
                // _collectCount is read at that point, not now. For example, 40 of 50 sets 0.8.
                var collectedValue = (float) symbolCount.CollectCount.GetValueOrDefault();
                sequence.Add(new FuncIntervalAction(() =>
                    progressBar.Numeric.Value = collectedValue / _collectCount, true));
                var mapGlow = _progressNode.FindById("map_glow");
                // The glow step is chosen now, using the same thresholds as ProgressAction, so 0.8
                // gives step_1. If _collectCount is 0, the float division gives Infinity or NaN,
                // no lower range matches, and step_3 is sent.
                if (collectedValue / _collectCount < 0.8f)
                {
                    sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_0"))));
                } else if ((collectedValue / _collectCount >= 0.8f) && (collectedValue / _collectCount < 0.9f)) {
                    sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_1"))));
                } else if ((collectedValue / _collectCount >= 0.9f) && (collectedValue / _collectCount < 0.95f)) {
                    sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_2"))));
                } else {
                    sequence.Add(new FuncIntervalAction(() => mapGlow.StateMachine.SendEvent(new ParamEvent<string>("step_3"))));
                }
            }

            return new SequenceAction(sequence);
        }
	}
}
