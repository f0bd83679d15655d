/*
 * Replaces icons at positions given by special-symbol groups with a substitute icon and builds the
 * action that plays that swap. The constructor hands the base SubstituteIconProvider one
 * substitute item, a marker name, a state name and a set of flags. The override reads those
 * settings back through the base fields. For each symbol group it builds a sequence: a
 * pre-substitute step, then the per-position substitutions in parallel, then a final clean-up
 * step. All groups run in parallel. Positions come from the current respin round once a respin has
 * started, and from the whole response otherwise.
 */
using Autofac;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Audio;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.Actions;
using System;
using Solrivex.Machines.Slots.ReelsEngine;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Shared;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game68
{
    internal class Game68TransformingWildProvider : SubstituteIconProvider
    {
        public Game68TransformingWildProvider(ServiceContainer container) : base(container,
            new List<SubstituteIconItem> {new SubstituteIconItem(2, 2, 1, 1)},
            false, "RandomWild", "anim", null, true, false, true, null, true, true)
        {
        }

        protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            // Only animation icons whose state machine has a state named substituteStateName take
            // the animated path below; the others are simply swapped in and shown.
            Func<Node, bool> predicate = icon => icon.StateMachine != null &&
                                                 icon.StateMachine.FindStateById(substituteStateName) != null;

            var curRoundInGroup = CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            // During a started respin nothing is substituted unless substitution on respin is
            // enabled.
            if (curRoundInGroup != null && curRoundInGroup.RespinStarted && !_substituteOnRespin)
                return new EmptyIntervalAction(0);
            var symbolGroups = curRoundInGroup is {RespinStarted: true}
                    ? GetSpecialSymbolsByMarker(curRoundInGroup.CurrentRound, marker).ToArray()
                    : GetSpecialSymbolsByMarker(CurrentResponse, marker).ToArray();
                if (symbolGroups != null && symbolGroups.Any())
                {
                    // All entities carrying both reel and line index components are captured when
                    // the action is built, not when it runs. This list is scanned later to find
                    // the icons that occupy each substituted cell.
                    Filter stopedEntitiesFilter = ReelEngine.EntityEngine.GetFilterByIndex(ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.ReelIndex),
                        ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.LineIndex));
                    Entity[] stopedEntities = ReelEngine.EntityEngine.GetEntities(stopedEntitiesFilter).Array;
                    var actions = new List<AbstractAction>();
                    foreach (SpecialSymbolGroup symbolGroup in symbolGroups)
                    {
                        var substitutedEntities = new List<Entity>();
                        var animActions = new List<AbstractAction>();
                        for (int idx = 0; idx < symbolGroup.Positions.Count; idx++)
                        {
                            int? position = symbolGroup.Positions[idx];
                            int reelIndex = (int) (position % ReelEngine.ReelConfig.ReelCount);
                            int lineIndex = (int) (position / ReelEngine.ReelConfig.ReelCount);
                            // At first drawId holds the draw index of the icon now at the
                            // position. Dividing it by 100 gives the icon index used to look up
                            // long icons, so a draw index of 705 checks long icon 7.
                            int drawId = IconAnimationHelper.GetDrawIndexes(position.GetValueOrDefault())
                                .FirstOrDefault();
                            // The item is chosen by the search rule from the symbol id and the
                            // group size; when the fallback flag is set, a failed search takes the
                            // first substitute item.
                            SubstituteIconItem item = _substituteSymbols.FirstOrDefault(
                                x => _searchIconRule(x, symbolGroup.SymbolId, symbolGroup.Positions.Count));
                            if (_takeFirstSubstituteIconIfNull)
                            {
                                item = item ?? _substituteSymbols.First();
                            }

                            if (item != null)
                            {
                                IconDescr tmp = item.IconDescr;
                                IconDescr longSymbol =
                                    ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
                                int symbolLongLength = longSymbol != null ? longSymbol.Length : 1;
                                int substituteSymbolLength = tmp.Length;
                                // The current icon's entity comes from the animation helper only
                                // when that icon is no longer than the substitute, partial
                                // substitution is off and hiding is on. Otherwise it is the first
                                // stopped entity at that reel and line. Its position is copied
                                // onto the new entity.
                                Entity stopedEntity =
                                    symbolLongLength <= substituteSymbolLength && !_allowPartialSubstitution && _hideBeforeAnimation
                                        ? IconAnimationHelper.GetEntities(position.GetValueOrDefault()).FirstOrDefault()
                                        : ReelEngine.GetStopedEntities(reelIndex, lineIndex, true).FirstOrDefault();
                                Vector2D entityPosition = stopedEntity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.Position));
                                
                                // A current icon longer than the substitute keeps the substitute's
                                // own index. Otherwise the index is offset by the position's place
                                // in the group, so substitute index 40 at idx 2 gives 42.
                                drawId = symbolLongLength > substituteSymbolLength ? tmp.IconIndex : tmp.IconIndex + idx;
                                var substActions = new List<AbstractAction>();
                                // The entity is created now, but it gets its position, a hidden
                                // flag and its registration only when the sequence runs. It
                                // therefore stays invisible until the show step.
                                Entity entity = ReelEngine.CreateEntity(reelIndex, lineIndex, drawId,
                                    symbolGroup.Type);
                                List<Node> animIcons = _iconModel.GetAnimIcon(drawId);
                                substActions.Add(new FuncIntervalAction(() =>
                                    entity.AddComponent<Vector2D>(ComponentNames.Position,
                                        entityPosition)));
                                substActions.Add(new FuncIntervalAction(() =>
                                    entity.AddComponent<bool>(ComponentNames.Visible, false)));
                                substActions.Add(new FuncIntervalAction(entity.Register));
                                if (animIcons != null && animIcons.Any(predicate))
                                {
                                    // Every captured entity at the same reel and line is hidden in
                                    // parallel and recorded in substitutedEntities.
                                    if (_hideBeforeAnimation)
                                    {
                                        var hideActions = new List<AbstractAction>();
                                        foreach (var hiddedEntity in stopedEntities)
                                        {
                                            if (hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.ReelIndex)) == reelIndex &&
                                                hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.LineIndex)) == lineIndex)
                                            {
                                                hideActions.Add(new FuncIntervalAction(() =>
                                                    hiddedEntity.AddComponent<bool>(ComponentNames.Visible,
                                                        false)));
                                                substitutedEntities.Add(hiddedEntity);
                                            }
                                        }
                                        substActions.Add(new ParallelAction(hideActions));
                                    }
                                    // The order is fixed: start the substitute animation, make the
                                    // entity visible, wait for that state's animation duration on
                                    // the entity, then stop the animation.
                                    substActions.Add(new FuncIntervalAction(() =>
                                        ReelEngine.StartAnimation(entity, substituteStateName), false)); // startAnim
                                    substActions.Add(new FuncIntervalAction(() =>
                                        entity.AddComponent<bool>(ComponentNames.Visible,
                                            true))); //show entity                  
                                    substActions.Add(new EmptyIntervalAction(
                                        IconAnimationHelper.GetEntityAnimDuration(entity,
                                            substituteStateName))); //wait animation
                                    substActions.Add(new FuncIntervalAction(() =>
                                        ReelEngine.StopAnimation(entity, substituteStateName))); //stopAnim
                                    // Receives animActions, so any action it adds there runs in
                                    // parallel with the position sequences of this group.
                                    ProcessSubstitudeSymbolSounds(animActions, drawId);
                                }
                                else
                                {
                                    // Without a matching animation state, the old icons are hidden
                                    // (when hiding is on) and the new entity is shown at once.
                                    if (_hideBeforeAnimation)
                                    {
                                        var hideActions = new List<AbstractAction>();
                                        foreach (var hiddedEntity in stopedEntities)
                                        {
                                            if (hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.ReelIndex)) == reelIndex &&
                                                hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.LineIndex)) == lineIndex)
                                            {
                                                hideActions.Add(new FuncIntervalAction(() =>
                                                    hiddedEntity.AddComponent<bool>(ComponentNames.Visible,
                                                        false)));
                                                substitutedEntities.Add(hiddedEntity);
                                            }
                                        }
                                        substActions.Add(new ParallelAction(hideActions));
                                    }
                                    substActions.Add(new FuncIntervalAction(() =>
                                        entity.AddComponent<bool>(ComponentNames.Visible,
                                            true))); //show entity
                                }

                                // The last step for each position updates the entity cache for the
                                // new entity, with Replace given for both modes.
                                substActions.Add(new UpdateEntityCacheAction(Container, entity,
                                    UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
                                animActions.Add(new SequenceAction(substActions));
                            }
                        }
                        // For each group, the pre-substitute step runs first, then every position
                        // of the group at once, then a step that unregisters the recorded entities
                        // when hiding before animation is off.
                        actions.Add(new SequenceAction( PreSubstituteAction(symbolGroup),
                                                        new ParallelAction(animActions),
                                                        new FuncIntervalAction(() =>
                                                        {
                                                            if (!_hideBeforeAnimation)
                                                            {
                                                                substitutedEntities.ForEach(e => e.Unregister());
                                                            }
                                                        })));
                    }

                    // Groups run in parallel with each other; with no groups, the else branch
                    // returns a zero-length action instead.
                    return new ParallelAction(actions);
                }
                else
                {
                    return new EmptyIntervalAction(0);
                }
        }
    }
}
