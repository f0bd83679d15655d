/*
 * Builds a timed action that shifts each reel named by a marked special symbol group in the
 * current reels state, swaps that reel's cached entities and briefly plays an anticipation
 * animation, with an optional sound alongside. The constructor resolves the engine, config, sound
 * and reels state services. It registers a position interpolation system and an entity cache
 * update system keyed on the "NudgingEntity" component. It also clears that component from all
 * entities whenever the Accelerate state exits. BuildMovingWildAction edits the reels state's view
 * reels while building, before the returned action ever runs.
 */
using System;
using System.Collections.Generic;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.Actions;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse.Entities;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    class Game145MovingWildAnimationProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider
    {
        /// <summary>
        /// Passed to MoveReel as the length of every reel move; defaults to 30.
        /// </summary>
        private int _duration;
        protected readonly ReelEngine.Utils.IconAnimationHelper _iconAnimationHelper;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        protected readonly IReelsConfig _reelsConfig;
        protected readonly IReelSoundModel _reelSoundsModel;
        protected readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IReelsStateProvider _reelsStateProvider;
        /// <summary>
        /// Special symbol group types that BuildMovingWildAction acts on.
        /// </summary>
        protected readonly List<string> _marker;
        protected readonly String _movingWildSoundName;
        protected PositionInterpolateSystemWithCache _positionInterpolateSystem;
        protected Node _root;

        private reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game145MovingWildAnimationProvider(ServiceContainer container, List<string> marker, String movingWildSoundName, int duration = 30) : base(container)
        {
            _duration = duration;
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var aAccelerate = gameStateMachine.Stop.EnterAction;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _reelSoundsModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelsStateProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IReelsStateProvider>();

            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _marker = marker;
            _iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _movingWildSoundName = movingWildSoundName;
            // Once Accelerate exits, every entity still holding the NudgingEntity tag that
            // UpdateEntityCache added loses it.
            gameStateMachine.Accelerate.Exited += () =>
            {
                Filter filter = _reelEngine.EntityEngine.GetFilterByIndex(_reelEngine.EntityEngine.GetComponentIndex("NudgingEntity"));
                // Copied to a list first so removing the component does not alter the collection
                // being iterated.
                var entities = _reelEngine.EntityEngine.GetEntities(filter).Array.ToList();
                foreach (var entity in entities)
                {
                    entity.RemoveComponent("NudgingEntity");
                }
            };
            CreateSystems();
        }


        protected virtual void CreateSystems()
        {
            // Update orders 501 and 502 place interpolation before the cache update; the cache
            // system gets the NudgingEntity index with Skip for both of its modes.
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine, _reelEngine.InternalConfig, _reelEngine.EntityCacheHolder) { UpdateOrder = 501 };
            _positionInterpolateSystem.Register();
            var updateEntityCacheSystem = new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder, new[] { _reelEngine.EntityEngine.GetComponentIndex("NudgingEntity") }, UpdateEntityCacheMode.Skip, UpdateEntityCacheMode.Skip) { UpdateOrder = 502 };
            updateEntityCacheSystem.Register();
        }

        protected bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            return true;
        }

        /// <summary>
        /// Only a group whose type is exactly "nudge" is rejected; "nudgeUp", "nudgeDown" and any
        /// other marked type pass.
        /// </summary>
        protected bool PositionShouldChange(ReelEngine.NetAPI.SpecialSymbolGroup specGroup)
        {
            return specGroup.Type != "nudge";
        }

        /// <summary>
        /// Puts the entity into the engine cache at this reel and line and tags it, so the
        /// Accelerate exit handler can later find and untag it.
        /// </summary>
        protected void UpdateEntityCache(int reel, int line, Entity entity)
        {
            _reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, entity);
            entity.AddComponent<bool>("NudgingEntity", true);
        }

        /// <summary>
        /// Returns a zero-length action when no reels state exists; otherwise it runs, in parallel,
        /// one reel sequence plus one sound sequence for each marked group that passes
        /// PositionShouldChange. The leading empty action keeps the parallel list non-empty when no
        /// group qualifies.
        /// </summary>
        public AbstractAction BuildMovingWildAction()
        {
            if (_reelsStateProvider.ReelsState == null)
                return new EmptyIntervalAction(0);
            List<AbstractAction> parallelActions = new List<AbstractAction> { new EmptyIntervalAction(0) };
            var spec = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
            List<List<int>> resultViewReels = _reelsStateProvider.ReelsState.ViewReels;
            var resultSpecialSymbolGroups = spec?.Where(p => _marker.Contains(p.Type)).ToList();
            if (resultSpecialSymbolGroups != null && resultSpecialSymbolGroups.Any())
            {
                foreach (var specialSymbol in resultSpecialSymbolGroups)
                {
                    if (PositionShouldChange(specialSymbol))
                    {
                        // The group's first position is taken as the reel index; a missing value
                        // falls back to reel 0.
                        int reelIndex = specialSymbol.Positions.FirstOrDefault() ?? 0;
                        int symbolId = specialSymbol.SymbolId ?? 0;
                        // Every row of that reel in the state becomes symbolId*100 + row, so
                        // symbol id 7 on a four-row reel gives 700, 701, 702, 703.
                        int wildPosition = symbolId * 100;
                        for (int i = 0; i < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count; i++)
                        {
                            _reelsStateProvider.ReelsState.ViewReels[reelIndex][i] = (wildPosition + i);
                        }
                        List<AbstractAction> specSymbolActions = new List<AbstractAction>();
                        List<AbstractAction> soundActions = new List<AbstractAction>();
                        var closureSymbol = specialSymbol;
                        // resultViewReels is the same list as ViewReels, so the win tape receives
                        // the rewritten column. The steps then start the move, wait until
                        // interpolation stops, and swap the cache entries.
                        specSymbolActions.Add(new FuncIntervalAction(() => _reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex])));
                        specSymbolActions.Add(new FuncIntervalAction(() => _reelEngine.MoveReel(reelIndex, CalculateDestinationPosition(closureSymbol), _duration)));
                        specSymbolActions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));

                        specSymbolActions.Add(new FuncIntervalAction(() =>
                        {
                            // Stopped entities from rows wildDestination to wildDestination+3 go
                            // into cache rows 0 to 3. For example, nudgeUp with CollectCount 2
                            // maps rows 2 to 5 onto rows 0 to 3, and nudgeDown with CollectCount 2
                            // maps rows -2 to 1.
                            int wildDestination = GetWildDestination(closureSymbol);

                            List<Entity> updateList = new List<Entity>();
                            
                            for(int i = wildDestination; i < wildDestination+4; i++)
                            {
                                var stopedEntities = _reelEngine.GetReelStopedEntities(reelIndex, i, true);
                                // Only the first stopped entity at each row is kept.
                                updateList.Add(stopedEntities[0]);
                            }
                            for(int i=0; i<4; i++)
                            {
                                UpdateEntityCache(reelIndex, i, updateList[i]);
                            }
                        }));

                        specSymbolActions.Add(new FuncIntervalAction(() =>
                        {
                            // After the swap, row 0 holds the moved wild. It plays "anticipation"
                            // through a 500 interval, and then the same row's entity has the
                            // animation stopped.
                            var stopedMovedWildEntity = _reelEngine.GetReelStopedEntities(reelIndex, 0, true);
                            var entity = stopedMovedWildEntity.FirstOrDefault();
                            _reelEngine.StartAnimation(entity, "anticipation");
                        }));

                        specSymbolActions.Add(new EmptyIntervalAction(500));

                        specSymbolActions.Add(new FuncIntervalAction(() =>
                        {
                            var stopedMovedWildEntity = _reelEngine.GetReelStopedEntities(reelIndex, 0, true);
                            var entity = stopedMovedWildEntity.FirstOrDefault();
                            _reelEngine.StopAnimation(entity, "anticipation");
                        }));


                        if (_movingWildSoundName != null)
                        {
                            // Stopping the instance first lets a sound that is already playing
                            // start over instead of being left running.
                            soundActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                            soundActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                        }
                        else
                        {
                            // The zero-length action stands in, so the sound sequence is never
                            // empty.
                            soundActions.Add(new EmptyIntervalAction(0));      // if sound is not available add empty action as substitution
                        }
                        // The reel sequence and the sound sequence for this group run side by
                        // side.
                        parallelActions.Add(new ParallelAction
                            (
                                new SequenceAction(specSymbolActions),
                                new SequenceAction(soundActions)
                            ));
                    }
                }
            }

            return new ParallelAction(parallelActions);
        }

        /// <summary>
        /// Gives the first reel row to read after the move: plus CollectCount for nudgeUp, minus
        /// CollectCount for nudgeDown, and 0 for any other type.
        /// </summary>
        private int GetWildDestination(ReelEngine.NetAPI.SpecialSymbolGroup specialSymbol)
        {
            int reel = specialSymbol.Positions.FirstOrDefault() ?? 0;
            switch (specialSymbol.Type)
            {
                case "nudgeUp":
                    return (int)(specialSymbol.CollectCount);  
                case "nudgeDown":
                    return (int)-(specialSymbol.CollectCount);
                default:
                    return 0;
            }
        }



        /// <summary>
        /// The offset is CollectCount symbol heights along Y, negative for nudgeUp and positive for
        /// every other type. For example, CollectCount 2 with a symbol height of 150 gives (0,
        /// -300) for nudgeUp and (0, 300) otherwise. A null count gives no movement.
        /// </summary>
        protected Vector2D CalculateDestinationPosition(ReelEngine.NetAPI.SpecialSymbolGroup symbolGroup)
        {
            int steps = symbolGroup.CollectCount ?? 0;

            int stepDirection = symbolGroup.Type == "nudgeUp" ? -1 : 1;
            return new Vector2D(0, stepDirection * steps * _reelEngine.ReelConfig.SymbolSize.Y);
        }

    }
}
