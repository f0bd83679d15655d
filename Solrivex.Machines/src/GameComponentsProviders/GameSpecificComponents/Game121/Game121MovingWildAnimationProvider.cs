/*
 * Drives the nudge animation for marked wild symbol groups, using the reel state and services held
 * by the base provider. BuildMovingWildAction keeps each group whose Type is in the marker list
 * and is not "nudge". For each kept group it first rewrites that reel's view column, and this
 * happens while the action is being built. It then queues, per group, a nudge event, new win
 * tapes, a reel move by CalculateDestinationPosition over _duration, HideScatterIcon, a wait for
 * interpolation to stop and a refresh of the entity cache at GetWildDestination. A sound restart
 * runs beside these steps, and all groups animate in parallel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
    internal class Game121MovingWildAnimationProvider : Game107MovingWildAnimationProvider
    {
        /// <summary>
        /// Length passed to MoveReel for every nudge; the constructor defaults it to 30.
        /// </summary>
        private int _duration;

        public Game121MovingWildAnimationProvider
        (
            ServiceContainer container,
            List<string> marker,
            string movingWildSoundName,
            int duration = 30
        ) : base(container, marker, movingWildSoundName)
        {
            _duration = duration;
        }

        /// <summary>
        /// Returns true whatever the position lists hold; this class filters groups with the
        /// SpecialSymbolGroup overload instead.
        /// </summary>
        protected override bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            return true;
        }

        /// <summary>
        /// Only a Type of exactly "nudge" is skipped; "nudgeUp" and "nudgeDown" pass and are told
        /// apart in GetWildDestination and CalculateDestinationPosition.
        /// </summary>
        protected bool PositionShouldChange(SpecialSymbolGroup specGroup)
        {
            return specGroup.Type != "nudge";
        }

        protected override AbstractAction BuildMovingWildAction()
        {
            // Without a reel state there is nothing to animate, so a zero-length action is
            // returned rather than null.
            if (_reelsStateProvider.ReelsState == null)
            {
                return new EmptyIntervalAction(0);
            }

            // Seeded with a zero-length action so the final ParallelAction has a child even when
            // no group qualifies.
            var parallelActions = new List<AbstractAction>
                {
                    new EmptyIntervalAction(0)
                };

            var specialSymbolGroups = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;
            // A group is kept only when its Type appears in the marker list; a null group list
            // leaves this null and skips the loop.
            var markedSpecialSymbolGroups = specialSymbolGroups?.Where(
                p => _marker.Contains(p.Type)).ToList();
            if (markedSpecialSymbolGroups != null && markedSpecialSymbolGroups.Any())
            {
                foreach (var symbolGroup in markedSpecialSymbolGroups)
                {
                    if (!PositionShouldChange(symbolGroup)) continue;

                    // The group's first position is used as the reel index, falling back to reel 0
                    // when the list is empty or holds null there.
                    var reelIndex = symbolGroup.Positions.FirstOrDefault() ?? 0;
                    // Each row gets the symbol id times 100 plus its row index, so SymbolId 12 on
                    // a four-row reel writes 1200, 1201, 1202, 1203; a null SymbolId writes 0 to
                    // 3.
                    var symbolId = (symbolGroup.SymbolId ?? 0) * 100;
                    for (var position = 0;
                         position < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count;
                         position++
                    )
                    {
                        _reelsStateProvider.ReelsState.ViewReels[reelIndex][position] = symbolId + position;
                    }

                    // The first list holds the ordered animation steps and the second the sound
                    // steps; both run side by side in one ParallelAction per group.
                    var sequanceActions = new List<AbstractAction>();
                    var parrallelActions = new List<AbstractAction>();
                    var closureSymbol = symbolGroup;
                    sequanceActions.Add
                    (
                        new FuncIntervalAction
                        (
                            () =>
                            {
                                // A reel without a matching nudge_reel_ node just skips the
                                // start_nudge event.
                                var node = _root.FindById($"nudge_reel_{reelIndex}");
                                if (node != null)
                                {
                                    node.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("start_nudge"));
                                }
                            }
                        )
                    );
                    // The lambda reads resultViewReels when it runs, which is after the rewrite
                    // loop above has changed this reel's column.
                    sequanceActions.Add
                    (
                        new FuncIntervalAction
                        (
                            () => _reelEngine.IconsEnumerator.SetWinTapes(
                                reelIndex,
                                resultViewReels[reelIndex]
                            )
                        )
                    );
                    // Shifts the reel by the vertical offset from CalculateDestinationPosition,
                    // taking _duration.
                    sequanceActions.Add
                    (
                        new FuncIntervalAction
                        (
                            () => _reelEngine.MoveReel(reelIndex, CalculateDestinationPosition(closureSymbol),
                                _duration)
                        )
                    );
                    sequanceActions.Add
                    (
                        new FuncIntervalAction
                        (
                            () => HideScatterIcon(reelIndex, closureSymbol)
                        )
                    );

                    // Holds the sequence until the position interpolation system is idle, so the
                    // cache update below sees the reel at its final place.
                    sequanceActions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));

                    sequanceActions.Add
                    (
                        new FuncIntervalAction
                        (
                            () =>
                            {
                                // Caches, for this reel, the first entity found at the wild's
                                // destination slot, or the default when there is none.
                                var destinationEntities = _iconAnimationHelper.GetEntities(
                                    GetWildDestination(closureSymbol)
                                );
                                UpdateEntityCache(reelIndex, destinationEntities.FirstOrDefault());
                            }
                        )
                    );

                    // Stopping before playing restarts the instance if it is already sounding;
                    // with no sound name, a zero-length action keeps the sound sequence non-empty.
                    if (_movingWildSoundName != null)
                    {
                        parrallelActions.Add(
                            new StopSoundAction(
                                _reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                        parrallelActions.Add(
                            new PlaySoundAction(
                                _reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                    }
                    else
                    {
                        parrallelActions.Add(new EmptyIntervalAction(0));
                    }

                    parallelActions.Add(
                        new ParallelAction
                        (
                            new SequenceAction(sequanceActions),
                            new SequenceAction(parrallelActions)
                        )
                    );
                }
            }

            return new ParallelAction(parallelActions);
        }

        private void HideScatterIcon(int reelIndex, SpecialSymbolGroup symbolGroup)
        {
            for (var viewLine = 0; viewLine < _reelEngine.InternalConfig.LineCount; viewLine++)
            {
                int line = viewLine - (int)_reelEngine.InternalConfig.AdditionalUpLines;
                if (line < 0 || line >= _reelEngine.ReelConfig.LineCount)
                {
                    var entity =
                        _reelEngine
                            .GetStopedEntities(reelIndex, line, true)
                            .FirstOrDefault();

                    // Rows with no stopped entity are passed over.
                    if (entity == null) continue;

                    var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                    if (drawableIndex == 1)
                    {
                        if (entity.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")))
                        {
                            entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 7);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the nudge direction to a reel position: "nudgeUp" asks for row 3, "nudgeDown" for
        /// row 0, and any other Type returns 0 without asking the reel engine.
        /// </summary>
        private int GetWildDestination(SpecialSymbolGroup specialSymbol)
        {
            var reelIndex = specialSymbol.Positions.FirstOrDefault() ?? 0;
            switch (specialSymbol.Type)
            {
                case "nudgeUp":
                {
                    return _reelEngine.GetPosition(reelIndex, 3);
                }
                case "nudgeDown":
                {
                    return _reelEngine.GetPosition(reelIndex, 0);
                }
            }

            return 0;
        }

        /// <summary>
        /// The offset is vertical only: CollectCount symbol heights, negated for "nudgeUp". With
        /// CollectCount 2 and a symbol height of 150, "nudgeUp" gives (0, -300) and "nudgeDown"
        /// gives (0, 300); a null CollectCount gives no movement.
        /// </summary>
        protected override Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            var shift = symbolGroup.CollectCount ?? 0;
            var sign = symbolGroup.Type == "nudgeUp" ? -1 : 1;
            return new Vector2D(0.0f, sign * shift * _reelEngine.ReelConfig.SymbolSize.Y);
        }
    }
}
