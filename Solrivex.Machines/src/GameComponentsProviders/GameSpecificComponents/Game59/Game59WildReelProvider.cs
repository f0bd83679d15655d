/*
 * Builds the action that swaps reel symbols for substitute symbols at the positions listed in the
 * current response's special symbol groups whose type equals the marker. Each matching group
 * yields one sequence: the group's pre-substitute action, then every position of the group in
 * parallel, then an optional final hide. Each position creates a new entity on the same cell,
 * picked from the configured substitute items. That entity is positioned, registered, shown (after
 * its substitute animation when one exists), and added to the entity cache. All group sequences
 * run in parallel, and a response without special symbol groups yields an empty action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl.src.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59WildReelProvider : SubstituteIconProvider
    {
        public Game59WildReelProvider(ServiceContainer container, List<SubstituteIconItem> substituteSymbols, bool allowPartialSubstitution = false, string marker = "MultipleWildReel", string substituteStateName = "anim", Func<SubstituteIconItem, int?, int, bool> searchIconRule = null, bool takeFirstSubstituteIconIfNull = true, bool useInStrategy = false, bool hideBeforeAnimation = true, string soundName = null, bool playSubstituteSound = true)
            : base(container, substituteSymbols, allowPartialSubstitution, marker, substituteStateName, searchIconRule, takeFirstSubstituteIconIfNull, useInStrategy, hideBeforeAnimation, soundName, playSubstituteSound)
        {
        }

        protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            var actions = new List<AbstractAction>();
            var symbolGroups = CurrentResponse.SpecialSymbolGroups?.Where(p => p.Type == marker);
            if (symbolGroups != null)
            {
                foreach (var symbolGroup in symbolGroups)
                {
                    var substituteActions = new List<AbstractAction>();
                    var substitutedEntities = new List<Entity>();

                    for (var j = 0; j < symbolGroup.PreviousPositions.Count; j++)
                    {
                        int? previousPosition = symbolGroup.PreviousPositions[j];
                        // Previous positions are flat indexes laid out row by row, so with 5 reels
                        // position 12 gives column 12 % 5 = 2 and row 12 / 5 = 2.
                        int colIndex = (int)(previousPosition % ReelEngine.ReelConfig.ReelCount);
                        int rowIndex = (int)(previousPosition / ReelEngine.ReelConfig.ReelCount);
                        int position = IconAnimationHelper.GetDrawIndexes(previousPosition.GetValueOrDefault()).FirstOrDefault();


                        //Find suitable symbol for substitution
                        var symbol = _substituteSymbols.FirstOrDefault(x => _searchIconRule(x, symbolGroup.SymbolId, symbolGroup.PreviousPositions.Count));
                        // With the fallback on, a missing match falls back to the first configured
                        // substitute. In that case the skip below is reached only if that first
                        // item is itself null.
                        if (_takeFirstSubstituteIconIfNull)
                        {
                            symbol = symbol ?? _substituteSymbols.First();
                        }
                        if (symbol == null) continue;

                        // Long icon descriptors are keyed by the substitute icon index divided by
                        // 100, so an icon index of 1203 looks up descriptor 12. Without a
                        // descriptor the covered symbol counts as one cell tall.
                        var descriptor =
                            ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == symbol.IconDescr.IconIndex / 100);
                        var scatterCount = descriptor != null ? descriptor.Length : 1;
                        var wildCount = symbol.IconDescr.Length;

                        // The animation helper's entity is used only when the substitute is at
                        // least as long as the covered symbol, partial substitution is off and
                        // hiding is on. Otherwise the entity comes from the stopped reel at this
                        // cell.
                        Entity entity = scatterCount <= wildCount && !_allowPartialSubstitution && _hideBeforeAnimation ?
                            IconAnimationHelper.GetEntities(previousPosition.GetValueOrDefault()).FirstOrDefault() :
                            ReelEngine.GetStopedEntities(colIndex, rowIndex, true).FirstOrDefault();

                        Entity hiddedEntity = IconAnimationHelper.GetEntities(previousPosition.GetValueOrDefault()).FirstOrDefault();

                        substitutedEntities.Add(entity);
                        Vector2D entityPosition = entity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));
                        // If the covered symbol is longer than the substitute, every position
                        // reuses the same icon index. Otherwise the index is offset by the
                        // position's place in the group, so icon index 40 over three positions
                        // gives 40, 41 and 42.
                        position = scatterCount > wildCount
                            ? symbol.IconDescr.IconIndex
                            : symbol.IconDescr.IconIndex + j;

                        var itemActions = new List<AbstractAction>();

                        Entity newEntity = ReelEngine.CreateEntity(colIndex,
                            rowIndex,
                            position,
                            new[]
                            {
                                symbolGroup.Type
                            });
                        var previousAnim = _iconModel.GetAnimIcon(position);
                        // These lambdas run when the sequence plays, not here. Because the
                        // captured variables are declared inside the loop, each position keeps its
                        // own entity and coordinates.
                        itemActions.Add(new FuncIntervalAction(() => newEntity.AddComponent("Position", entityPosition)));
                        itemActions.Add(new FuncIntervalAction(() => newEntity.AddComponent("Visible", false)));
                        itemActions.Add(new FuncIntervalAction(() => newEntity.Register()));

                        // The animated path is taken only when some animation icon for this index
                        // has a state whose id matches the substitute state name. Otherwise the
                        // new entity is simply shown.
                        if (previousAnim != null && previousAnim.Any(icon => icon.StateMachine != null && icon.StateMachine.FindStateById(substituteStateName) != null))
                        {
                            itemActions.Add(new FuncIntervalAction(() => ReelEngine.StartAnimation(newEntity, substituteStateName), false));
                            itemActions.Add(new FuncIntervalAction(() => newEntity.AddComponent("Visible", true)));
                            if (_hideBeforeAnimation)
                            {
                                itemActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false)));
                            }
                            // Waits the full length of the substitute animation before stopping
                            // it, so the stop never cuts it short.
                            itemActions.Add(new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(newEntity, substituteStateName)));
                            itemActions.Add(new FuncIntervalAction(() => ReelEngine.StopAnimation(newEntity, substituteStateName)));
                            // Sound actions go into the group's parallel list rather than this
                            // item's sequence, so they start together with the substitutions
                            // instead of after them.
                            ProcessSubstitudeSymbolSounds(substituteActions, position);

                        }
                        else
                        {
                            itemActions.Add(new FuncIntervalAction(() => newEntity.AddComponent("Visible", true)));
                            if (_hideBeforeAnimation)
                            {
                                itemActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false)));
                            }
                        }

                        // The entity cache is updated last, once the new entity is registered and
                        // visible.
                        itemActions.Add(new UpdateEntityCacheAction(Container, newEntity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));

                        substituteActions.Add(new SequenceAction(itemActions));
                    }

                    actions.Add(new SequenceAction(PreSubstituteAction(symbolGroup), new ParallelAction(substituteActions), new FuncIntervalAction(() =>
                    {
                        // When hiding is off, the covered entities stay visible through all
                        // substitutions of the group and are hidden together only after the
                        // parallel part ends.
                        if (!_hideBeforeAnimation)
                        {
                            substitutedEntities.ForEach(e => e.AddComponent("Visible", false));
                        }
                    })));
                }
                return new ParallelAction(actions);
            }
            return new EmptyIntervalAction();
        }
    }
}
