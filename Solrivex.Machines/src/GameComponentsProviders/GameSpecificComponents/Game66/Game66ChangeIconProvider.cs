/*
 * Builds the timed action that swaps reel icons for new upgraded entities, for every special
 * symbol group whose type matches the given marker. First the "cells" scene gets a wave event and
 * the "lady" node gets a cast event. After a 1000 wait, all matching groups run in parallel.
 * Inside each group, one sequence per position creates, places and reveals a level-2 entity over
 * the old one, and plays the substitute animation if the level-2 icons define that state. The
 * _hideBeforeAnimation flag decides whether each old icon is hidden during its own sequence or all
 * old icons are hidden together after the group finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.ReelsEngine;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game66
{
    public class Game66ChangeIconProvider : SubstituteIconProvider
    {
        protected int _reelsCount;
        protected ReelEngine.GameComponents.ReelsEngine ReelsEngine;

        protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            var actions = new List<AbstractAction>();
            // The null-conditional makes a response without groups fall through to the zero-length
            // action at the end.
            var specialSymbolGroups = CurrentResponse.SpecialSymbolGroups?.Where(p => p.Type == marker)
                .ToList();

            if (specialSymbolGroups != null && specialSymbolGroups.Count > 0)
            {
                var subActions = new List<AbstractAction>();
                var game = _container.GetService<ISlotGame>();
                var gameNode = game.GameNode;
                var cellScene = gameNode.FindById("cells");

                subActions.Add(new FuncIntervalAction(() =>
                   cellScene.StateMachine.SendEvent(new ParamEvent<string>("wave_machine")), true));
                subActions.Add(new FuncIntervalAction(() =>
                   gameNode.FindById("lady").StateMachine.SendEvent(new ParamEvent<string>("cast")), true));

                foreach (var group in specialSymbolGroups)
                {
                    var groupActions = new List<AbstractAction>();
                    var substitutedEntities = new List<Entity>();

                    for (int i = 0; i < group.Positions.Count; i++)
                    {
                        var position = group.Positions[i];
                        var reel = (int)(position % ReelEngine.ReelConfig.ReelCount);
                        var line = (int)(position / ReelEngine.ReelConfig.ReelCount);

                        // Both lookups take the first entity at the same position. One is kept for
                        // the end-of-group hide and the other for the in-sequence hide.
                        var entity = IconAnimationHelper.GetEntities(position.GetValueOrDefault()).FirstOrDefault();
                        var hiddedEntity = IconAnimationHelper.GetEntities(position.GetValueOrDefault()).FirstOrDefault();
                        substitutedEntities.Add(entity);

                        // The old icon's screen position is copied so the new entity appears
                        // exactly over it.
                        Vector2D entityPosition = entity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex(ComponentType.Position.ToString()));

                        var upgradeLevel = 2;

                        List<AbstractAction> iconAnimationActions = new List<AbstractAction>();

                        // The new entity is created at the marker's type and level 2. Its
                        // animation icons are looked up for the same level.
                        var newEntity = ReelEngineExtension.CreateEntity(ReelEngine, reel, line, upgradeLevel, new string[] { group.Type });
                        var animIcons = _iconModel.GetAnimIcon(upgradeLevel);

                        iconAnimationActions.Add(new FuncIntervalAction(() => newEntity.AddComponent(ComponentType.Position.ToString(), entityPosition), true));

                        // The entity is registered hidden, so nothing shows before the animation
                        // or explicit reveal step makes it visible.
                        iconAnimationActions.Add(new FuncIntervalAction(() => newEntity.AddComponent(ComponentType.Visible.ToString(), false), true));

                        iconAnimationActions.Add(new FuncIntervalAction(() => newEntity.Register(), true));

                        // The animation branch is used only if at least one level-2 icon has a
                        // state machine with a state named substituteStateName. Otherwise the new
                        // icon just appears.
                        if (animIcons != null && animIcons.Any(icon =>
                            icon.StateMachine != null && icon.StateMachine.FindStateById(substituteStateName) != null))
                        {
                            iconAnimationActions.Add(new FuncIntervalAction(
                                () => ReelEngine.StartAnimation(newEntity, substituteStateName), false));

                            iconAnimationActions.Add(new FuncIntervalAction(
                                () => newEntity.AddComponent(ComponentType.Visible.ToString(), true), true));

                            if (_hideBeforeAnimation)
                            {
                                // The old icon is hidden a fixed 917 after the animation starts,
                                // so it stays on screen under the new one until then.
                                iconAnimationActions.Add(new EmptyIntervalAction(917));
                                iconAnimationActions.Add(new FuncIntervalAction(
                                    () => hiddedEntity.AddComponent(ComponentType.Visible.ToString(), false), true));
                            }

                            // The wait matches the entity's own animation length for this state,
                            // so StopAnimation comes after the animation has played.
                            iconAnimationActions.Add(new EmptyIntervalAction(
                                IconAnimationHelper.GetEntityAnimDuration(newEntity,
                                    substituteStateName)));
                            iconAnimationActions.Add(new FuncIntervalAction(
                                () => ReelEngine.StopAnimation(newEntity, substituteStateName), true));
                            // Sounds are added to groupActions when the action is built, so they
                            // run in parallel with the icon sequences rather than inside them.
                            ProcessSubstitudeSymbolSounds(groupActions, upgradeLevel);
                        }
                        else
                        {
                            iconAnimationActions.Add(new FuncIntervalAction(
                                () => newEntity.AddComponent(ComponentType.Visible.ToString(), true), true));

                            if (_hideBeforeAnimation)
                            {
                                iconAnimationActions.Add(new FuncIntervalAction(
                                    () => hiddedEntity.AddComponent(ComponentType.Visible.ToString(), false),
                                    true));
                            }
                        }

                        // Both cache update modes are Skip for the new entity.
                        iconAnimationActions.Add(new UpdateEntityCacheAction(Container, newEntity,
                            UpdateEntityCacheMode.Skip,
                            UpdateEntityCacheMode.Skip));

                        groupActions.Add(new SequenceAction(iconAnimationActions));
                    }
                    // Within a group, PreSubstituteAction runs first, then all positions animate
                    // at once. The last step hides the original icons only when they were not
                    // already hidden position by position.
                    actions.Add(
                        new SequenceAction(
                            PreSubstituteAction(group),
                            new ParallelAction(groupActions),
                            new FuncIntervalAction(() =>
                            {
                                if (!_hideBeforeAnimation)
                                {
                                    substitutedEntities.ForEach(e => e.AddComponent(ComponentType.Visible.ToString(), false));
                                }
                            }, true)
                            ));
                }

                var mainActions = new List<AbstractAction>
                {
                    new SequenceAction(subActions),
                    new EmptyIntervalAction(1000),
                    new ParallelAction(actions)
                };

                return new SequenceAction(mainActions);
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }
    }
}
