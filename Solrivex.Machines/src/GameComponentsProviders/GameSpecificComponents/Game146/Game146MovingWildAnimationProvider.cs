/*
 * Runs a reel-0 feature for one slot game: when reel 0 stops, it either plays a moving-wild
 * sequence that shifts a reel by a number of symbol heights taken from the spin's special symbol
 * groups, or, when every reel-0 view cell is 13, plays a prize scene. Both paths end by clearing
 * IsAnimationNeeded, which InsertMovingAction sets. The constructor hooks the game state machine's
 * Stop and Accelerate states and the reel engine's ReelStoped event, then registers a position
 * interpolator and a cache updater keyed on the NudgingEntity component. Shifted entities are
 * tagged NudgingEntity and put into the entity cache, and leaving Accelerate removes that tag
 * again.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
    class Game146MovingWildAnimationProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider
    {
        protected readonly IconAnimationHelper _iconAnimationHelper;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        protected readonly IReelsConfig _reelsConfig;
        protected readonly IReelSoundModel _reelSoundsModel;
        protected readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IReelsStateProvider _reelsStateProvider;
        /// <summary>
        /// Special symbol group types that count as movable, matched against
        /// SpecialSymbolGroup.Type in the reel-stop handler, InsertMovingAction and
        /// BuildMovingWildAction.
        /// </summary>
        protected readonly List<string> _marker;
        protected readonly string _movingWildSoundName;
        protected readonly IIconEnumerator _iconEnumerator;
        /// <summary>
        /// Scene loaded from content and attached under the game's prize_feature node; its own
        /// child with that id holds the state machine whose states and events drive the prize
        /// animation.
        /// </summary>
        private readonly Node _prizeFeature;
        private FastSpinsController _fastSpinsController;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Passed to MoveReel as the length of the reel shift; defaults to 30 through the
        /// constructor.
        /// </summary>
        private readonly int _duration;
        /// <summary>
        /// BuildMovingWildAction waits on this system's IsActive before it reads the shifted
        /// entities.
        /// </summary>
        protected PositionInterpolateSystemWithCache _positionInterpolateSystem;
        protected Node _root;
        /// <summary>
        /// Runs the sequence picked at reel-0 stop, ticked by the slot node's FramePulse.
        /// </summary>
        private ActionActivator _activator;
        /// <summary>
        /// Set true by InsertMovingAction and cleared by the last step of either reel-0 sequence,
        /// or at once by BuildMovingWildAction when there is no reels state.
        /// </summary>
        public bool IsAnimationNeeded;
        protected readonly IGameConfigProvider _gameConfigProvider;
        /// <summary>
        /// Five tapes, one list per reel, given to the icon enumerator as spun reels partway
        /// through the prize animation.
        /// </summary>
        private readonly IList<IList<int>> _fakeReels;


        /// <summary>
        /// Resolved on first use instead of in the constructor, then cached once non-null.
        /// </summary>
        private FastSpinsController FastSpinsController
        {
            get
            {
                if (_fastSpinsController == null)
                {
                    _fastSpinsController = Container.GetService<FastSpinsController>();
                }
                return _fastSpinsController;
            }
        }

        /// <summary>
        /// A null movingWildSoundName means the moving-wild sequence plays no sound; cm must be
        /// able to load the prize scene.
        /// </summary>
        public Game146MovingWildAnimationProvider(ServiceContainer container, List<string> marker, string movingWildSoundName, IHierarchicContentManager cm, int duration = 30) : base(container)
        {
            IsAnimationNeeded = false;
            _fakeReels = new List<IList<int>>
            {
                new int[]
                {
                    15, 15, 15, 15, 15, 15, 15, 13, 13, 13, 13, 15, 15, 15, 15, 15, 15,
                    15, 15, 15, 13, 13, 13, 13, 15, 15, 15, 15, 13, 13, 13, 13, 15, 15,
                    15, 15, 13, 13, 13, 13, 15, 15, 15, 15, 15, 13, 13, 13, 13, 15, 15,
                    15, 15, 15, 15, 15
                },
                new int[]
                {
                    15, 14, 15, 14, 14, 14, 14, 15, 14, 14, 14, 14, 15, 14, 14, 14, 14,
                    15, 14, 14, 14, 14, 15, 14, 14, 14, 14, 15, 14, 15, 14, 14, 14, 14,
                    14, 14, 14, 15, 14, 15, 14, 15, 14, 14, 14, 14, 15, 14, 14, 15, 14,
                    15, 14, 14, 14, 14
                },
                new int[]
                {
                    15, 14, 14, 14, 14, 15, 15, 14, 14, 14, 15, 21, 14, 14, 14, 14, 15,
                    14, 21, 14, 15, 14, 14, 15, 14, 15, 14, 21, 14, 14, 15, 15, 14, 14,
                    21, 14, 15, 15, 14, 14, 14, 14, 14, 14, 14, 15, 14, 14, 15, 21, 14,
                    15, 14, 14, 14, 15
                },
                new int[]
                {
                    15, 14, 14, 21, 14, 15, 15, 14, 14, 14, 15, 21, 14, 14, 22, 14, 15,
                    14, 15, 22, 22, 14, 15, 21, 14, 15, 14, 21, 14, 14, 15, 15, 14, 14,
                    21, 14, 15, 14, 15, 15, 22, 15, 14, 15, 14, 22, 14, 14, 15, 14, 14,
                    15, 21, 14, 14, 15
                },
                new int[]
                {
                    14, 15, 15, 15, 22, 14, 21, 21, 14, 14, 15, 14, 21, 25, 14, 21, 15,
                    14, 15, 14, 15, 23, 15, 15, 21, 14, 21, 14, 22, 15, 15, 15, 21, 22,
                    21, 21, 15, 15, 14, 24, 14, 23, 21, 15, 15, 14, 15, 15, 22, 15, 21,
                    23, 14, 15, 21, 15
                }
            };

            _duration = duration;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            // The loaded scene is added as a child of the game's prize_feature node so that it is
            // shown inside the slot scene.
            _prizeFeature = cm.Load<Node>("scene.scene");
            container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById("prize_feature").AddChild(_prizeFeature);
            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _reelSoundsModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelsStateProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IReelsStateProvider>();
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _marker = marker;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            // Requires the registered IGameResourcesProvider to be the concrete
            // GameResourcesProvider, or the cast throws.
            _root = ((GameResourcesProvider)container.GetService<IGameResourcesProvider>()).SlotNode;
            var _slotNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode; 
            _activator = new ActionActivator(_slotNode.FramePulse);
            _movingWildSoundName = movingWildSoundName;

            _gameConfigProvider = container.GetService<IGameConfigProvider>();

            // On each Stop entry the spun reel tapes are reset: the free-spins round named "Free0"
            // takes the fake config "staticConfig_FG0_Prize", and any other spin takes the static
            // config's reels. Any _fakeReels set during an earlier sequence are replaced here.
            _gameStateMachine.Stop.Entered += () =>
            {
                var spinedReels = _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free0" ?
                    _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_FG0_Prize") :
                    _gameConfigProvider.GameConfig.StaticConfig.SpinedReels;

                _iconEnumerator.SetSpinedReels(spinedReels);
            };

            // Only reel 0 starts a sequence. A response with a marker-typed group gets the
            // moving-wild sequence; any other gets the prize check, which is a zero-length action
            // unless all reel-0 cells are 13.
            _reelEngine.ReelStoped += reel =>
            {
                if (reel == 0)
                {
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(p => _marker.Contains(p.Type)))
                    {
                        _activator.Action = new SequenceAction(BuildMovingWildAction(), new FuncIntervalAction(() => IsAnimationNeeded = false));
                    }
                    else
                    {
                        _activator.Action = new SequenceAction(InsertPrizeActivatorsAction(), new FuncIntervalAction(() => IsAnimationNeeded = false));
                    }

                    _activator.Start();
                }

            };

            // Leaving Accelerate strips the NudgingEntity tag that UpdateEntityCache added. The
            // filter result is copied with ToList so that the loop iterates a copy while
            // components are removed.
            _gameStateMachine.Accelerate.Exited += () =>
            {
                var nugdingEntityFilter = _reelEngine.EntityEngine
                        .GetFilterByIndex(_reelEngine.EntityEngine.GetComponentIndex("NudgingEntity"));

                var nudgingEntities = _reelEngine.EntityEngine.GetEntities(nugdingEntityFilter).Array.ToList();

                foreach (var entity in nudgingEntities)
                {
                    entity.RemoveComponent("NudgingEntity");
                }
            };

            // Systems are registered last, after every service above has been resolved.
            CreateSystems();
        }

        /// <summary>
        /// Always returns a zero-length action and acts only through IsAnimationNeeded. For reel 0
        /// it sets the flag when the response has a marker-typed group or any reel-0 view cell
        /// equals 13. It never resets the flag to false.
        /// </summary>
        public AbstractAction InsertMovingAction(int reel)
        {
            if (reel == 0)
            {
                if ((_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(p => _marker.Contains(p.Type))) ||
                _gameStateMachine.CurrentResponse.ViewReels[0].Any(x => x == 13))
                {
                    IsAnimationNeeded = true;
                }
            }
     
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Runs only when every reel-0 view cell is 13. The first wait is the enter duration of the
        /// fast_spin or regular_spin state, and the second wait is the active state's duration
        /// minus it. For example, with active 2000 and regular_spin 800, the sequence sends active,
        /// waits 800, swaps in _fakeReels, then waits 1200, so it lasts 2000 in total. Each of
        /// these states' enter actions must be an AbstractIntervalAction.
        /// </summary>
        public AbstractAction InsertPrizeActivatorsAction()
        {
            if (_gameStateMachine.CurrentResponse.ViewReels[0].All(x => x == 13))
            {
                var duration = FastSpinsController.IsFastSpinsEnable ?
                    (((_prizeFeature.FindById("prize_feature").StateMachine.FindStateById("fast_spin").EnterAction as AbstractIntervalAction)).Duration) :
                    ((_prizeFeature.FindById("prize_feature").StateMachine.FindStateById("regular_spin").EnterAction as AbstractIntervalAction).Duration);

                return new SequenceAction(
                    new FuncIntervalAction(() => { _prizeFeature.FindById("prize_feature").StateMachine.SendEvent(new ParamEvent<string>("active")); }),
                    new EmptyIntervalAction(duration),
                    new FuncIntervalAction(() => { _iconEnumerator.SetSpinedReels(_fakeReels); }),
                    new EmptyIntervalAction((_prizeFeature.FindById("prize_feature").StateMachine.FindStateById("active").EnterAction as AbstractIntervalAction).Duration - duration)
                );
            }
            else
            {
				return new EmptyIntervalAction(0);
            }
        }

        /// <summary>
        /// The cache system watches only the NudgingEntity component and uses Replace for both of
        /// its modes; the two systems get update orders 501 and 502.
        /// </summary>
        protected virtual void CreateSystems()
        {
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine, _reelEngine.InternalConfig, _reelEngine.EntityCacheHolder)
            {
                UpdateOrder = 501
            };

            _positionInterpolateSystem.Register();

            var updateCacheSystem = new reelengine.pcl.EntitySystems.UpdateEntityCacheSystem(_reelEngine.EntityEngine,
                _reelEngine.EntityCacheHolder,
                new[] { _reelEngine.EntityEngine.GetComponentIndex("NudgingEntity") },
                reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace,
                reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace)
            {
                UpdateOrder = 502
            };

            updateCacheSystem.Register();
        }

        protected bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            return true;
        }

        /// <summary>
        /// A group of type "nudge" is never moved; every other marker type is.
        /// </summary>
        protected bool PositionShouldChange(SpecialSymbolGroup specGroup)
        {
            return specGroup.Type != "nudge";
        }

        /// <summary>
        /// Places the entity into cache slot (reel, line) and tags it NudgingEntity, the component
        /// the cache system tracks and Accelerate exit removes.
        /// </summary>
        protected void UpdateEntityCache(int reel, int line, Entity entity)
        {
            _reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, new[] { entity });
            entity.AddComponent("NudgingEntity", true);
        }

       /// <summary>
       /// Returns a ParallelAction holding one zero-length action plus one branch per movable
       /// group, so every group's move runs at the same time. With no reels state it clears
       /// IsAnimationNeeded and does nothing.
       /// </summary>
       public AbstractAction BuildMovingWildAction()
        {
            if (_reelsStateProvider.ReelsState == null)
            {
                IsAnimationNeeded = false;
                return new EmptyIntervalAction(0);
            }

            var sequence = new List<AbstractAction>() { new EmptyIntervalAction(0) };

            var specialSymbolGroups = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;

            var moveableSpecialSymbols = specialSymbolGroups?.Where(p => _marker.Contains(p.Type)).ToList();

			if (moveableSpecialSymbols != null && moveableSpecialSymbols.Any())
			{
				foreach (var symbol in moveableSpecialSymbols)
				{
					if (PositionShouldChange(symbol))
					{
						// The reel comes from the group's first position; a null first position or
						// an empty list gives reel 0.
						var reelIndex = symbol.Positions.FirstOrDefault().GetValueOrDefault();

						// Every view cell of that reel is overwritten with 13 at build time,
						// before any step of the sequence runs.
						for (var i = 0; i < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count; i++)
						{
							_reelsStateProvider.ReelsState.ViewReels[reelIndex][i] = 13;
						}

						var postionActions = new List<AbstractAction>();
						var soundActions = new List<AbstractAction>();

						var closureSymbol = symbol;

						postionActions.Add(new FuncIntervalAction(() => _reelEngine.IconsEnumerator
							.SetWinTapes(reelIndex, resultViewReels[reelIndex])));

                        postionActions.Add(new FuncIntervalAction(()=> {

                            // Before the move, three reel-0 rows get DrawableIndex 13: rows -3 to
                            // -1 for nudgeDown, and rows 4 to 6 for any other type.
                            if (symbol.Type == "nudgeDown")
                            {
                                for (var i = -3; i < 0; ++i)
                                {
                                    var testEntity = _reelEngine.GetReelStopedEntities(0, i, true).FirstOrDefault();
                                    testEntity.AddComponent("DrawableIndex", 13);
                                }
                            }
                            else
                            {
                                for (var i = 4; i < 7; ++i)
                                {
                                    var testEntity = _reelEngine.GetReelStopedEntities(0, i, true).FirstOrDefault();
                                    testEntity.AddComponent("DrawableIndex", 13);
                                }
                            } 
                        }));

                        // Moves the reel by the offset from CalculateDestinationPosition over
                        // _duration.
                        postionActions.Add(new FuncIntervalAction(() => _reelEngine.MoveReel(reelIndex,
                            CalculateDestinationPosition(closureSymbol), _duration)));

                        // Blocks the sequence until interpolation has finished, so the next step
                        // reads entities at their final rows.
                        postionActions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));


                        // Copies the four entities at rows wildDestination to wildDestination+3
                        // into cache rows 0 to 3. For example, nudgeUp with CollectCount 2 takes
                        // rows 2 to 5, and nudgeDown with CollectCount 2 takes rows -2 to 1.
                        postionActions.Add(new FuncIntervalAction(() =>
                        {
                            var wildDestination = GetWildDestination(closureSymbol);

                            var entities = new List<Entity>();
                            for (int i = wildDestination; i < wildDestination + 4; ++i)
                            {
                                var testEntity = _reelEngine.GetReelStopedEntities(reelIndex, i, true);
                                entities.Add(testEntity[0]);
                            }

                            for (var i = 0; i < 4; ++i)
                            {
                                UpdateEntityCache(reelIndex, i, entities[i]);
                            }
                        }));

                        // Plays "anticipation" on every line of the moved reel for 500, then stops
                        // it.
                        postionActions.Add(new FuncIntervalAction(() =>
                        {
                            for (int i = 0; i < _reelEngine.ReelConfig.LineCount; ++i)
                            {
                                var entity = _reelEngine.GetReelStopedEntities(reelIndex, i, true).FirstOrDefault();
                                _reelEngine.StartAnimation(entity, "anticipation");
                            }
                        }));
                        postionActions.Add(new EmptyIntervalAction(500));
                        postionActions.Add(new FuncIntervalAction(() =>
                        {
                            for (int i = 0; i < _reelEngine.ReelConfig.LineCount; ++i)
                            {
                                var entity = _reelEngine.GetReelStopedEntities(reelIndex, i, true).FirstOrDefault();
                                _reelEngine.StopAnimation(entity, "anticipation");
                            }
                        }));

                        // Runs the same prize scene as InsertPrizeActivatorsAction, but with fixed
                        // 1500 waits, and ends by sending "default".
                        postionActions.Add(new SequenceAction(
                            new FuncIntervalAction(() => { _prizeFeature.FindById("prize_feature").StateMachine.SendEvent(new ParamEvent<string>("active")); }),
                            new EmptyIntervalAction(1500),
                            new FuncIntervalAction(() => { _iconEnumerator.SetSpinedReels(_fakeReels); }),
                            new EmptyIntervalAction(1500),
                            new FuncIntervalAction(() => { _prizeFeature.FindById("prize_feature").StateMachine.SendEvent(new ParamEvent<string>("default")); })
                        ));

                        // Stopping before playing restarts the same sound instance if it is still
                        // playing; with no sound name, a zero-length action fills the sound
                        // branch.
                        if (_movingWildSoundName != null)
						{
							soundActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
							soundActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
						}
						else
						{
							soundActions.Add(new EmptyIntervalAction(0));
						}

						// Runs the movement and the sound together for this group.
						sequence.Add(new ParallelAction(new SequenceAction(postionActions), new SequenceAction(soundActions)));
					}
				}


			}

            return new ParallelAction(sequence);
        }

        /// <summary>
        /// nudgeUp gives +CollectCount and nudgeDown gives -CollectCount, which is the first row
        /// copied into the cache; any other type gives 0. CollectCount must be set for the two
        /// nudge types.
        /// </summary>
        private int GetWildDestination(SpecialSymbolGroup specialSymbol)
        {
            switch (specialSymbol.Type)
            {
                case "nudgeUp":
                    return specialSymbol.CollectCount.Value;
                case "nudgeDown":
                    return -specialSymbol.CollectCount.Value;
            }

            return 0;
        }

        /// <summary>
        /// Y offset = multiplier × CollectCount × symbol height, with nudgeUp negative. For
        /// example, count 2 and height 150 give (0, -300) for nudgeUp and (0, 300) otherwise. A
        /// null CollectCount gives a zero offset.
        /// </summary>
        protected Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            var distance = symbolGroup.CollectCount.GetValueOrDefault();
            var multiplier = symbolGroup.Type == "nudgeUp" ? -1 : 1;

            return new Vector2D(0, multiplier * distance * _reelEngine.ReelConfig.SymbolSize.Y);
        }
    }
}
