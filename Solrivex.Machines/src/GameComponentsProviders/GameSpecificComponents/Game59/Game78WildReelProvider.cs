/*
 * Builds the wild-reel substitution animation for the special symbol groups in the current
 * response. For each position in a group it creates a new entity at the stopped symbol's screen
 * position and registers it hidden. It then plays the substitute state if the icon has one, hides
 * the entities that were there, and records the new entity for removal. SubstituteAction handles
 * groups matching the marker first, then "SyncWildReel" groups, whose pre-substitute step runs
 * alongside their substitution. Created entities accumulate in a shared list that is unregistered
 * and cleared when the state machine's Accelerate state exits.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl.src.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.EntityComponents;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game78WildReelProvider : SubstituteIconProvider
    {
        #region Construction

        /// <summary>
        /// Holds entities created by BuildWildReelAction. They stay registered, and so stay on the
        /// reels, until Accelerate exits or RemoveCreatedEntities runs.
        /// </summary>
        List<Entity> _entitiesToRemove = new List<Entity>();
        public Game78WildReelProvider(
            ServiceContainer container,
            List<SubstituteIconItem> substituteSymbols,
            bool allowPartialSubstitution = false,
            string marker = "WildReel",
            string substituteStateName = "anim",
            System.Func<SubstituteIconItem, int?, int, bool> searchIconRule = null,
            bool takeFirstSubstituteIconIfNull = true,
            bool useInStrategy = false,
            bool hideBeforeAnimation = true,
            string soundName = null,
            bool playSubstituteSound = true)

            : base(container,
                   substituteSymbols,
                   allowPartialSubstitution,
                   marker,
                   substituteStateName,
                   searchIconRule,
                   takeFirstSubstituteIconIfNull,
                   useInStrategy,
                   hideBeforeAnimation,
                   soundName,
                   playSubstituteSound)
        {
            // After unregistering, the list is cleared so the next exit does not unregister the
            // same entities again.
            _gameStateMachine.Accelerate.Exited += () =>
            {
                foreach (var entity in _entitiesToRemove)
                    entity.Unregister();

                _entitiesToRemove.Clear();
            };
        }

        #endregion

        /// <summary>
        /// Returns a ParallelAction with one action per group, or a zero-length action when the
        /// list is null. An empty list gives an empty ParallelAction. isParallel decides whether
        /// PreSubstituteAction runs alongside the group's substitution or finishes before it.
        /// </summary>
        AbstractAction BuildWildReelAction(List<SpecialSymbolGroup> symbolGroups, string substituteStateName, bool isParallel = false)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            if (symbolGroups != null)
            {
                foreach (var symbolGroup in symbolGroups)
                {
                    List<AbstractAction> actionList = new List<AbstractAction>();

                    var substitutedEntities = new List<Entity>();

                    for (int i = 0; i < symbolGroup.Positions.Count; i++)
                    {
                        var position = symbolGroup.Positions[i];
                        // Positions are flat indexes laid out row by row across the reels. For
                        // example, with 5 reels, position 12 is reel 2, row 2.
                        var reelStart = (int)(position % ReelEngine.ReelConfig.ReelCount);
                        var rowStart = (int)(position / ReelEngine.ReelConfig.ReelCount);
                        var iconId = IconAnimationHelper.GetDrawIndexes(position.GetValueOrDefault()).FirstOrDefault();
                        

                        // The substitute is matched on the group's symbol id and its number of
                        // positions, so every position in a group gets the same substitute.
                        var substituteSymbol = _substituteSymbols.FirstOrDefault(x =>
                            _searchIconRule(x, symbolGroup.SymbolId, symbolGroup.Positions.Count));
                        if (_takeFirstSubstituteIconIfNull)
                        {
                            substituteSymbol = substituteSymbol ?? _substituteSymbols.First();
                        }

                        if (substituteSymbol != null)
                        {
                            var symbol = substituteSymbol.IconDescr;
                            // Long icons are keyed by the substitute's IconIndex divided by 100,
                            // using integer division. For example, 1203 looks up long icon 12.
                            // When nothing matches, count is 1.
                            var iconDescr = ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == symbol.IconIndex / 100);
                            int count = iconDescr?.Length ?? 1;
                            int symbolLength = symbol.Length;

                            // When the long icon fits within the substitute's length, partial
                            // substitution is off and originals are hidden first, the entity comes
                            // from the icon animation helper. Otherwise it is the first stopped
                            // entity at that reel and row. Only its position is used, to place the
                            // new entity.
                            var entity = count <= symbolLength && !_allowPartialSubstitution && _hideBeforeAnimation 
                                ? IconAnimationHelper.GetEntities(position.GetValueOrDefault()).FirstOrDefault()
                                : ReelEngine.GetStopedEntities(reelStart, rowStart, true).FirstOrDefault();
                            var hiddedEntity = IconAnimationHelper.GetEntities(position.GetValueOrDefault());
                            substitutedEntities.Add(entity);
                            var entityPosition = entity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex(ComponentNames.Position));

                            // If the long icon spans more cells than the substitute, every
                            // position draws the base icon. Otherwise position i draws a
                            // consecutive index; for example, base 500 at i = 2 draws 502.
                            int drawSymbolId = count > symbolLength ? 
                                symbol.IconIndex : symbol.IconIndex + i;

                            List<AbstractAction> actionsSeq = new List<AbstractAction>();

                            Entity entity2 = ReelEngineExtension.CreateEntity(ReelEngine, reelStart, rowStart, drawSymbolId, symbolGroup.Type);

                            var forAnim = _iconModel.GetAnimIcon(drawSymbolId);

                            // The entity gets its position and is set invisible before it is
                            // registered, so it cannot appear at a default spot before its
                            // animation starts.
                            actionsSeq.Add(new FuncIntervalAction(() => entity2.AddComponent(ComponentNames.Position, entityPosition)));
                            actionsSeq.Add(new FuncIntervalAction(() => entity2.AddComponent(ComponentNames.Visible, false)));
                            actionsSeq.Add(new FuncIntervalAction(() => entity2.Register()));

                            // Animates only if at least one animation icon has a state machine
                            // containing the requested state.
                            if (forAnim != null && forAnim.Any(icon => icon.StateMachine != null && icon.StateMachine.FindStateById(substituteStateName) != null))
                            {
                                actionsSeq.Add(new FuncIntervalAction(() =>
                                    ReelEngine.StartAnimation(entity2, substituteStateName), false));
                                actionsSeq.Add(new FuncIntervalAction(() => entity2.AddComponent(ComponentNames.Visible, true)));
                                // Originals are hidden 530 units into the animation. The second
                                // wait makes up the rest of the animation's duration, so
                                // StopAnimation falls at its end.
                                actionsSeq.Add(new EmptyIntervalAction(530));
                                if (_hideBeforeAnimation)
                                {
                                    actionsSeq.Add(new FuncIntervalAction(() => hiddedEntity.ForEach(x => x.AddComponent(ComponentNames.Visible, false))));
                                }
                                actionsSeq.Add(new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(entity2, substituteStateName) - 530));
                                actionsSeq.Add(new FuncIntervalAction(() =>
                                    ReelEngine.StopAnimation(entity2, substituteStateName)));

                                // Sound actions go into actionList, so they run in parallel with
                                // the position sequences rather than inside this one.
                                ProcessSubstitudeSymbolSounds(actionList, drawSymbolId);
                            }
                            else
                            {
                                // Without an animation the new entity is shown at once. Originals
                                // are hidden after the same 530-unit delay only when hiding is
                                // enabled.
                                actionsSeq.Add(new FuncIntervalAction(() => entity2.AddComponent(ComponentNames.Visible, true)));
                                if (_hideBeforeAnimation)
                                {
                                    actionsSeq.Add(new EmptyIntervalAction(530));
                                    actionsSeq.Add(new FuncIntervalAction(() => hiddedEntity.ForEach(x => x.AddComponent(ComponentNames.Visible, false))));
                                }
                            }
                            actionsSeq.Add(new UpdateEntityCacheAction(Container, entity2, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));

                            // The entity is tracked when the action is built, not when it runs, so
                            // cleanup reaches it even if the action is never played.
                            _entitiesToRemove.Add(entity2);

                            actionList.Add(new SequenceAction(actionsSeq));
                        }
                    }


                    // In parallel mode, the pre-substitute action, all position sequences and the
                    // final hide step start together. In sequence mode, each waits for the one
                    // before it.
                    if(isParallel)
                    {
                        actions.Add(new ParallelAction(PreSubstituteAction(symbolGroup),
                                                       new ParallelAction(actionList),
                                                       new FuncIntervalAction(() =>
                                                       {
                                                           // When originals are not hidden per position, the
                                                           // placement-source entities are hidden here instead.
                                                           if(!_hideBeforeAnimation)
                                                               substitutedEntities.ForEach(e => e.AddComponent(ComponentNames.Visible, false));
                                                       })));
                    } 
                    else 
                    {
                        actions.Add(new SequenceAction(PreSubstituteAction(symbolGroup),
                                                       new ParallelAction(actionList),
                                                       new FuncIntervalAction(() =>
                                                       {
                                                           if(!_hideBeforeAnimation)
                                                               substitutedEntities.ForEach(e => e.AddComponent(ComponentNames.Visible, false));
                                                       })));
                    }
                }

                return new ParallelAction(actions);
            }

            return new EmptyIntervalAction(0);

        }

        /// <summary>
        /// Plays marker groups first, then "SyncWildReel" groups, as one sequence; both always run,
        /// each possibly as a zero-length action.
        /// </summary>
        protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            var actions = new List<AbstractAction>();

            // With no SpecialSymbolGroups, both lists are null, and BuildWildReelAction turns each
            // into a zero-length action.
            var symbolGroups = CurrentResponse.SpecialSymbolGroups?.Where(p => p.Type == marker).ToList();
            var symbolGroupsWild = CurrentResponse.SpecialSymbolGroups?.Where(p => p.Type == "SyncWildReel").ToList();

            actions.Add(BuildWildReelAction(symbolGroups, substituteStateName));
            actions.Add(BuildWildReelAction(symbolGroupsWild, substituteStateName, true));

            return actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
        }
  



        /// <summary>
        /// Performs the same unregister-and-clear as the Accelerate exit handler.
        /// </summary>
        void RemoveCreatedEntities()
        {
            foreach (var entity in _entitiesToRemove)
                entity.Unregister();

            _entitiesToRemove.Clear();
        }
    }


}
