/*
 * Chains a spreading-wild animation onto the slot machine's stop state. When a spin stops, it
 * reads the response's special symbol groups whose type equals the marker. For each such group it
 * animates the source wild, flies a loaded scene from the source cell to every target cell, and
 * turns each target icon into the replace symbol. The constructor gathers engine, sound and
 * resource services, registers two entity systems keyed on the marker component, and wraps the
 * stop state's enter action. Stop actions collected while the animation tree is built run only
 * after all animations finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl.EntitySystems;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Autofac;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class InterpolateSpreadingWildAnimationProvider : GameComponentProvider
    {
        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        
        private readonly string _movingSceneName;
        private readonly string _soundName;

        private readonly UiSoundModel _uiSoundModel;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly UpdateEntityCacheMode _updateSoundEntityCacheMode;
        private readonly UpdateEntityCacheMode _updateAnimEntityCacheMode;
        /// <summary>
        /// Component index for "Position", looked up once so that source positions can be read from
        /// stopped entities.
        /// </summary>
        private readonly Index _positionIndex;
        /// <summary>
        /// Symbol id written into a target entity's DrawableIndex component. It is also used to
        /// check whether a target cell already holds that symbol.
        /// </summary>
        private readonly int _replaceSymbolId;

        public InterpolateSpreadingWildAnimationProvider(
            ServiceContainer container,
            int replaceSymbolId,
            UpdateEntityCacheMode updateAnimEntityCacheMode,
            UpdateEntityCacheMode updateSoundEntityCacheMode,
            String movingSceneName,
            String soundName,
            String marker)
            : base(container)
        {
            var gameService = container.GetService<IGameStateMachineProvider>();
            var gameStateMachine = gameService.GameStateMachine;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            var uiModelprovider = container.GetService<UiSoundModelProvider>();
            _uiSoundModel = uiModelprovider.UiSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _movingSceneName = movingSceneName;
            _soundName = soundName;

           
            var engineService = container.GetService<ISlotGameEngineProvider>();
            // Cast to the concrete engine so that the entity engine, reel config and icon
            // animation helper can be reached.
            _reelEngine = (global::ReelEngine.GameComponents.ReelsEngine)engineService.GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;

            var iconSoundModelProvider = container.GetService<IIconsSoundModelProvider>();
            _iconSoundModel = iconSoundModelProvider.IconsSoundModel;

            _updateAnimEntityCacheMode = updateAnimEntityCacheMode;
            _updateSoundEntityCacheMode = updateSoundEntityCacheMode;

            _positionIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");            
            _replaceSymbolId = replaceSymbolId;

            CreateSystems(marker);
            var stopState = gameStateMachine.Stop;

            // The original enter action, or an empty one if none was set, runs first. The
            // LazyAction defers building the spreading animation until it is reached, so it reads
            // the response that is current at that moment, not at construction.
            stopState.EnterAction = new SequenceAction(stopState.EnterAction ?? new EmptyIntervalAction(), new LazyAction(() =>
            {
                return SpreadingAction(gameStateMachine.CurrentResponse, marker);
            }));
        }

        private void CreateSystems(String marker)
        {
            // Both systems are given the marker, and the cache system watches only the marker
            // component index. They get adjacent update orders, 600 for the cache system and 601
            // for the removal system.
            var entityRemovalSystem = new EntityRemovalSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig, marker) { UpdateOrder = 601 };
            entityRemovalSystem.Register();
            var updateEntityCacheSystem = new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder, new Index[] { _reelEngine.EntityEngine.GetComponentIndex(marker) }, _updateAnimEntityCacheMode, _updateSoundEntityCacheMode) { UpdateOrder = 600 };
            updateEntityCacheSystem.Register();

        }

        /// <summary>
        /// Returns an empty action when the response has no usable groups. Otherwise it returns a
        /// sequence: all animations in parallel, then all collected stop actions in parallel.
        /// </summary>
        private AbstractAction SpreadingAction(ISpinResponse response, String marker)
        {
            var description = response.SpecialSymbolGroups;
            var specialGroups = description == null ? null : description.Where(p => p.Type == marker);

            if (specialGroups != null )
            {
                var animWildActions = new List<AbstractAction>();
                var stopAnimActions = new List<AbstractAction>();

                foreach (var symbol in specialGroups)
                {
                    // Groups missing a symbol id, target positions or previous positions are
                    // skipped without any effect.
                    if (symbol != null && symbol.SymbolId.HasValue && symbol.Positions != null && symbol.PreviousPositions != null)
                    {
                        int reel = (symbol.PreviousPositions.FirstOrDefault() % (int)_reelEngine.ReelConfig.ReelCount).Value;
                        int line = (symbol.PreviousPositions.FirstOrDefault() / (int)_reelEngine.ReelConfig.ReelCount).Value;

                        var entities = _reelEngine.GetStopedEntities(reel, line);
                        // The first stopped entity at the source cell supplies the start point. It
                        // is captured once and reused by every flight closure in this group.
                        var pos = entities.FirstOrDefault().Get<Vector2D>(_positionIndex);

                        // The source wild's animation and sound start at time zero, in parallel
                        // with the target sequences.
                        animWildActions.Add(GetAnimWildAction(symbol.PreviousPositions.FirstOrDefault().Value, symbol.SymbolId.Value));

                        // ToList evaluates this eagerly, so every moving scene is loaded and
                        // attached, and placeholder stop actions are collected, while the tree is
                        // built rather than when it plays.
                        var actions = symbol.Positions.Select((p, i) =>
                        {
                            var actionsInner = new List<AbstractAction>();
                            var movingScene = BuildMovingScene();
                            var toReel = (p % (int)_reelEngine.ReelConfig.ReelCount).Value;
                            var toLine = (p / (int)_reelEngine.ReelConfig.ReelCount).Value;
                            // Staggers the flights: the target at index i waits 1000 plus 30 times
                            // i, so the third target (i = 2) starts at 1060.
                            actionsInner.Add(new EmptyIntervalAction(1000 + i * 30));
                            // Entity positions are relative to the animated icons holder, so the
                            // holder's position is added to both ends of the flight to place the
                            // scene in slot-node space.
                            actionsInner.Add(new FuncIntervalAction(() => { movingScene.TransformModel.Position = pos + _gameResourceProvider.AnimIconsHolder.TransformModel.Position; }));
                            actionsInner.Add(new FuncIntervalAction(() => { movingScene.Visible = true; }));
                            actionsInner.Add(new PlaySoundAction(_uiSoundModel.FeatureSound));

                            var endPosEntity = _iconAnimationHelper.GetEntities(p.GetValueOrDefault()).FirstOrDefault();

                            // Built now, so the existence check inside runs at build time, and it
                            // may append a stop action to stopAnimActions.
                            var replaceAction = GetAnimPlaceholderAction(endPosEntity, stopAnimActions, toReel, toLine, _replaceSymbolId, marker);

                            // Three branches run together: a 350-long flight, the state-machine
                            // events, and the symbol swap after a 400 delay. The swap therefore
                            // starts just after the scene arrives, and the branch ends when the
                            // longest of the three ends.
                            actionsInner.Add(new ParallelAction(
                                FeatureMoveAction(movingScene, pos + _gameResourceProvider.AnimIconsHolder.TransformModel.Position, endPosEntity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position, 350),
                                new FuncIntervalAction(() =>
                                {
                                    // The events are sent as "default" then "anim", at the same
                                    // moment the flight begins.
                                    movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                    movingScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                }),
                                new SequenceAction(
                                    new EmptyIntervalAction(400),
                                    replaceAction)
                                )                           
                            );
                            // Each scene is hidden and detached once its own target has been
                            // swapped, so no scene stays on the slot node after its sequence.
                            actionsInner.Add(new FuncIntervalAction(() => 
                            {
                                movingScene.Visible = false;
                                _gameResourceProvider.SlotNode.RemoveChild(movingScene);
                            }
                            ));

                            return new SequenceAction(actionsInner);
                        }).ToList<AbstractAction>();

                        // This sits in the same parallel set as the flights, so the named reel
                        // sound is stopped and restarted at the start, once per group.
                        actions.Add(new FuncIntervalAction(new System.Action(() => { _reelsSoundModel.GetSoundInstance(_soundName).Stop(); _reelsSoundModel.GetSoundInstance(_soundName).Play(); })));
                        // The source icon's animation is stopped only in the final phase, after
                        // every flight and swap has finished.
                        stopAnimActions.Add(new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnIcon(symbol.PreviousPositions.FirstOrDefault().Value, "anim", false)));

                        animWildActions.AddRange(actions);
                    }
                }

                if (animWildActions.Any())
                {
                    return new SequenceAction(new ParallelAction(animWildActions), new ParallelAction(stopAnimActions));
                }
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Plays "anim" on the icon at the given flat position, together with that symbol's icon
        /// sound.
        /// </summary>
        private AbstractIntervalAction GetAnimWildAction(int position, int symbolId)
        {
            return new FuncIntervalAction(() =>
            {
                _iconAnimationHelper.StartAnimOnIcon(position, "anim", false);
                _iconSoundModel.GetIconSound(symbolId).Play();
            }
                );
        }

        /// <summary>
        /// If the engine already has an entity with this symbol id and marker at the cell, returns
        /// an empty action and adds no stop action. Otherwise the sequence swaps the drawable,
        /// starts "anim" and waits for its length, and a matching stop action is appended to
        /// stopActions.
        /// </summary>
        private AbstractAction GetAnimPlaceholderAction(Entity placeholderEntity, List<AbstractAction> stopActions, int reelPlaceholder, int linePlaceholder, int symbolId, String marker)          
        {
            var result = (AbstractAction)new EmptyIntervalAction();

            if(_reelEngine.GetEntity(reelPlaceholder, linePlaceholder, symbolId, marker) == null)
            {
                // The wait is lazy, so the animation duration is read only when reached, after the
                // animation has started.
                var actions = new List<AbstractAction>
                {
                    new FuncIntervalAction(() => { placeholderEntity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), _replaceSymbolId); }),
                    new FuncIntervalAction(() => { _reelEngine.StartAnimation(placeholderEntity, "anim"); }),
                    new LazyAction(() => new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(placeholderEntity, "anim")))
                };

                result = new SequenceAction(actions);
                stopActions.Add(new FuncIntervalAction(() => { _reelEngine.StopAnimation(placeholderEntity, "anim"); }));
            }

            return result;
        }

        /// <summary>
        /// Loads the moving scene by name, draws it above everything, and keeps it hidden until its
        /// flight begins. It is attached to the slot node immediately.
        /// </summary>
        private Node BuildMovingScene()
        {
            var featureScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_movingSceneName);
            featureScene.DrawOrder = int.MaxValue;
            featureScene.Visible = false;
            _gameResourceProvider.SlotNode.AddChild(featureScene);
            return featureScene;
        }

        /// <summary>
        /// Moves the scene linearly from start to end over the given duration. Each interpolated
        /// value is written straight to the scene's position through ValueChange.
        /// </summary>
        private AbstractAction FeatureMoveAction(Node featureScene, Vector2D startPosition, Vector2D endPosition, int duration)
        {
            var action = new InterpolateIntervalAction<Vector2D>
            {
                Duration = duration,
                StartValue = startPosition,
                EndValue = endPosition,
                InterpolateFunction = Vector2D.LinearInterpolation
            };

            action.ValueChange += p => { featureScene.TransformModel.Position = p; };
            return action;
        }
    }
}
