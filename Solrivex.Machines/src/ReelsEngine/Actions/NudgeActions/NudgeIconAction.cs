/*
 * Moves reels by whole symbol steps after a spin, as described by the nudge groups from INudgeApi,
 * then rebinds the entity cache to the icons now in view. Build first rewrites each nudged reel's
 * view ids in the reels state. It then creates one sequence per group, and all the sequences run
 * in parallel. Each sequence hands the ids to the icon enumerator, moves the reel, waits for the
 * interpolation system to go idle, clears that reel's mapped icons, and finally copies the visible
 * stopped entities into the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.NudgeActions
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;

    public class NudgeIconAction : BuildAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelEngine;
        private readonly IReelsConfig _reelsConfig;
        private readonly IReelsStateProvider _reelsStateProvider;
        private readonly PositionInterpolateSystemWithCache _positionInterpolateSystem;
        private readonly INudgeApi _nudgeApi;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly int _duration;
        private readonly ServiceContainer _container;
        private readonly LongStoppingIconEnumerator _stoppedEnumerator;

        public NudgeIconAction(ServiceContainer container,
            PositionInterpolateSystemWithCache positionInterpolateSystem,
            INudgeApi nudgeApi, int duration)

        {
            _container = container;
            _duration = duration;
            _nudgeApi = nudgeApi;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _reelsStateProvider = container.GetService<IReelsStateProvider>();
            _positionInterpolateSystem = positionInterpolateSystem;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            // This is null when the enumerator is not a LongStoppingIconEnumerator; the clearing
            // step below checks for that.
            _stoppedEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator as LongStoppingIconEnumerator;

        }

        protected override AbstractAction Build()
        {
            // Without a reels state there is nothing to nudge, so a zero-length action is
            // returned.
            if (_reelsStateProvider.ReelsState == null)
            {
                return new EmptyIntervalAction(0);
            }

            var specialSymbolGroups = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;
            var resultActions = new List<AbstractAction>();
            if (_nudgeApi.IsNugdeRequied)
            {
                var nudgeGroups = _nudgeApi.GetNudgeGroups();
                foreach (var nudgeGroup in nudgeGroups)
                {
                    var reelIndex = nudgeGroup.NudgeReel;
                    var drawId = GetDrawId(reelIndex, nudgeGroup.NudgeDirection);
                    // The view ids are overwritten at build time, before any step runs: with a
                    // draw id of 300 and three rows, the reel becomes 300, 301, 302.
                    for (var j = 0; j < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count; ++j)
                    {
                        _reelsStateProvider.ReelsState.ViewReels[reelIndex][j] = drawId + j;
                    }

                    var actions = new List<AbstractAction>();
                    var closureSymbol = nudgeGroup;
                    actions.Add(
                        new FuncIntervalAction(() =>
                            _reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex]))
                    );
                    actions.Add(
                        new FuncIntervalAction(() => _reelEngine.MoveReel(reelIndex,
                            CalculateDestinationPosition(closureSymbol),
                            _duration))
                    );
                    // The condition takes no reel, so it waits until the shared interpolation
                    // system is inactive as a whole, not just for this reel's move.
                    actions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        if (_stoppedEnumerator != null)
                        {
                            _stoppedEnumerator.CleareMapedIcons(reelIndex);
                        }
                    }));

                    // LazyAction defers the entity lookup until the move has finished, so the
                    // lookup sees the icons at their new stops.
                    actions.Add(new LazyAction(() =>
                    {
                        var top = GetWildDestination(closureSymbol.NudgeDirection, closureSymbol.NudgeCount);

                        var entities = new List<Entity>();

                        for (var k = top; k < top + _reelsConfig.LineCount; k++)
                        {
                            var l = _reelEngine.GetReelStopedEntities(reelIndex, k, true);
                            entities.Add(l[0]);
                        }

                        for (var k = 0; k < _reelsConfig.LineCount; k++)
                        {
                            UpdateEntityCache(reelIndex, k,  entities[k]);
                        }

                        return new EmptyIntervalAction(0);
                    }));

                    resultActions.Add(new SequenceAction(actions));
                }
            }


            return new ParallelAction(resultActions);
        }

        /// <summary>
        /// Overridable hook that replaces the cached entity list of one reel cell with the single
        /// given entity.
        /// </summary>
        protected virtual void UpdateEntityCache(int reel, int line, Entity entity)
        {
            _reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, new[] { entity });
        }

        /// <summary>
        /// Puts the same entity into every line of the reel, in the regular, sound and animation
        /// caches alike.
        /// </summary>
        protected virtual void UpdateEntityCache(int reel,  Entity entity)
        {
            for (var i = 0; i < _reelsConfig.LineCount; i++)
            {
                _reelEngine.EntityCacheHolder.ReplaceEntity(reel, i, new[] { entity });
                _reelEngine.EntityCacheHolder.ReplaceSoundEntity(reel, i, new[] { entity });
                _reelEngine.EntityCacheHolder.ReplaceAnimationEntity(reel, i, new[] { entity });
            }
        }

        /// <summary>
        /// Returns the first reel row to read after the nudge: NudgeCount for Up, its negation for
        /// Down. Any other direction throws when the lazy step runs.
        /// </summary>
        private int GetWildDestination(NudgeDirection nudgeDirection, int moveCount)
        {
            switch (nudgeDirection)
            {
                case NudgeDirection.Up:
                    return moveCount;
                case NudgeDirection.Down:
                    return -moveCount;
                default:
                    throw new Exception("Directions other than Up and Down are not supported");
            }
        }

        /// <summary>
        /// Returns the board position of the reel's bottom line for Up and of its top line for
        /// Down.
        /// </summary>
        private int GetWildStartPos(int reel, NudgeDirection nudgeDirection, int moveCount)
        {
            switch (nudgeDirection)
            {
                case NudgeDirection.Up:
                    return _reelEngine.GetPosition(reel, (int) _reelEngine.ReelConfig.LineCount - 1);
                case NudgeDirection.Down:
                    return _reelEngine.GetPosition(reel, 0);
                default:
                    throw new Exception("Directions other than Up and Down are not supported");
            }
        }

        /// <summary>
        /// Takes the first view id for Up or the last for Down and rounds it to the nearest
        /// multiple of 100. Math.Round rounds halves to even, so 347 gives 300, 350 gives 400 and
        /// 250 gives 200.
        /// </summary>
        protected virtual int GetDrawId(int reel, NudgeDirection nudgeDirection)
        {
            var boardReel = nudgeDirection == NudgeDirection.Up
                ? _reelsStateProvider.ReelsState.ViewReels[reel].First()
                : _reelsStateProvider.ReelsState.ViewReels[reel].Last();
            return Convert.ToInt32(Math.Round(boardReel / 100f) * 100);
        }

        /// <summary>
        /// Up gives a negative Y and Down a positive one: a Down nudge of 2 with a symbol height of
        /// 150 gives (0, 300).
        /// </summary>
        protected virtual Vector2D CalculateDestinationPosition(NudgeGroup nudgeGroup)
        {
            var reel = nudgeGroup.NudgeReel;
            var moveCount = nudgeGroup.NudgeCount;
            var distance = (nudgeGroup.NudgeDirection == NudgeDirection.Up ? -1 : 1);
            return new Vector2D(0, distance * moveCount * _reelEngine.ReelConfig.SymbolSize.Y);
        }


    }
}
