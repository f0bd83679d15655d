/*
 * Plays a spreading-wild effect once the reels stop. For each special symbol group of the
 * configured marker type in the spin response, a moving scene flies from the group's previous cell
 * to each of its new cells, and each target cell's icon is switched to the replacement symbol and
 * animated. The constructor registers two entity systems keyed on the marker and appends the
 * effect to the stop state's enter action. SpreadingAction builds the timeline when that state is
 * entered, using the other helpers for its pieces. Stop actions are gathered into a shared list
 * while building and run only after every flight and animation has finished.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;

using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

using System;
using System.Collections.Generic;
using System.Linq;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    internal class InterpolateSpreadingWildAnimationProvider : GameComponentProvider
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly string _movingSceneName;
        private readonly string _soundName;

        private readonly UiSoundModel _uiSoundModel;

        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly IIconsSoundModel _iconSoundModel;
        /// <summary>
        /// Cache modes are only forwarded to the UpdateEntityCacheSystem created in CreateSystems.
        /// </summary>
        private readonly reelengine.pcl.EntitySystems.UpdateEntityCacheMode _updateSoundEntityCacheMode;
        private readonly reelengine.pcl.EntitySystems.UpdateEntityCacheMode _updateAnimEntityCacheMode;
        /// <summary>
        /// Component index for "Position", resolved once here and used to read the start cell's
        /// coordinates.
        /// </summary>
        private readonly Index _positionIndex;
        /// <summary>
        /// Drawable index written into each target cell's entity when that cell does not already
        /// hold a marker entity.
        /// </summary>
        private readonly int _replaceSymbolId;

        public InterpolateSpreadingWildAnimationProvider(
            ServiceContainer container,
            int replaceSymbolId,
            reelengine.pcl.EntitySystems.UpdateEntityCacheMode updateAnimEntityCacheMode,
            reelengine.pcl.EntitySystems.UpdateEntityCacheMode updateSoundEntityCacheMode,
            string movingSceneName,
            string soundName,
            string marker)
        : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameResourceProvider = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider);
            _uiSoundModel = container.GetService<UiSoundModelProvider>().UiSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _movingSceneName = movingSceneName;
            _soundName = soundName;
            // The engine is obtained through the generic provider and cast via object to the
            // concrete ReelsEngine, whose entity engine, cache holder and icon helper the rest of
            // the class needs.
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)(object)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _updateAnimEntityCacheMode = updateAnimEntityCacheMode;
            _updateSoundEntityCacheMode = updateSoundEntityCacheMode;
            _positionIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
            _replaceSymbolId = replaceSymbolId;
            // Must run after _reelEngine and both cache modes are assigned, because the systems
            // are built from them.
            CreateSystems(marker);

            // The existing enter action (or an empty one) runs first. The LazyAction defers
            // building the effect until the stop state is entered, so CurrentResponse is read for
            // the spin that just ended rather than at construction.
            gameStateMachine.Stop.EnterAction = new SequenceAction(
                gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => SpreadingAction(gameStateMachine.CurrentResponse, marker))
            );
        }

        private void CreateSystems(string marker)
        {
            // Removal system runs with UpdateOrder 601 and the cache system with 600, so the two
            // always keep this relative order.
            var removeSystem = new EntityRemovalSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig, marker) { UpdateOrder = 601 };
            removeSystem.Register();
            var updateEntityCacheSystem = new reelengine.pcl.EntitySystems.UpdateEntityCacheSystem(
                _reelEngine.EntityEngine,
                _reelEngine.EntityCacheHolder,
                new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) },
                _updateAnimEntityCacheMode,
                _updateSoundEntityCacheMode
            )
            { UpdateOrder = 600 };
            updateEntityCacheSystem.Register();
        }

        private AbstractAction SpreadingAction(ISpinResponse response, string marker)
        {
            // A response with no special groups yields null here and falls through to the empty
            // action at the end.
            var specialSymbols = response.SpecialSymbolGroups?.Where(p => p.Type == marker);
            if (specialSymbols != null)
            {
                var animSpreadingWild = new List<AbstractAction>();
                var stopActions = new List<AbstractAction>();
                foreach (var symbol in specialSymbols)
                {
                    {
                        // Groups missing any of these fields are skipped. If every group is
                        // skipped, animSpreadingWild stays empty and no effect plays.
                        if (symbol?.SymbolId != null && symbol.Positions != null && symbol.PreviousPositions != null)
                        {
                            var initPos = symbol.PreviousPositions.FirstOrDefault();

                            var reelInitPlaceholder = (int)(initPos % _reelEngine.ReelConfig.ReelCount);
                            var lineInitPlaceholder = (int)(initPos / _reelEngine.ReelConfig.ReelCount);

                            var stopedMoveEntity = _reelEngine.GetStopedEntities(reelInitPlaceholder, lineInitPlaceholder, true);
                            // The flight's start point is the stopped entity's position at the
                            // group's first previous cell; the other previous positions are
                            // ignored.
                            var startPos = stopedMoveEntity.FirstOrDefault().Get<Vector2D>(_positionIndex);
                            // Animates the origin icon and plays its symbol sound. This runs in
                            // parallel with the flights, so it starts immediately.
                            animSpreadingWild.Add(GetAnimWildAction(symbol.PreviousPositions.FirstOrDefault().Value, symbol.SymbolId.Value));
                            var elem = 0;
                            foreach (var pos in symbol.Positions)
                            {
                                var moveActionList = new List<AbstractAction>();
                                // A fresh scene is loaded and attached, still hidden, for every
                                // target, at build time rather than when the action runs.
                                var featureAnimationScene = BuildMovingScene();

                                var reelPlaceholder = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                                var linePlaceHolder = (int)(pos / _reelEngine.ReelConfig.ReelCount);

                                // Staggers the flights by 30 per target: the first waits 1000, the
                                // second 1030, the third 1060.
                                moveActionList.Add(new EmptyIntervalAction(1000 + (elem * 30)));
                                // Entity positions are local to AnimIconsHolder, so the holder's
                                // offset is added to place the scene in slot-node space; the same
                                // offset is applied to both ends of the flight.
                                moveActionList.Add(new FuncIntervalAction(() => featureAnimationScene.TransformModel.Position = startPos + _gameResourceProvider.AnimIconsHolder.TransformModel.Position, doActionOnEnd: true));
                                moveActionList.Add(new FuncIntervalAction(() => featureAnimationScene.Visible = true, doActionOnEnd: true));
                                moveActionList.Add(new PlaySoundAction(_uiSoundModel.FeatureSound));

                                var placeHolderEntity = _iconAnimationHelper.GetEntities(pos.GetValueOrDefault()).FirstOrDefault();
                                var animPlaceholderAction = GetAnimPlaceholderAction(
                                    placeHolderEntity,
                                    stopActions,
                                    reelPlaceholder,
                                    linePlaceHolder,
                                    _replaceSymbolId,
                                    marker
                                );
                                // The flight lasts 350, and the cell's replacement animation
                                // starts after a 400 delay, so the icon swap begins just after the
                                // scene arrives.
                                moveActionList.Add(
                                    new ParallelAction(
                                        FeatureMoveAction(
                                            featureAnimationScene,
                                            startPos + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                                            placeHolderEntity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                                            350),
                                        new FuncIntervalAction(() =>
                                            {
                                                // "default" is sent before "anim", so the scene's
                                                // state machine always enters the animation state
                                                // from its default state.
                                                featureAnimationScene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
                                                featureAnimationScene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
                                            }
                                            , doActionOnEnd: true),
                                        new SequenceAction(
                                            new EmptyIntervalAction(400),
                                            animPlaceholderAction
                                        )
                                    )
                                );
                                // Once the flight and the cell animation are done, the scene is
                                // hidden and detached from SlotNode, undoing BuildMovingScene.
                                moveActionList.Add(new FuncIntervalAction(() =>
                                {
                                    featureAnimationScene.Visible = false;
                                    _gameResourceProvider.SlotNode.RemoveChild(featureAnimationScene);
                                },
                                doActionOnEnd: true));
                                animSpreadingWild.Add(new SequenceAction(moveActionList));
                                elem++;
                            }
                            // This sound action sits beside the flights in the same parallel
                            // group, so it does not wait for them. It stops the named sound and
                            // then starts it again.
                            animSpreadingWild.Add(
                                new FuncIntervalAction(
                                    () =>
                                    {
                                        _reelsSoundModel.GetSoundInstance(_soundName).Stop("");
                                        _reelsSoundModel.GetSoundInstance(_soundName).Play("");
                                    },
                                    doActionOnEnd: true
                                )
                            );
                            // Queued into stopActions, so the origin icon keeps animating until
                            // every parallel branch has finished.
                            stopActions.Add(
                                new FuncIntervalAction(
                                    () => _iconAnimationHelper.StopAnimOnIcon(symbol.PreviousPositions.FirstOrDefault().Value, "anim", false)
                                    ,
                                    doActionOnEnd: true
                                )
                            );
                        }
                    }
                }
                if (animSpreadingWild.Any())
                {
                    // Every flight, origin animation and sound runs together. The collected stop
                    // actions run only after the slowest of them completes.
                    return new SequenceAction(
                        new ParallelAction(animSpreadingWild),
                        new ParallelAction(stopActions)
                    );
                }
            }
            return new EmptyIntervalAction();
        }

        private AbstractIntervalAction GetAnimWildAction(int position, int symbolId)
        {
            return new FuncIntervalAction(() =>
            {
                _iconAnimationHelper.StartAnimOnIcon(position, "anim", false);
                _iconSoundModel.GetIconSound(symbolId).Play("");
            }
            , doActionOnEnd: true);
        }

        private AbstractAction GetAnimPlaceholderAction(Entity placeholderEntity, List<AbstractAction> stopActions, int reelPlaceholder, int linePlaceholder, int symbolId, string marker)
        {
            // If the cell already holds an entity with this symbol and marker, the empty action is
            // returned and no stop action is queued, so that cell is left untouched.
            AbstractAction result = new EmptyIntervalAction();

            var spreadSymbol = _reelEngine.GetEntity(reelPlaceholder, linePlaceholder, symbolId, marker);
            if (spreadSymbol == null)
            {

                var moveActionList = new List<AbstractAction>();
                moveActionList.Add(new FuncIntervalAction(() =>
                {
                    // Setting DrawableIndex swaps the cell's visual to the replacement symbol
                    // before its animation starts.
                    placeholderEntity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), _replaceSymbolId);
                },
                                doActionOnEnd: true));

                moveActionList.Add(new FuncIntervalAction(() => _reelEngine.StartAnimation(placeholderEntity, "anim"), doActionOnEnd: true));
                moveActionList.Add(
                    new LazyAction(
                        () => new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(
                            placeholderEntity,
                            "anim")
                        )
                    )
                );

                result = new SequenceAction(moveActionList);
                // Adds to the caller's shared list. The animation stops only in the final phase of
                // SpreadingAction, not at the end of this sequence.
                stopActions.Add(
                    new FuncIntervalAction(() => _reelEngine.StopAnimation(placeholderEntity, "anim")
                    ,
                    doActionOnEnd: true)
                );
            }

            return result;
        }

        private Node BuildMovingScene()
        {
            // The node is loaded by the scene name given to the constructor.
            var featureScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_movingSceneName);
            featureScene.DrawOrder = int.MaxValue;//чтобы перекрывали все элементы на барабанах
            featureScene.Visible = false;
            // Attached immediately but invisible. The move sequence shows it, then hides and
            // removes it.
            _gameResourceProvider.SlotNode.AddChild(featureScene);

            return featureScene;
        }

        private AbstractAction FeatureMoveAction(Node featureScene, Vector2D startPosition, Vector2D endPosition, int duration)
        {
            // Linearly interpolates between the two points over the given duration. Halfway
            // through, the position is the midpoint of start and end.
            var action = new InterpolateIntervalAction<Vector2D>()
            {
                Duration = duration,
                StartValue = startPosition,
                EndValue = endPosition,
                InterpolateFunction = Vector2D.LinearInterpolation
            };
            // Each interpolated value is written straight into the scene's transform. This handler
            // is the only thing that moves the scene during the flight.
            action.ValueChange += (Vector2D pos) =>
            {
                featureScene.TransformModel.Position = pos;
            };
            return action;
        }
    }
}
