/*
 * Moves a wild of the configured marker type up or down its reel when its special symbol group's
 * positions differ from its previous positions. The constructor wires three state machine hooks:
 * Stopping sets a fixed feature reel on the icon enumerator, Accelerate clears the feature reel
 * indexes, and Stop runs the nudge before the existing stop action. For each changed group the
 * nudge shifts the stored view reel column, sets that column's win tapes, moves the reel by a
 * computed offset, waits until the registered position interpolation system is idle, and then
 * points every cache line on that reel at the wild's entity. A moving wild sound restarts
 * alongside each nudge.
 */
#region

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
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Utils;

#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.NudgingWild
{
    internal class NudgingWildAnimationProvider : GameComponentProvider
    {
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IReelsConfig _reelsConfig;
        private readonly IReelSoundModel _reelSoundsModel;
        private readonly IReelsStateProvider _reelsStateProvider;

        private readonly string _marker;

        private readonly string _movingWildSoundName;
        protected readonly IIconsEnumeratorProvider _iconEnumeratorProvider;

        /// <summary>
        /// Shared between registration and the wait step of each nudge; a nudge continues only
        /// after IsActive turns false.
        /// </summary>
        private PositionInterpolateSystemWithCache _positionInterpolateSystem;

        /// <summary>
        /// The hooks are attached here, so the reels state and engine are read when the hooks run,
        /// not at construction.
        /// </summary>
        public NudgingWildAnimationProvider(ServiceContainer container, string marker, string movingWildSoundName) : base(container)
        {
            var gameMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Captured before replacing it, so the nudge runs first and the old stop action
            // follows.
            var existingStopAction = gameMachine.Stop.EnterAction;

            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _reelSoundsModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelsStateProvider = container.GetService<IReelsStateProvider>();
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;

            _marker = marker;
            _movingWildSoundName = movingWildSoundName;
            _iconEnumeratorProvider = container.GetService<IIconsEnumeratorProvider>();

            // Building is deferred so the nudge reads the reels state of the spin that is
            // stopping.
            gameMachine.Stop.EnterAction = new SequenceAction(new LazyAction(BuildMovingWildAction), existingStopAction);

            // Placed in front of the existing Stopping action, so the feature reel is set before
            // the reels come to rest.
            gameMachine.Stopping.EnterAction = new SequenceAction(new LazyAction(() =>
            {
                return new FuncIntervalAction(() =>
                {
                    // Marks reels 0 to 4 as feature reels, and the next call sets the fixed symbol
                    // list they use.
                    _iconEnumeratorProvider.IconEnumerator.SetCurrentFeatureReelIndex(new List<int>() { 0, 1, 2, 3, 4 });
                    _iconEnumeratorProvider.IconEnumerator.SetFeatureReel(new List<int>()
                    {
                        1, 2, 2, 2,
                        45, 45, 45,
                        45, 45, 45,
                        45, 45, 45,
                        45, 45, 45,
                        45, 45, 45,
                        45, 45, 45
                    });
                });
            }), gameMachine.Stopping.EnterAction);

            // An empty list clears the feature reel indexes at each new spin, so the fixed list
            // only affects stops.
            gameMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(() =>
            {
                return new FuncIntervalAction(() =>
                {
                    _iconEnumeratorProvider.IconEnumerator.SetCurrentFeatureReelIndex(new List<int>());
                });
            }), gameMachine.Accelerate.EnterAction);

            // Registers the interpolation system that the nudge's wait step polls.
            CreateSystems();
        }

        /// <summary>
        /// Returns an empty action when there is no reels state; otherwise a parallel action with
        /// one entry per changed group.
        /// </summary>
        private AbstractAction BuildMovingWildAction()
        {
            if (_reelsStateProvider.ReelsState == null)
            {
                return new EmptyIntervalAction();
            }

            // Starts with an empty action so the returned ParallelAction is never built from an
            // empty list.
            List<AbstractAction> actions = new List<AbstractAction>() { new EmptyIntervalAction() };
            var specialSymbolGroups = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
            List<List<int>> resultViewReels = _reelsStateProvider.ReelsState.ViewReels;

            // Stays null when the reels state has no groups, and then no nudge is added.
            List<SpecialSymbolGroup> filteredSymbolGroups = specialSymbolGroups?.Where(p => p.Type == _marker).ToList();
            
            if (filteredSymbolGroups != null)
            {
                foreach (var symbolGroup in filteredSymbolGroups)
                {
                    // Groups whose positions did not change are skipped, so a wild that stays put
                    // gets no movement or sound.
                    bool positionChanges = PositionShouldChange(symbolGroup.Positions, symbolGroup.PreviousPositions);
                    if (!positionChanges)
                    {
                        continue;
                    }
                    // Only the first previous position drives the nudge; a missing or null value
                    // falls back to position 0.
                    int selectedIconPreviousPosition = symbolGroup.PreviousPositions.FirstOrDefault() ?? 0;
                    int reelIndex = _iconAnimationHelper.GetReelIndex(selectedIconPreviousPosition);
                    int rowIndex = _iconAnimationHelper.GetDrawIndexes(selectedIconPreviousPosition).FirstOrDefault();

                    // Shifts the column up by one and leaves the last row as it was: [a, b, c]
                    // becomes [b, c, c].
                    for (int rowIter = 0; 
                        rowIter < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count - 1; 
                        ++rowIter)
                    {
                        _reelsStateProvider.ReelsState.ViewReels[reelIndex][rowIter] = 
                            _reelsStateProvider.ReelsState.ViewReels[reelIndex][rowIter + 1];
                    }
                    
                    var innerSequenceActions = new List<AbstractAction>();
                    var animationSequenceActions = new List<AbstractAction>();
                    var closureSymbol = symbolGroup;
                    
                    // resultViewReels is the same list object as ViewReels, so the win tapes get
                    // the column already shifted above.
                    innerSequenceActions.Add(new FuncIntervalAction(() => 
                        _reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex])));

                    // The offset comes from CalculateDestinationPosition, which reads the group
                    // when this step runs.
                    innerSequenceActions.Add(new FuncIntervalAction(() =>
                        _reelEngine.MoveReel(reelIndex, CalculateDestinationPosition(closureSymbol), 20)));
                    // Blocks the sequence until the reel movement started above has finished
                    // interpolating.
                    innerSequenceActions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));
                    // Looks up the entity at the wild's previous position and writes it into every
                    // line of the reel.
                    innerSequenceActions.Add(new FuncIntervalAction(() =>
                    {
                        UpdateEntityCache(reelIndex,
                            _iconAnimationHelper.GetEntities(
                                    closureSymbol.PreviousPositions.FirstOrDefault() ?? 0)
                                .FirstOrDefault());
                    }));

                    // Stopping before playing restarts the sound even if a previous nudge is still
                    // playing it.
                    animationSequenceActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                    animationSequenceActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                    
                    // Sound and movement run in parallel, and all groups nudge at the same time.
                    actions.Add(new ParallelAction(new SequenceAction(innerSequenceActions), new SequenceAction(animationSequenceActions)));
                }
            }

            return new ParallelAction(actions);
        }

        private Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            // With 2 previous positions and 3 current ones, delta is 1; equal counts give 0, so no
            // movement.
            int deltaSymbols = symbolGroup.Positions.Count - symbolGroup.PreviousPositions.Count;
            int selectedIconPreviousPosition = symbolGroup.PreviousPositions.FirstOrDefault() ?? 0;
            int prevLineIndex = _iconAnimationHelper.GetLineIndex(selectedIconPreviousPosition);
            int direction = prevLineIndex == 0 ? 1 : -1;
            return new Vector2D(0, direction * deltaSymbols * _reelEngine.ReelConfig.SymbolSize.Y);
        }

        /// <summary>
        /// Update order 501 sets where this system runs in the engine's update sequence relative to
        /// other systems.
        /// </summary>
        private void CreateSystems()
        {
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine,
                _reelEngine.InternalConfig,
                _reelEngine.EntityCacheHolder)
            { UpdateOrder = 501 };
            _positionInterpolateSystem.Register();
        }

        /// <summary>
        /// Every line of the reel is set to the same entity, so the whole column is drawn from the
        /// wild.
        /// </summary>
        private void UpdateEntityCache(int reel, Entity entity)
        {
            for (int line = 0; line < _reelsConfig.LineCount; ++line)
            {
                _reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, entity);
            }
        }

        /// <summary>
        /// Lists of different lengths always count as changed; equal lengths are compared in order,
        /// so [3, 8] against [8, 3] also counts as changed.
        /// </summary>
        private bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            if (positions.Count == previousPositions.Count)
            {
                for (int i = 0; i < positions.Count; ++i)
                {
                    if (positions[i] != previousPositions[i])
                    {
                        return true;
                    }
                }
                return false;
            }

            return true;
        }
    }
}
