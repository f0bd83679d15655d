/*
 * Animates moving-wild "nudge" groups: for each marked group, it fills that reel's view column
 * with the group's symbol and starts the reel's nudge effect. It shows the result tape, moves the
 * reel by the nudge offset, swaps certain off-screen icons, and waits for the motion to finish
 * before refreshing the entity cache. Each group's movement runs in parallel with its sound, and
 * all groups run in parallel with each other. CalculateDestinationPosition also rewrites the
 * off-screen entities that will scroll into view before the offset is used.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
    /// <summary>
    /// Extends the base moving-wild provider with a configurable move duration (default 30) passed
    /// to MoveReel.
    /// </summary>
    class Game132MovingWildAnimationProvider: Game107MovingWildAnimationProvider
    {
        int _duration;

        Node _gameNode;
        public Game132MovingWildAnimationProvider(ServiceContainer container, List<string> marker, string movingWildSoundName, int duration = 30) : base(container, marker, movingWildSoundName)
        {
            _duration = duration;
            _gameNode = container.GetService<ISlotGame>().GameNode;
        }

        /// <summary>
        /// Overridden to report a change for every pair of position lists.
        /// </summary>
        protected override bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            return true;
        }

        /// <summary>
        /// Per-group filter used by BuildMovingWildAction: any marked group except plain "nudge" is
        /// animated.
        /// </summary>
        protected bool PositionShouldChange(SpecialSymbolGroup specGroup)
        {
            return specGroup.Type != "nudge";
        }

        /// <summary>
        /// Returns an empty action when there is no reels state. Otherwise it returns a
        /// ParallelAction holding one movement-and-sound branch per qualifying group.
        /// </summary>
        protected override AbstractAction BuildMovingWildAction()
        {
            if (_reelsStateProvider.ReelsState == null)
            {
                return new EmptyIntervalAction();
            }

            List<AbstractAction> mwActions = new List<AbstractAction>()
            {
                new EmptyIntervalAction()
            };

            var specGroups = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;

            var markSpecGroups = specGroups?.Where(p => _marker.Contains(p.Type)).ToList();
            // The static-icon fade is reset to "default" whenever a reels state exists, even if no
            // group qualifies.
            _gameNode.FindById<Node>("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));
            if (markSpecGroups != null && markSpecGroups.Any())
            {
                foreach (var specGroup in markSpecGroups)
                {
                    if (PositionShouldChange(specGroup))
                    {
                        // For these groups, the first position is read as a reel index, not a cell
                        // index.
                        int reelIndex = specGroup.Positions.FirstOrDefault().GetValueOrDefault();
                        int symbol = specGroup.SymbolId.GetValueOrDefault();

                        // Overwrites the whole view column at build time, before any of the
                        // actions run.
                        for (int i = 0; i < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count; i++)
                        {
                            _reelsStateProvider.ReelsState.ViewReels[reelIndex][i] = symbol;
                        }

                        var posActions = new List<AbstractAction>();
                        var soundActions = new List<AbstractAction>();

                        var closureSymbol = specGroup;

                        // start nudge
                        posActions.Add(new FuncIntervalAction(() =>
                        {
                            // Not every reel has a nudge node; a missing one is skipped.
                            var nudge_reel = _root.FindById($"nudge_reel_{reelIndex}");
                            if(nudge_reel != null)
                            {
                                nudge_reel.StateMachine.SendEvent(new ParamEvent<string>("start_nudge"));
                            }
                        }));

                        // show result
                        posActions.Add(new FuncIntervalAction(() => _reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex])));

                        // start action
                        posActions.Add(new FuncIntervalAction(() => _reelEngine.MoveReel(reelIndex, CalculateDestinationPosition(closureSymbol), _duration)));

                        // The scatter swap happens right after the reel move is started.
                        posActions.Add(new FuncIntervalAction(() => HideScatterIcon(reelIndex, closureSymbol)));

                        // wait for positionInterpolateSystem movings
                        posActions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));

                        // Runs once the interpolation system is idle, so the cache gets the entity
                        // resting at the group's first position after the move.
                        posActions.Add(new FuncIntervalAction(() => {
                            var entities = _iconAnimationHelper.GetEntities(closureSymbol.Positions.FirstOrDefault().GetValueOrDefault());
                            UpdateEntityCache(reelIndex, entities.FirstOrDefault());
                        }));

                        // The sound is stopped before it is replayed so it restarts; with no sound
                        // name, an empty action keeps the parallel pair valid.
                        if (_movingWildSoundName != null)
                        {
                            soundActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                            soundActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                        }
                        else
                        {
                            soundActions.Add(new EmptyIntervalAction());
                        }

                        mwActions.Add(new ParallelAction(new SequenceAction(posActions), new SequenceAction(soundActions)));
                    }
                }
            }

            return new ParallelAction(mwActions);
        }

        /// <summary>
        /// Visits every internal row of the reel but skips the visible window, so only the extra
        /// rows above and below it change. Off-screen entities with drawable index 22 or 2 that
        /// carry an icon node get drawable index 7.
        /// </summary>
        private void HideScatterIcon(int reelIndex, SpecialSymbolGroup symbolGroup)
        {
            for (int i = 0; i < _reelEngine.InternalConfig.LineCount; i++)
            {
                // With 7 internal rows, 2 extra rows above and 3 visible rows, lineIndex runs from
                // -2 to 4. Rows 0–2 are skipped, and rows -2, -1, 3 and 4 are processed.
                int lineIndex = i - (int)_reelEngine.InternalConfig.AdditionalUpLines;
                if (lineIndex >= 0 && lineIndex < _reelEngine.ReelConfig.LineCount)
                {
                    continue;
                }

                var entity = _reelEngine.GetStopedEntities(reelIndex, lineIndex).FirstOrDefault();
                if(entity == null)
                    continue;
                var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex(ComponentNames.DrawableIndex));

                if (drawableIndex == 22 || drawableIndex == 2)
                {
                    if (entity.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode)))
                    {
                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex(ComponentNames.DrawableIndex), 7);
                    }
                }
            }
        }

        /// <summary>
        /// Gives each of the CollectCount entities beyond the visible rows, in the direction the
        /// reel will scroll from, the group's symbol, then returns the reel offset.
        /// </summary>
        protected override Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            var reelIndex = symbolGroup.Positions.FirstOrDefault().GetValueOrDefault();
            var collectCount = symbolGroup.CollectCount.GetValueOrDefault();
            // "nudgeUp" moves the reel the other way from every other nudge type.
            var modifier = symbolGroup.Type == "nudgeUp" ? -1 : 1;

            for (int i = 1; i <= collectCount; i++)
            {
                int line = 1 - modifier - i * modifier;
                var entity = _reelEngine.GetReelStopedEntities(reelIndex, line).FirstOrDefault();
                entity.RemoveComponent(ComponentNames.DrawableIndex);
                int symbol = symbolGroup.SymbolId.GetValueOrDefault();
                entity.AddComponent<int>(ComponentNames.DrawableIndex, symbol);
            }

            // With CollectCount 2 and a symbol height of 200, the offset is (0, 400), or (0, -400)
            // for nudgeUp.
            return new Vector2D(0, modifier * collectCount * _reelEngine.ReelConfig.SymbolSize.Y);
        }
    }
}
