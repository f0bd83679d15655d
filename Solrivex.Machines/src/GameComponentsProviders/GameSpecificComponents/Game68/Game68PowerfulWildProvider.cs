/*
 * Builds the animated action tree that covers special symbols on the stopped reels with substitute
 * icons. The constructor gives the base provider one substitute item and its settings.
 * SubstituteAction reads the current response, or the current round while a respin is running, and
 * finds the special symbol groups for a marker. For each position it creates a new entity at the
 * old one's place, can hide what lies beneath it, plays the substitute state when the icon has
 * one, and updates the entity cache. Groups run in parallel, the positions within a group run in
 * parallel, and each position's steps run in sequence.
 */
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.Actions;
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Scene;
using Pulse.Actions.Interval;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game68
{
    /// <summary>
    /// Substitute provider that relies on the base class for symbol lookup, configuration fields
    /// and sound handling, and overrides only how the substitution is animated.
    /// </summary>
    internal class Game68PowerfulWildProvider : SubstituteIconProvider
    {
        /// <summary>
        /// Supplies exactly one substitute item, the state name "SpreadingWild" and the string
        /// "anim"; the meaning of each positional flag is set by the base constructor.
        /// </summary>
        public Game68PowerfulWildProvider(ServiceContainer container) : base(container,
        new List<SubstituteIconItem> { new SubstituteIconItem(2, 2, 1, 1) },
        false, "SpreadingWild", "anim", null, true, false, true, null, true, true)
        { }
        /// <summary>
        /// Returns one action for the marker, or an empty action when a running respin must not
        /// substitute or when there are no special symbols.
        /// </summary>
        protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            var res = CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            // While a respin is running, substitution is skipped unless _substituteOnRespin is
            // set.
            if (res != null && res.RespinStarted && !_substituteOnRespin)
            {
                return new EmptyIntervalAction();
            }
            // During a respin the symbols come from the current round, not from the whole
            // response.
            var specials = (res != null && res.RespinStarted) ? GetSpecialSymbolsByMarker(res.CurrentRound, marker).ToArray() : GetSpecialSymbolsByMarker(CurrentResponse, marker).ToArray();
           
            var actions = new List<AbstractAction>();
            if (specials != null && specials.Any())
            {
                // Collects every entity that has both a ReelIndex and a LineIndex once, before the
                // loop, so each position can scan the same array for entities to hide.
                var hiddenFilter = ReelEngine.EntityEngine.GetFilterByIndex(
                    ReelEngine.EntityEngine.GetComponentIndex("ReelIndex"),
                    ReelEngine.EntityEngine.GetComponentIndex("LineIndex"));
                var hiddenEntities = ReelEngine.EntityEngine.GetEntities(hiddenFilter).Array;
                foreach (var symbolGroup in specials)
                {
                    var substitutedEntities = new List<Entity>();
                    var entityActions = new List<AbstractAction>();
                    
                    for (int j = 0; j < symbolGroup.Positions.Count; j++)
                    {
                        var position = symbolGroup.Positions[j];
                        var reelId = (int)(position % ReelEngine.ReelConfig.ReelCount);
                        var lineId = (int)(position / ReelEngine.ReelConfig.ReelCount);
                        var drawId = IconAnimationHelper.GetDrawIndexes(position.GetValueOrDefault()).FirstOrDefault();
                        var substituteSymbol = _substituteSymbols.FirstOrDefault(x => _searchIconRule(x, symbolGroup.SymbolId, symbolGroup.Positions.Count));

                        if (_takeFirstSubstituteIconIfNull)
                        {
                            substituteSymbol = substituteSymbol ?? _substituteSymbols.First();
                        }
                        if (substituteSymbol != null)
                        {
                            var iconDescr = substituteSymbol.IconDescr;
                            // A long icon is matched when its IconIndex equals drawId / 100, for
                            // example drawId 1203 gives 12; with no match the length counts as 1.
                            var longIconDescr = ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
                            var substituteSymbolLength = longIconDescr != null ? longIconDescr.Length : 1;
                            var origSymbolLength = iconDescr.Length;
                            // When the substitute fits over the long icon, partial substitution is
                            // off and hiding is on, the animation helper's entity at that position
                            // is taken; otherwise the stopped reel entity is taken. Only its
                            // Position is reused.
                            var entity =
                                substituteSymbolLength <= origSymbolLength && !_allowPartialSubstitution && _hideBeforeAnimation
                                    ? IconAnimationHelper.GetEntities(position.GetValueOrDefault()).FirstOrDefault()
                                    : ReelEngine.GetStopedEntities(reelId, lineId, true).FirstOrDefault();
                            substitutedEntities.Add(entity);
                            var entityPosition = entity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));

                            // When the long icon is longer than the substitute, every position
                            // draws the base IconIndex; otherwise positions take consecutive
                            // indexes, so IconIndex 40 at j = 2 gives 42.
                            drawId = substituteSymbolLength > origSymbolLength ? iconDescr.IconIndex : iconDescr.IconIndex + j;

                            var currentActions = new List<AbstractAction>();
                            // The entity is created now, but its position, hidden state and
                            // registration are applied only when the sequence runs, because they
                            // are captured in closures.
                            var substitutionEntity = ReelEngine.CreateEntity(reelId, lineId, drawId, symbolGroup.Type);
                            var iconAnims = _iconModel.GetAnimIcon(drawId);
                            currentActions.Add(new FuncIntervalAction(() => { substitutionEntity.AddComponent("Position", entityPosition); }));
                            currentActions.Add(new FuncIntervalAction(() => { substitutionEntity.AddComponent("Visible", false); }));
                            currentActions.Add(new FuncIntervalAction(() => substitutionEntity.Register()));
                            // The animated path is used only if at least one icon animation has a
                            // state machine containing substituteStateName.
                            if (iconAnims != null && iconAnims.Any(icon => icon.StateMachine != null && icon.StateMachine.FindStateById(substituteStateName) != null))
                            {
                                if (_hideBeforeAnimation)
                                {
                                    var hiddenActions = new List<AbstractAction>();
                                    // Every entity at the same reel and line is hidden in
                                    // parallel. These entities join substitutedEntities while the
                                    // actions are being built, not when they run.
                                    for (int i = 0; i < hiddenEntities.Length; i++)
                                    {
                                        var hiddedEntity = hiddenEntities[i];
                                        if (hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("ReelIndex")) == reelId &&
                                            hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("LineIndex")) == lineId)
                                        {
                                            hiddenActions.Add(new FuncIntervalAction(() => { hiddedEntity.AddComponent("Visible", false); }));
                                            substitutedEntities.Add(hiddedEntity);
                                        }
                                    }
                                    currentActions.Add(new ParallelAction(hiddenActions));
                                }
                                // Order matters: the animation starts, the entity is shown, the
                                // step waits for the state's duration, and then the animation
                                // stops.
                                currentActions.Add(new FuncIntervalAction(() => { ReelEngine.StartAnimation(substitutionEntity, substituteStateName); }, false));
                                currentActions.Add(new FuncIntervalAction(() => { substitutionEntity.AddComponent("Visible", true); }));
                                currentActions.Add(new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(substitutionEntity, substituteStateName)));
                                currentActions.Add(new FuncIntervalAction(() => { ReelEngine.StopAnimation(substitutionEntity, substituteStateName); }));
                                // Hands entityActions to the sound helper, so any sound actions it
                                // adds run in parallel with the entity sequences of this group.
                                ProcessSubstitudeSymbolSounds(entityActions, drawId);
                            }
                            else
                            {
                                // Without a matching state the substitute is shown at once, after
                                // any hiding.
                                if (_hideBeforeAnimation)
                                {
                                    var hiddenActions = new List<AbstractAction>();
                                    for (int i = 0; i < hiddenEntities.Length; i++)
                                    {
                                        var hiddedEntity = hiddenEntities[i];
                                        if (hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("ReelIndex")) == reelId &&
                                            hiddedEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("LineIndex")) == lineId)
                                        {
                                            hiddenActions.Add(new FuncIntervalAction(() => { hiddedEntity.AddComponent("Visible", false); }));
                                            substitutedEntities.Add(hiddedEntity);
                                        }
                                    }
                                    currentActions.Add(new ParallelAction(hiddenActions));
                                }
                                 currentActions.Add(new FuncIntervalAction(() => { substitutionEntity.AddComponent("Visible", true); }));
                            }
                            // The substitute is added to the entity cache only after it becomes
                            // visible, as the last step of its sequence.
                            currentActions.Add(new UpdateEntityCacheAction(Container, substitutionEntity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));
                            entityActions.Add(new SequenceAction(currentActions));

                        }
                    }
                    // Each group runs its pre-substitute action first, then all its position
                    // actions, then a cleanup step. The replaced entities are unregistered only
                    // when hiding is off; with hiding on they stay registered but invisible.
                    actions.Add(new SequenceAction(
                        PreSubstituteAction(symbolGroup),
                        new ParallelAction(entityActions),
                        new FuncIntervalAction(() =>
                        {
                            if (!_hideBeforeAnimation)
                            {
                                substitutedEntities.ForEach(e => e.Unregister());
                            }
                        })));
                
                }
                // All groups animate at the same time.
                return new ParallelAction(actions);
            }
            return new EmptyIntervalAction();
        }
    }
}
