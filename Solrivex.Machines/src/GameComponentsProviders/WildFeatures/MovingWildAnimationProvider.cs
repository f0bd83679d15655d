/*
 * Plays a slide animation for wild symbol groups whose positions changed between spins, and runs
 * it before whatever the Stop state already did on entry. When the action is built, it takes the
 * reels state's special groups that match the marker and rewrites each affected reel column with
 * consecutive draw indexes. It then moves that reel by the group's change in size and waits for
 * the position-interpolation system created here to go idle. Last, it points every cached entity
 * of the reel at the wild's entity, while the wild sound restarts in parallel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    internal class MovingWildAnimationProvider : GameComponentProvider
    {
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly global::ReelEngine.GameComponents.IReelsConfig _reelsConfig;
        private readonly global::ReelEngine.GameComponents.IReelSoundModel _reelSoundsModel;
        private readonly IReelsStateProvider _reelsStateProvider;
        /// <summary>
        /// Special symbol group type that selects which groups this provider animates.
        /// </summary>
        private readonly string _marker;
        private readonly string _movingWildSoundName;
        /// <summary>
        /// Created once in CreateSystems; the move sequence polls its IsActive state before
        /// touching the entity cache.
        /// </summary>
        private PositionInterpolateSystemWithCache _positionInterpolateSystem;

        public MovingWildAnimationProvider(ServiceContainer container, string marker, string movingWildSoundName)
            : base(container)
        {
           var stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
           // Read before anything is attached, so the previous Stop entry action can be chained
           // after the moving-wild action instead of being overwritten.
           var oldStopEnterAction = stateMachine.Stop.EnterAction;
           _reelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
           _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
           _reelSoundsModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
           _reelsStateProvider = container.GetService<IReelsStateProvider>();
           _iconAnimationHelper = _reelEngine.IconAnimationHelper;
           _marker = marker;
           _movingWildSoundName = movingWildSoundName;
           CreateSystems();
           AttachActionToGameStateMachine(stateMachine, oldStopEnterAction);
        }

        private void AttachActionToGameStateMachine(GameStateMachine<ISpinResponse> stateMachine, AbstractAction oldStopEnterAction)
        {
            // BuildMovingWildAction is passed as a delegate, so the reels state is read when
            // LazyAction invokes it rather than at construction; the old Stop action follows it in
            // sequence.
            stateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(BuildMovingWildAction),
                oldStopEnterAction);
        }

        private AbstractAction BuildMovingWildAction()
        {
            // No reels state means nothing to animate; a zero-length action lets the Stop sequence
            // continue straight away.
            if (_reelsStateProvider.ReelsState == null)
            {
                return new EmptyIntervalAction(0);
            }
            // Seeded with a zero-length action so the returned ParallelAction has a child even
            // when no group moved.
            var resultMovingAction = new List<AbstractAction> { new EmptyIntervalAction(0) };
            var specialSymbolGroups = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;
            var symbolGroups = specialSymbolGroups != null
                                   ? specialSymbolGroups.Where(p => p.Type == _marker).ToList()
                                   : null;
            if (symbolGroups != null)
            {
                foreach (var symbol in symbolGroups)
                {
                    if (PositionShouldChange(symbol.Positions, symbol.PreviousPositions))
                    {
                        // A missing or null first previous position becomes position 0; both the
                        // reel index and the draw index come from this single position.
                        var firstOfPrevPositionSymbol = symbol.PreviousPositions.FirstOrDefault().GetValueOrDefault();
                        var reelIndex = _iconAnimationHelper.GetReelIndex(firstOfPrevPositionSymbol);
                        var topLineDrawSymbol = _iconAnimationHelper.GetDrawIndexes(firstOfPrevPositionSymbol)
                                   .FirstOrDefault();
                        // Rewrites the whole column with consecutive draw indexes from the top
                        // one, e.g. a top index of 7 on a three-row reel gives 7, 8, 9.
                        for (var tapePosition = 0; tapePosition < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count; tapePosition++)
                        {
                            _reelsStateProvider.ReelsState.ViewReels[reelIndex][tapePosition] = topLineDrawSymbol + tapePosition;
                        }
                        var entityCacheActions = new List<AbstractAction>();
                        var animationActions = new List<AbstractAction>();
                        // Per-iteration copy of the group, captured by the deferred lambdas below.
                        var closureSymbol = symbol;
                        entityCacheActions.Add(
                            new FuncIntervalAction(
                                () => _reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex])));
                        // The offset comes from CalculateDestinationPosition and is computed only
                        // when this step runs.
                        entityCacheActions.Add(
                            new FuncIntervalAction(() => _reelEngine.MoveReel(reelIndex, CalculateDestinationPosition(closureSymbol), 20)));
                        // Blocks the sequence until the position-interpolation system reports it
                        // is inactive, so the cache is replaced only after that.
                        entityCacheActions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));
                        entityCacheActions.Add(
                            new FuncIntervalAction(() =>
                            {
                                // Looks up the entity at the first previous position at run time,
                                // after the wait above.
                                var entity =
                                        _iconAnimationHelper
                                            .GetEntities(
                                                closureSymbol.PreviousPositions.FirstOrDefault()
                                                             .GetValueOrDefault()).FirstOrDefault();
                                UpdateEntityCache(reelIndex, entity);                       
                            }));
                        // Stops and then plays the same sound instance; this pair runs in parallel
                        // with the move sequence, not after it.
                        animationActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                        animationActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                        resultMovingAction.Add(
                                    new ParallelAction(new SequenceAction(entityCacheActions),
                                                       new SequenceAction(animationActions)));
                    }
                }
                
            }
            return new ParallelAction(resultMovingAction);
        }
        
        private Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            var lineLeapDifference = symbolGroup.Positions.Count - symbolGroup.PreviousPositions.Count;
            var lineIndex = _iconAnimationHelper.GetLineIndex(symbolGroup.PreviousPositions.FirstOrDefault().GetValueOrDefault());
            var sideMultiplier = lineIndex == 0 ? 1 : -1;
            return new Vector2D(0, sideMultiplier * lineLeapDifference * _reelEngine.ReelConfig.SymbolSize.Y);
        }

        private void CreateSystems()
        {
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine, _reelEngine.InternalConfig, _reelEngine.EntityCacheHolder)
            {
                UpdateOrder = 501
            };
            // Registered once per provider; the ConditionAction in BuildMovingWildAction waits on
            // this instance.
            _positionInterpolateSystem.Register();

        }

        private void UpdateEntityCache(int reel, Entity entity)
        {
            // Every line of the reel receives the same single entity.
            for (var line = 0; line < _reelsConfig.LineCount; line++)
            {
                _reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, new[] {entity});
            }
        }

        private bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            // A change in size always counts as a change.
            if (positions.Count == previousPositions.Count)
            {
                for (var positionIndex = 0; positionIndex < positions.Count; positionIndex++)
                {
                    var position = positions[positionIndex];
                    var prevPosition = previousPositions[positionIndex];
                    // The HasValue check keeps null and 0 apart, since GetValueOrDefault maps null
                    // to 0.
                    if (position.GetValueOrDefault() != prevPosition.GetValueOrDefault() ||
                        position.HasValue != prevPosition.HasValue)
                    {
                        return true;
                    }
                }
                // Equal lists, including two empty ones, mean no movement.
                return false;
            }
            return true;
        }
    }
}
