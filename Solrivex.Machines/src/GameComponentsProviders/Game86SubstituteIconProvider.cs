/*
 * Turns marked special-symbol groups on the stopped reels into timed substitution animations.
 * SubstituteAction reads the groups from the current spin response, or from the current round once
 * a respin has started. For each position it plays a "wild" animation on the entity already there,
 * creates and reveals a replacement entity, and then updates the entity cache. Positions within a
 * group run in parallel after the group's pre-action and a restart of the "spreadingWild" sound,
 * and separate groups run in parallel with each other.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.Actions;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.ReelsEngine;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game86SubstituteIconProvider: SubstituteIconProvider
    {
        /// <summary>
        /// Set from the regular-spins sound model, and used to restart the "spreadingWild" sound at
        /// the start of every group.
        /// </summary>
        protected readonly IReelSoundModel _iconSoundModel;
        
        /// <summary>
        /// Passes every option to the base provider unchanged; only the sound model lookup is added
        /// here.
        /// </summary>
        public Game86SubstituteIconProvider(ServiceContainer container, List<SubstituteIconItem> substituteSymbols,
            bool allowPartialSubstitution = false,
            string marker = "substituteIconGroup", string substituteStateName = "anim",
            System.Func<SubstituteIconItem, int?, int, bool> searchIconRule = null,
            bool takeFirstSubstituteIconIfNull = true,
            bool useInStrategy = false, bool hideBeforeAnimation = true,
            string soundName = null,
            bool playSubstituteSound = false,
            bool substituteOnRespin = false)
            : base(container, substituteSymbols,
                    allowPartialSubstitution, marker, substituteStateName, searchIconRule,
                    takeFirstSubstituteIconIfNull, useInStrategy, hideBeforeAnimation, soundName, playSubstituteSound, substituteOnRespin)
        {
            // The `as` cast gives null when the regular-spins model is not a ReelSoundModel.
            _iconSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel as ReelSoundModel;
        }
        
        /// <summary>
        /// Only builds the action tree; nothing on the reels changes until the returned action
        /// runs.
        /// </summary>
        protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            // The cast gives null when the response carries no respin data, so that case is
            // treated as an ordinary spin.
            var respinNetState = CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            // Once a respin has started, substitution is skipped unless substituteOnRespin was
            // enabled.
            if (respinNetState != null && respinNetState.RespinStarted && !_substituteOnRespin) 
            {
                return new EmptyIntervalAction(0);
            }
            
            // During a started respin, only the symbols of the current round are taken, not those
            // of the whole response.
            var symbolGroups = (respinNetState != null && respinNetState.RespinStarted)
                ? GetSpecialSymbolsByMarker(respinNetState.CurrentRound, marker).ToArray()
                : GetSpecialSymbolsByMarker(CurrentResponse, marker).ToArray();
            // When there are no marked groups, control falls through to the zero-length action at
            // the end.
            if (symbolGroups != null && symbolGroups.Any())
            {
                var resultAction = new List<AbstractAction>();
                foreach (var symbolGroup in symbolGroups)
                {
                    // substitudeActions holds one sequence per position, and these run in
                    // parallel. substitutedEntities keeps the original entities so the group can
                    // hide them at the end.
                    List<AbstractAction> substitudeActions = new List<AbstractAction>();
                    var substitutedEntities = new List<Entity>();
                    for (int index = 0; index < symbolGroup.Positions.Count; index++)
                    {
                        var pos = symbolGroup.Positions[index];
                        // Positions are flat indexes laid out row by row. With a reel count of 5,
                        // position 12 gives reel 12 % 5 = 2 and row 12 / 5 = 2.
                        var reel = (int) ( pos % ReelEngine.ReelConfig.ReelCount );
                        var row = (int) ( pos / ReelEngine.ReelConfig.ReelCount );
                        // The draw index is divided by 100 below to get an icon index, so draw
                        // index 1203 matches the long icon with index 12.
                        var drawId = IconAnimationHelper.GetDrawIndexes(pos ?? default(int)).FirstOrDefault();
                        // Takes the first substitute item the rule accepts. The rule receives 20
                        // and the number of positions in the group.
                        var icon = _substituteSymbols.FirstOrDefault(x => _searchIconRule(x, 20,  symbolGroup.Positions.Count));
                        if (_takeFirstSubstituteIconIfNull)
                        {
                            icon = icon ?? _substituteSymbols.First();
                        }
                        if (icon != null)
                        {
                            var iconDescr = icon.IconDescr;
                            // Looks up the long-icon description of the symbol underneath. An
                            // ordinary icon has no entry, so its length counts as 1.
                            var partitalIconDescr =
                                ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId/100);
                            var partitalIconLength = partitalIconDescr?.Length ?? 1;
                            var symbolGroupLength = iconDescr.Length;
                            // Takes the entity from the animation helper only when the icon
                            // underneath is no longer than the substitute, partial substitution is
                            // off, and hiding before animation is on. In every other case it takes
                            // the stopped reel entity at this reel and row.
                            var stoppedEntity = partitalIconLength <= symbolGroupLength && !_allowPartialSubstitution
                                && _hideBeforeAnimation
                                    ? IconAnimationHelper.GetEntities(pos ?? default(int)).FirstOrDefault()
                                    : ReelEngine.GetStopedEntities(reel, row, true).FirstOrDefault();

                            var hiddedEntity = IconAnimationHelper.GetEntities(pos ?? default(int)).FirstOrDefault();
                            substitutedEntities.Add(stoppedEntity);
                            // The new entity is placed at the exact position of the entity it
                            // replaces.
                            var entityPosition = stoppedEntity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));
                            // If the icon underneath is longer than the substitute, every position
                            // uses the base icon index. Otherwise each position takes its own
                            // segment, so with base index 40 the third position (index 2) gets 42.
                            drawId = partitalIconLength > symbolGroupLength
                                ? iconDescr.IconIndex
                                : iconDescr.IconIndex + index;
                            var substituteActionList = new List<AbstractAction>();
                            // The entity and the other per-position values are declared inside the
                            // loop, so each lambda below captures its own copies.
                            var entity = ReelEngine.CreateEntity(reel, row, drawId,
                                new[] {symbolGroup.Type});
                            var icons = _iconModel.GetAnimIcon(drawId);
                            // The new entity gets its position and stays invisible until it is
                            // registered, so it cannot show before the wild animation has played.
                            substituteActionList.Add(new FuncIntervalAction(
                                () => entity.AddComponent("Position", entityPosition)));
                            substituteActionList.Add(
                                new FuncIntervalAction(() => entity.AddComponent("Visible", false)));
                            substituteActionList.Add(new FuncIntervalAction(
                                () => entity.Register()));
                            // KeepLastAnimationFrame holds the final wild frame, and the empty
                            // interval waits out the animation's duration.
                            substituteActionList.Add(new FuncIntervalAction(
                                () => this.ReelEngine.StartAnimation(stoppedEntity, "wild"), false));
                            substituteActionList.Add(new FuncIntervalAction(
                                () => stoppedEntity.AddComponent("KeepLastAnimationFrame", true)));
                            substituteActionList.Add( new EmptyIntervalAction(
                                IconAnimationHelper.GetEntityAnimDuration(stoppedEntity, "wild")));

                            // The substitute animation state is played only when some animation
                            // node of the new icon defines it; otherwise the entity is simply made
                            // visible.
                            if (icons != null && icons.Any(node => node.StateMachine != null &&
                                                                  node.StateMachine.FindStateById(
                                                                      substituteStateName) != null))
                            {
                                substituteActionList.Add(new FuncIntervalAction(
                                    () => this.ReelEngine.StartAnimation(entity, substituteStateName), false));
                                substituteActionList.Add(new FuncIntervalAction(
                                    () => entity.AddComponent("Visible", true)));
                                
                                if (_hideBeforeAnimation)
                                {
                                    substituteActionList.Add(
                                        new FuncIntervalAction(
                                            () => hiddedEntity.AddComponent("Visible", false)));
                                }
                                
                                substituteActionList.Add(
                                    new EmptyIntervalAction(
                                        IconAnimationHelper.GetEntityAnimDuration(entity, substituteStateName)));
                                substituteActionList.Add(new FuncIntervalAction(
                                    () => this.ReelEngine.StopAnimation(entity, substituteStateName)));
                                
                                // The sound actions are added to the group's parallel list, not to
                                // this sequence, so they run alongside the position sequences.
                                ProcessSubstitudeSymbolSounds(substitudeActions, drawId);
                            }
                            else
                            {
                                substituteActionList.Add(new FuncIntervalAction(
                                    () => entity.AddComponent("Visible", true)));
                                
                                if (_hideBeforeAnimation)
                                {
                                    substituteActionList.Add(
                                        new FuncIntervalAction(
                                            () => hiddedEntity.AddComponent("Visible", false)));
                                }
                            }

                            // Stops the wild animation on the original entity and drops the held
                            // frame.
                            substituteActionList.Add(new FuncIntervalAction(
                                () => ReelEngine.StopAnimation(stoppedEntity, "wild")));
                            substituteActionList.Add(new FuncIntervalAction(
                                () => stoppedEntity.RemoveComponent("KeepLastAnimationFrame")));

                            // Puts the new entity into the entity cache in Replace mode.
                            substituteActionList.Add(new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
                            substitudeActions.Add(new SequenceAction(substituteActionList));
                        }
                    }

                    // The sound is stopped and then played so that it restarts for each group. The
                    // original entities are hidden only after all positions finish, and only when
                    // they were not hidden earlier.
                    resultAction.Add(new SequenceAction(
                        PreSubstituteAction(symbolGroup),
                        new StopSoundAction(_iconSoundModel.GetSoundInstance("spreadingWild")),
                        new PlaySoundAction(_iconSoundModel.GetSoundInstance("spreadingWild")),
                        new ParallelAction(substitudeActions),
                        new FuncIntervalAction(() =>
                        {
                            if (!_hideBeforeAnimation)
                            {
                                substitutedEntities.ForEach( e => e.AddComponent("Visible", false));
                            }
                        })));
                }

                // All groups animate at the same time.
                return new ParallelAction(resultAction);
            }

            return new EmptyIntervalAction(0);
        }
    }
}
