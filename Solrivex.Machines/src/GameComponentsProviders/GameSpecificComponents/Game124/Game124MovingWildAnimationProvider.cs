/*
 * Builds the nudge animation for special symbol groups whose type is in the marker list, on top of
 * the inherited moving-wild provider. For each group not typed "nudge" it rewrites that reel's
 * view symbols and then runs a sequence: trigger the reel's nudge node, set win tapes, move the
 * reel by whole symbol heights, blank some off-screen icons, wait for the cached position
 * interpolation system to go idle, then shift the entity cache by the collected offset. Sound runs
 * beside that sequence, and all groups run in parallel. The interpolation system that the wait
 * polls is created and registered in CreateSystems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    class Game124MovingWildAnimationProvider : Game107MovingWildAnimationProvider
    {
        private IIconEnumerator _iconEnumerator;
        /// <summary>
        /// Created in CreateSystems; its IsActive state gates the cache update in each nudge
        /// sequence.
        /// </summary>
        private PositionInterpolateSystemWithCache _positionInterpolateSystemWithCache;
        public Game124MovingWildAnimationProvider(ServiceContainer container, List<string> marker, string movingWildSoundName) : base(container, marker, movingWildSoundName)
        {
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
        }

        /// <summary>
        /// Returns true for any position pair; per-group filtering is done by the overload below,
        /// which BuildMovingWildAction calls.
        /// </summary>
        protected override bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            return true;
        }

        /// <summary>
        /// Only groups typed exactly "nudge" are skipped; "nudgeUp" and any other marker type are
        /// animated.
        /// </summary>
        protected bool PositionShouldChange(SpecialSymbolGroup specGroup)
        {
            return specGroup.Type != "nudge";
        }

        protected override void CreateSystems()
        {
            // UpdateOrder 501 is fixed here; the system must be registered before any nudge
            // sequence polls IsActive.
            _positionInterpolateSystemWithCache = new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine, _reelEngine.InternalConfig, _reelEngine.EntityCacheHolder) { UpdateOrder = 501 };
            _positionInterpolateSystemWithCache.Register();
        }
        
        protected override AbstractAction BuildMovingWildAction()
        {
            // Without a reels state there is nothing to animate, so a zero-length action is
            // returned.
            if (_reelsStateProvider.ReelsState == null)
            {
                return new EmptyIntervalAction(0);
            }
            // The leading zero-length action keeps the outer parallel action non-empty when no
            // group qualifies.
            var actions = new List<AbstractAction> { new EmptyIntervalAction(0) };

            // Keeps only groups whose Type is in the marker list; a null group list becomes an
            // empty list.
            var specGroups = _reelsStateProvider.ReelsState.SpecialSymbolGroups?.Where(p => 
            { 
                return _marker.Contains(p.Type); }).ToList() ?? new List<SpecialSymbolGroup>();
            // SetWinTapes later reads the reel through this reference, after the loop below has
            // written into ViewReels[reelIndex].
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;

            if (specGroups == null || !specGroups.Any())
            {
                return new ParallelAction(actions);
            }

            foreach (var specGroup in specGroups)
            {
                if (!PositionShouldChange(specGroup))
                {
                    continue;
                }
                // The group's first position is taken as the reel index; a missing or null
                // position falls back to reel 0.
                var reelIndex = specGroup.Positions.FirstOrDefault() ?? 0;
                var symbolId = specGroup.SymbolId ?? 0;

                // Each row gets a consecutive id starting at symbolId * 100; e.g. symbol 3 on a
                // 4-row reel becomes 300, 301, 302, 303.
                var tapeStartValue = symbolId * 100;
                for (var i = 0; i < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count; i++)
                {
                    _reelsStateProvider.ReelsState.ViewReels[reelIndex][i] = tapeStartValue + i;
                }

                var transformActions = new List<AbstractAction>();
                var effectActions = new List<AbstractAction>();

                var closureSymbol = specGroup;
                // Null unless the enumerator is a LongStoppingIconEnumerator, in which case the
                // reel's mapped icons are cleared after the move.
                var stopedEnumerator = _iconEnumerator as LongStoppingIconEnumerator;
                transformActions.Add(new FuncIntervalAction(() => {
                    // A reel without a nudge_reel_N node in the scene simply gets no nudge
                    // animation.
                    var nudge = _root.FindById($"nudge_reel_{reelIndex}");
                    {
                        if(nudge != null)
                        {
                            nudge.StateMachine.SendEvent(new ParamEvent<string>("start_nudge"));
                        }
                    }
                }));
                transformActions.Add(new FuncIntervalAction(() => _reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex])));
                transformActions.Add(new FuncIntervalAction(() => _reelEngine.MoveReel(reelIndex, CalculateDestinationPosition(closureSymbol), 50)));
                transformActions.Add(new FuncIntervalAction(() => HideScatterIcon(reelIndex, closureSymbol)));
                // Holds the sequence until the interpolation system reports inactive, so the cache
                // shift below runs only after positions settle.
                transformActions.Add(new ConditionAction(() => !_positionInterpolateSystemWithCache.IsActive()));
                transformActions.Add(new FuncIntervalAction(() => {
                    if(stopedEnumerator != null)
                    {
                        stopedEnumerator.CleareMapedIcons(reelIndex);
                    }
                }));
                transformActions.Add(new FuncIntervalAction(() =>
                {
                    var shiftVal = closureSymbol.Type == "nudgeUp" ? closureSymbol.CollectCount.Value : -closureSymbol.CollectCount.Value; //смещение
                    var entities = new List<Entity>();
                    for (var i = shiftVal; i < shiftVal + 4; i++)
                    {
                        var entityByLine = _reelEngine.GetReelStopedEntities(reelIndex, i);
                        entities.Add(entityByLine[0]);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        UpdateEntityCacheByPos(reelIndex, i, entities[i]);
                    }
                }));
                transformActions.Add(new FuncIntervalAction(() => {
                    UpdateEntities(closureSymbol);
                }));
                
                
                // The sound instance is stopped before it is played, so an instance still running
                // starts over; with no sound name a zero-length action keeps the effect sequence
                // non-empty.
                if (_movingWildSoundName != null)
                {
                    effectActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                    effectActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                }
                else effectActions.Add(new EmptyIntervalAction(0));
                
                // Transform and effect sequences of one group run side by side, and the outer
                // action runs all groups in parallel.
                actions.Add(new ParallelAction(
                    new SequenceAction(transformActions),
                    new SequenceAction(effectActions)));
            }
            
            return new ParallelAction(actions);
        }

        protected void UpdateEntityCacheByPos(int reel, int line, Entity entity)
        {
            _reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, entity);
        }

        #region StubUglyMethods
        private void HideScatterIcon(int reelIndex, SpecialSymbolGroup symbolGroup)
        {
            for(var i = 0; i < _reelEngine.InternalConfig.LineCount; i++)
            {
                var lineIndex = i  - (int)_reelEngine.InternalConfig.AdditionalUpLines;
                if (lineIndex >= 0 && lineIndex < _reelEngine.ReelConfig.LineCount)
                    continue;
                
                var entity = _reelEngine.GetStopedEntities(reelIndex, lineIndex).FirstOrDefault();
                if (entity == null)
                    continue;

                var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                // Entities whose DrawableIndex is 1-3 or 8-11 and that carry an IconNode are
                // switched to the Empty icon type; every other entity is left as it is.
                switch (drawableIndex)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        if (entity.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")))
                        {
                            entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), (int)IconType.Empty);
                        }
                        break;
                    default: break;
                }
                
                
            }
        }
        private void UpdateEntities(SpecialSymbolGroup specialSymbol)
        {
        }
        #endregion

        /// <summary>
        /// Vertical offset of CollectCount symbol heights, negative for nudgeUp and positive
        /// otherwise; e.g. count 2 with height 150 gives (0, -300) for nudgeUp, and a missing count
        /// gives zero.
        /// </summary>
        protected override Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            var delta = symbolGroup.CollectCount ?? 0;
            var sign = symbolGroup.Type == "nudgeUp" ? -1 : 1;
            return new Vector2D(0, sign * delta * _reelEngine.ReelConfig.SymbolSize.Y);
        }
    }
}
