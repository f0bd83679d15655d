/*
 * Replaces special symbols on the stopped reels with substitute icons. First every group carrying
 * the requested marker is substituted. Then, if any marked group exists and there are three or
 * more "Frozen" groups, all Frozen positions are merged into one group and substituted too. For
 * each position, SubstituteActionInternal builds a sequence that creates a hidden entity at the
 * old entity's position, optionally plays a substitute animation, hides the replaced entity and
 * updates the entity cache. Positions in a group run in parallel, as do the groups, and in free
 * spins each reel touched is added to FrozenReels.
 */
using Facebook.Common;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.GameComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game87
{

    public class Game87SubstituteIconProvider : SubstituteIconProvider
    {

        protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            // Every substitution here uses "Frozen" as the marker for the merged second pass.
            return SubstituteActionBigIcon(marker, "Frozen", substituteStateName);
        }

        protected AbstractAction SubstituteActionBigIcon(string marker, string bigExpandMarker, string substituteStateName)
        {
            // Both query results are turned into arrays so their Length can be checked without
            // enumerating them again.
            var specialSymbolGroups = GetSpecialSymbolsByMarker(this.CurrentResponse, marker).ToArray();
            var defaultBigAction = SubstituteActionInternal(specialSymbolGroups, substituteStateName);

            var specialBigGroups = GetSpecialSymbolsByMarker(this.CurrentResponse, bigExpandMarker).ToArray();
            AbstractAction specialBigAction = new EmptyIntervalAction();

            // For example, one marked group and three Frozen groups start the merged pass. With
            // only two Frozen groups, or with no marked group, specialBigAction stays empty.
            if (specialSymbolGroups.Length != 0 && specialBigGroups.Length >= 3)
            {
                // The Frozen groups are ordered by their first position and then flattened. Groups
                // [7, 12], [2] and [17] become [2, 7, 12, 17]. Every Frozen group must have at
                // least one position for x[0] to be read.
                var expandedSpecialBigGroups = new SpecialSymbolGroup
                {
                    SymbolId = 22,
                    PreviousSymbolId = 21,
                    Type = marker,
                    Positions = specialBigGroups.Select(x => x.Positions).ToList()
                        .OrderBy(x => x[0]).SelectMany(e => e)
                        .ToList()
                };

                specialBigAction = SubstituteActionInternal(new List<SpecialSymbolGroup> { expandedSpecialBigGroups }, substituteStateName);
            }

            // The marked-group substitution finishes before the merged Frozen substitution starts.
            return new SequenceAction(
                defaultBigAction,
                specialBigAction);
        }

        protected AbstractAction SubstituteActionInternal(IEnumerable<SpecialSymbolGroup> symbolGroups, string substituteStateName)
        {
            var actions = new List<AbstractAction>();

            // A null or empty sequence of groups gives an empty action and adds no frozen reels.
            if (symbolGroups != null && symbolGroups.Any())
            {
                foreach (var symbolGroup in symbolGroups)
                {
                    var symbolActions = new List<AbstractAction>();
                    var substitutedEntities = new List<Entity>();
                    var hiddedEntities = new List<Entity>();

                    for (var i = 0; i < symbolGroup.Positions.Count; i++)
                    {
                        var pos = symbolGroup.Positions[i];
                        // Positions are numbered row by row, so with ReelCount 5, position 12 is
                        // reel 2, row 2.
                        var reelIndex = (int)(pos % ReelEngine.ReelConfig.ReelCount);
                        var rowId = (int)(pos / ReelEngine.ReelConfig.ReelCount);
                        // This first draw index is used only to find a long icon: its integer
                        // quotient by 100 is compared with each long icon's IconIndex, and drawId
                        // is overwritten below.
                        var drawId = IconAnimationHelper.GetDrawIndexes(pos.GetValueOrDefault()).FirstOrDefault();

                        // The search rule gets each candidate, the group's PreviousSymbolId and
                        // the number of positions in the group.
                        var substituteIcon = _substituteSymbols.FirstOrDefault(x => this._searchIconRule.Invoke(x, symbolGroup.PreviousSymbolId, symbolGroup.Positions.Count));

                        if (_takeFirstSubstituteIconIfNull)
                        {
                            // When the fallback is on, First throws if _substituteSymbols is
                            // empty.
                            substituteIcon = substituteIcon ?? _substituteSymbols.First();
                        }

                        // Without a substitute icon, this position gets no entity actions, but in
                        // free spins its reel is still added to FrozenReels.
                        if (substituteIcon != null)
                        {
                            var icon = substituteIcon.IconDescr;
                            var bigIcon = ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
                            var bigSymbolLength = bigIcon?.Length ?? 1;
                            var symbolLength = icon.Length;
                            // The entity whose position is copied comes from the stopped reel
                            // entities when the long icon is longer than the substitute, when
                            // partial substitution is allowed, or when nothing is hidden before
                            // the animation; otherwise it comes from the animation helper.
                            var hiddenEntities = bigSymbolLength > symbolLength || _allowPartialSubstitution || !_hideBeforeAnimation
                                ? ReelEngine.GetStopedEntities(reelIndex, rowId, true).FirstOrDefault()
                                : IconAnimationHelper.GetEntities(pos.GetValueOrDefault()).FirstOrDefault();
                            Entity hiddedEntity = null;

                            // The position is read while the action is being built, and that value
                            // is reused when the new entity is given its Position component.
                            var entityPosition = hiddenEntities.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));

                            // If the long icon is longer than the substitute, every position uses
                            // icon.IconIndex. Otherwise the i-th position uses IconIndex + i, so
                            // with IconIndex 40, three positions draw 40, 41 and 42.
                            drawId = bigSymbolLength > symbolLength ? icon.IconIndex : icon.IconIndex + i;

                            var entityActions = new List<AbstractAction>();
                            entityActions.Add(new FuncIntervalAction(() =>
                            {
                                // The entity that gets replaced is looked up only when the
                                // sequence runs. Later steps in this sequence read it through the
                                // shared local variable.
                                hiddedEntity = IconAnimationHelper.GetEntities(pos.GetValueOrDefault()).FirstOrDefault();
                            }, true));
                            entityActions.Add(new FuncIntervalAction(() =>
                            {
                                // substitutedEntities is shared by every position in the group, so
                                // it gathers each replaced entity as its sequence reaches this
                                // step.
                                substitutedEntities.Add(hiddedEntity);
                            }, true));

                            // The new entity is created while building, but it is registered only
                            // when the sequence gets to the Register step, and it is invisible
                            // until then.
                            var entity = ReelEngine.CreateEntity(reelIndex, rowId, drawId, symbolGroup.Type);

                            var iconStates = this._iconModel.GetAnimIcon(drawId);

                            entityActions.Add(new FuncIntervalAction(() => entity.AddComponent("Position", entityPosition), true));
                            entityActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", false), true));
                            entityActions.Add(new FuncIntervalAction(() => entity.Register(), true));

                            // The substitute animation plays only if one of the icon's animation
                            // nodes has a state with that name. Otherwise the new entity is simply
                            // made visible.
                            if (iconStates != null && iconStates.Any(iconNode =>
                                iconNode.StateMachine != null && iconNode.StateMachine.FindStateById(substituteStateName) != null))
                            {
                                entityActions.Add(new FuncIntervalAction(() => this.ReelEngine.StartAnimation(entity, substituteStateName), false));
                                entityActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", true), true));
                                entityActions.Add(new FuncIntervalAction(() => entity.AddComponent("KeepLastAnimationFrame", true), true));
                                // The wait lasts the entity's animation length for that state, so
                                // the clean-up steps that follow run after the animation.
                                entityActions.Add(new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(entity, substituteStateName)));
                                entityActions.Add(new FuncIntervalAction(() =>
                                {
                                    // When entities are not hidden before the animation, every
                                    // replaced entity the group has gathered so far is hidden
                                    // after this animation, and null entries are skipped.
                                    if (!_hideBeforeAnimation)
                                    {
                                        substitutedEntities.ForEach(e =>
                                        {
                                            if (e != null)
                                            {
                                                e.AddComponent("Visible", false);
                                            }
                                        });
                                    }

                                }, true));
                                // The last-frame hold is removed before the animation is stopped.
                                entityActions.Add(new FuncIntervalAction(() => entity.RemoveComponent("KeepLastAnimationFrame"), true));
                                entityActions.Add(new FuncIntervalAction(() => this.ReelEngine.StopAnimation(entity, substituteStateName), true));

                                if (this._hideBeforeAnimation)
                                {
                                    // With _hideBeforeAnimation set, the replaced entity is hidden
                                    // only as the last visual step of the sequence.
                                    entityActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false), true));
                                }
                            }
                            else
                            {
                                entityActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", true), true));

                                if (this._hideBeforeAnimation)
                                {
                                    entityActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false), true));
                                }
                            }

                            // The entity cache is updated last, after the new entity is registered
                            // and visible.
                            entityActions.Add(new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));
                            symbolActions.Add(new SequenceAction(entityActions));
                        }

                        // The free-spins check reads the response while the action is being built.
                        // The reel is added through the outer action list, so this runs alongside
                        // the groups' substitutions and not after them.
                        if (this._gameStateMachine.CurrentResponse.IsFreeSpins)
                        {
                            actions.Add(new FuncIntervalAction(() => this.ReelEngine.FrozenReels.Add(reelIndex), true));
                        }
                    }

                    // The "wild" sound is added once per group, among that group's parallel symbol
                    // actions, and Stop before Play makes it start over.
                    symbolActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("wild").Stop();
                        _reelsSoundModel.GetSoundInstance("wild").Play();
                    }, false));

                    // The group's pre-substitute action runs before all of its position sequences
                    // start together.
                    actions.Add(new SequenceAction(PreSubstituteAction(symbolGroup), new ParallelAction(symbolActions)));
                }

                return new ParallelAction(actions);
            }

            return new EmptyIntervalAction();
        }

        void OnEndFreeSpinsPopupExited()
        {
            // Empties FrozenReels, which drops every reel index added during free spins.
            this.ReelEngine.FrozenReels.Clear();
        }
    }
}
