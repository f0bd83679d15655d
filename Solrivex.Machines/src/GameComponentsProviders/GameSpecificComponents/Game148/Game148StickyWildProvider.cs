/*
 * Keeps wild symbols stuck to the reels across free spins by chaining lazily built actions onto
 * four game state machine states. When the reels stop, "Sticky"/"Attach" groups from the spin
 * response become new wild entities, each one able to fly to the footer and refresh the free spins
 * counter. On free spins recovery, "Place" groups are rebuilt without that effect. After
 * acceleration completes, existing wilds glide from their previous cells to their new ones. Before
 * the end-of-free-spins popup, marked wilds hand their icon to the reel entity beneath and are
 * removed. All of these read and update one dictionary from flat reel position to wild entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using Pulse.Events;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    using Index = Pulse.Entities.Index;
    public class Game148StickyWildProvider : FlyActionHelper
    {
        private readonly ServiceContainer _container;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Maps a flat reel position to its wild entity. CreateStickyWild adds entries,
        /// MoveStickyWild re-keys them, and RemoveStickyWild and DisableFeature drop them.
        /// CreateStickyWild never gives a position that is already present a second wild.
        /// </summary>
        private Dictionary<int, Entity> _currentStickyMovingWilds;
        private PositionInterpolateSystemWithCache _positionInterpolateSystem;
        private RemoveComponentsSystem _frozenWildSystem;
        /// <summary>
        /// Component index of "Position", read as the start point of each move.
        /// </summary>
        private readonly Index _positionIndex;
        /// <summary>
        /// Component index of "DrawableIndex", written on the covered reel entity when a wild is
        /// shown.
        /// </summary>
        private readonly Index _drawIdIndex;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private UpdateEntityCacheSystem _updateEntityCacheSystem;
        private readonly IReelSoundModel _reelsSoundModel;
        protected MultiSceneReelsEngine reelEngine;
        private ITotalBetControllerProvider _totalBetControllerProvider;
        protected readonly SlotSession _slotSession;
        /// <summary>
        /// Marker component on every wild created here; the cache system watches it, and
        /// DisableFeature finds and removes wilds by it.
        /// </summary>
        private readonly string MarkerForWilds = "StikyMovingWildMarker";

        /// <summary>
        /// Services are resolved first because CreateSystems and AttachActionsToGameStateMachine,
        /// called last, read reelEngine and _gameStateMachine.
        /// </summary>
        public Game148StickyWildProvider(ServiceContainer container, List<int> drawableAnimationIndexes, string marker = "FrozenWild", bool animateIcon = true, int preFrozenActionDuration = 0, string iconShowState = "anim", bool pauseBgSound = false) : base(container)
        {
            _container = container;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Direct cast: an engine of any other type throws InvalidCastException here.
            reelEngine = (MultiSceneReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _slotSession = container.GetService<SlotSession>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _currentStickyMovingWilds = new Dictionary<int, Entity>();

            _positionIndex = reelEngine.EntityEngine.GetComponentIndex("Position");
            _drawIdIndex = reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");

            // The as cast yields null when the registered provider is not a multi-scene one.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _totalBetControllerProvider = container.GetService<ITotalBetControllerProvider>();

            CreateSystems();
            AttachActionsToGameStateMachine();
        }

        /// <summary>
        /// Registers three systems on the reel entity engine; UpdateOrder values 101, 501 and 502
        /// set their relative order in the engine update.
        /// </summary>
        protected virtual void CreateSystems()
        {
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(reelEngine.EntityEngine, reelEngine.InternalConfig, reelEngine.EntityCacheHolder)
            {
                UpdateOrder = 501
            };
            _positionInterpolateSystem.Register();

            _frozenWildSystem = new RemoveComponentsSystem(reelEngine.EntityEngine, MarkerForWilds, "AccelerationInterpolate", "BrakingCalculationInfo")
            {
                UpdateOrder = 101
            };
            _frozenWildSystem.Register();

            // Tracks only the marker component index, using AddAsEquitable for both modes.
            _updateEntityCacheSystem = new UpdateEntityCacheSystem(reelEngine.EntityEngine, reelEngine.EntityCacheHolder,
                new[]
                {
                    reelEngine.EntityEngine.GetComponentIndex(MarkerForWilds),
                },
                UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable)
            {
                UpdateOrder = 502
            };
            _updateEntityCacheSystem.Register();
        }

        /// <summary>
        /// Builds the stop-state action from groups with Type "Sticky" and SubType "Attach", one
        /// wild set per group with the collect effect. A null group list gives a zero-length
        /// action. The seeded EmptyIntervalAction(0) keeps the ParallelAction non-empty when no
        /// group matches.
        /// </summary>
        private AbstractAction StickyWildFeatureCreation()
        {
            var specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s =>
                !string.IsNullOrEmpty(s.Type) && s.Type == "Sticky" && s.SubType=="Attach");

            if (specialSymbolGroups == null)
                return new EmptyIntervalAction(0);

            var symbolActions = new List<AbstractAction> { new EmptyIntervalAction(0) };

            foreach (var symbolGroup in specialSymbolGroups)
            {
                // Null positions become -1, and a null SymbolId becomes 0.
                var positions = symbolGroup.Positions.Select(arg => arg ?? -1)?.ToList();

                symbolActions.Add(CreateStickyWild(positions, symbolGroup.SymbolId ?? 0, true));
            }

            return new ParallelAction(symbolActions);
        }

        /// <summary>
        /// Works like creation but for SubType "Place" and without particles, rebuilding wilds when
        /// free spins are restored.
        /// </summary>
        private AbstractAction StickyWildFeatureRecovery()
        {
            var specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s =>
                !string.IsNullOrEmpty(s.Type) && s.Type == "Sticky" && s.SubType == "Place");

            if (specialSymbolGroups == null)
                return new EmptyIntervalAction(0);

            var symbolActions = new List<AbstractAction> { new EmptyIntervalAction(0) };
            
            foreach (var symbolGroup in specialSymbolGroups)
            {
                var positions = symbolGroup.Positions.Select(arg => arg ?? -1)?.ToList();

                symbolActions.Add(CreateStickyWild(positions, symbolGroup.SymbolId ?? 0, false));
            }

            return new ParallelAction(symbolActions);
        }

        /// <summary>
        /// Pairs each "Place" group's PreviousPositions with its Positions by index and moves the
        /// wild found at each old position; all groups move in parallel.
        /// </summary>
        private AbstractAction StickyWildFeatureMoving()
        {
            var specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s =>
                !string.IsNullOrEmpty(s.Type) && s.Type == "Sticky" && s.SubType == "Place");

            if (specialSymbolGroups == null)
                return new EmptyIntervalAction(0);

            var symbolActions = new List<AbstractAction> { new EmptyIntervalAction(0) };

            foreach (var symbolGroup in specialSymbolGroups)
            {
                var oldPositions = symbolGroup.PreviousPositions.Select(arg => arg ?? -1)?.ToList();
                var newPositions = symbolGroup.Positions.Select(arg => arg ?? 1).ToList();

                symbolActions.Add(MoveStickyWild(oldPositions, newPositions, symbolGroup.SymbolId ?? 0));
            }

            return new ParallelAction(symbolActions);
        }

        /// <summary>
        /// Each builder is handed to a LazyAction as a method rather than a result, so actions are
        /// built from the response current when that state is entered. The feature runs before the
        /// existing enter action in the popup, recovery and stop states, and after it in
        /// WaitAccelerationComplete.
        /// </summary>
        protected virtual void AttachActionsToGameStateMachine()
        {
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(new LazyAction(DisableFeature),
                _gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction());

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(StickyWildFeatureRecovery),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());

            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(StickyWildFeatureCreation),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());

            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(StickyWildFeatureMoving));
        }

        /// <summary>
        /// For each index i, moves the wild at initialPos[i] to newPossition[i], so newPossition
        /// needs at least as many entries; old positions without a wild are skipped. The old key is
        /// removed while the action is built, but the new key is added only when the first step
        /// runs, replacing any wild recorded there. A wild moving from 7 to 12 leaves key 7 at once
        /// and appears under 12 when it starts moving.
        /// </summary>
        public AbstractAction MoveStickyWild(IList<int> initialPos, IList<int> newPossition, int symbolId)
        {
            if (initialPos == null || newPossition == null || _currentStickyMovingWilds == null)
                return new EmptyIntervalAction(0);

            var movementAction = new List<AbstractAction>();

            for (int i = 0; i < initialPos.Count; i++)
            {
                var actionsSequence = new List<AbstractAction>();
                var pos = initialPos[i];
                var newPos = newPossition[i];

                if (!_currentStickyMovingWilds.ContainsKey(pos))
                    continue;

                Entity entity = _currentStickyMovingWilds[pos];

                if (entity == null)
                    continue;

                _currentStickyMovingWilds.Remove(pos);

                var newLine = reelEngine.GetLineByPosition(newPos);
                var newReel = reelEngine.GetReelByPosition(newPos);
                var newOffset = reelEngine.InternalConfig.ReelsOffset[newReel];

                int duration = 70;
                // Wilds here carry draw id symbol id + 12, so subtracting 12 recovers the symbol
                // they show. With prevId 3 and symbolId 5, the transition animation is
                // "from_3_to_5".
                int prevId = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) - 12;

                actionsSequence.Add(new FuncIntervalAction(() =>
                {
                    if (_currentStickyMovingWilds.ContainsKey(newPos))
                    {
                        _currentStickyMovingWilds.Remove(newPos);
                    }

                    _currentStickyMovingWilds.Add(newPos, entity);

                    var initPosition = entity.Get<Vector2D>(_positionIndex);
                    // Target cell corner: x = symbol width × reel + reel offset X, rounded up; y =
                    // symbol height × line + offset Y. With width 200, reel 2 and offset X 30, x =
                    // 430.
                    var destPosition = new Vector2D(
                        (float) Math.Ceiling(reelEngine.ReelConfig.SymbolSizeByReel[newReel].X * newReel +
                                             newOffset.X),
                        reelEngine.ReelConfig.SymbolSizeByReel[newReel].Y * newLine + newOffset.Y);

                    var action = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = duration,
                        StartValue = initPosition,
                        EndValue = destPosition,
                        InterpolateFunction = Vector2D.LinearInterpolation,
                        TimeFunction = f => f * f / (2 * (f * f - f) + 1)
                    };

                    action.Begin();

                    // Switches the entity to the new symbol's draw id (symbolId + 12) and
                    // reattaches its icon before the transition animation starts.
                    Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, entity,
                        symbolId + 12);
                    Game141HelperComponent.AddIconToEntity(reelEngine, _iconResourceProvider, entity);

                    entity.AddComponent("TopLayerIcon", true);
                    entity.AddComponent("PositionInterpolate", action);

                    reelEngine.StartAnimation(entity, "from_" + prevId + "_to_" + symbolId);
                }, true));

                // Waits until the interpolation system as a whole is inactive, not just this
                // entity, so parallel moves run their final step together.
                actionsSequence.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));

                // After arrival, the wild leaves the top layer, and its reel, line and
                // position-in-reel components are rewritten for the new cell.
                actionsSequence.Add(new FuncIntervalAction(() =>
                {
                    reelEngine.StopAnimation(entity, "from_" + prevId + "_to_" + symbolId);

                    entity.RemoveComponent("TopLayerIcon");
                    entity.AddComponent("ReelIndex", newReel);
                    entity.AddComponent("LineIndex", newLine);
                    entity.AddComponent("PositionInReel", newLine);
                }, true));

                movementAction.Add(new SequenceAction(actionsSequence));
            }

            if (movementAction.Count == 0)
                return new EmptyIntervalAction(0);

            return new SequenceAction(new AbstractAction[]
            {
                new ParallelAction(movementAction),
            });
        }

        /// <summary>
        /// For each position not already holding a wild, builds and records a marked wild entity at
        /// once but registers and shows it only when its action runs. All steps sit in one
        /// SequenceAction, so with particles each wild's reveal, flight and counter update finish
        /// before the next wild starts.
        /// </summary>
        public AbstractAction CreateStickyWild(IList<int> position, int wildId, bool isNeeeParticles)
        {
            if (position == null)
                return new EmptyIntervalAction(0);

            List<AbstractAction> Actions = new List<AbstractAction>();


            for (int i = 0; i < position.Count; ++i)
            {
                int index = position[i];
                if (_currentStickyMovingWilds.ContainsKey(index))
                    continue;

                Entity originalEntity,
                    newEntity;

                int reel = reelEngine.GetReelByPosition(index);
                int line = reelEngine.GetLineByPosition(index);

                // First entity stopped in that cell, or null; it stays underneath and gets draw
                // index 8 when the wild is shown.
                originalEntity = reelEngine.GetReelStopedEntities(reel, line)?.FirstOrDefault();

                newEntity = reelEngine.CreateEntity(reel, line, wildId + 12,
                    _iconResourceProvider, MarkerForWilds);

                Vector2D offset = reelEngine.InternalConfig.ReelsOffset[reel];

                // Cell corner from symbol size times reel and line plus the reel offset, the same
                // formula as in MoveStickyWild but without rounding.
                newEntity.AddComponent("Position",
                    new Vector2D(reelEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + offset.X,
                        reelEngine.ReelConfig.SymbolSizeByReel[reel].Y * line + offset.Y));
                newEntity.AddComponent("NeedUpdate", true);
                newEntity.AddComponent("Visible", false);

                // The wild is recorded before its action runs, so a later group in the same
                // response that lists this position skips it.
                _currentStickyMovingWilds.Add(index, newEntity);

                Actions.Add(
                    new FuncIntervalAction(() =>
                    {
                        if(originalEntity!=null)
                            originalEntity.Set(_drawIdIndex, 8);

                        newEntity.Register();
                        newEntity.AddComponent("Visible", true);
                    }, true));


                if (isNeeeParticles)
                {
                    var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
                    var animNode = footer.FindById("glowFSAnimation");
                    var featureButtonHolder = footer.FindById("FeatureFSHolder");

                    var destPosition = GetDestinationMovingScenePosition(featureButtonHolder);

                    // The flight starts half a symbol in from the cell corner, at the symbol's
                    // centre, and ends at the footer "FeatureFSHolder" node. Its two parts run in
                    // sequence after the sound and anticipation step.
                    var collectTuple = CollectFromIconToMachineHolderWithStartOffset(
                        index,
                        destPosition,
                        new Vector2D(reelEngine.InternalConfig.SymbolSizeByReel[reel].X * 0.5f,
                            reelEngine.InternalConfig.SymbolSizeByReel[reel].Y * 0.5f),
                        0, false, false, "feature.scene");

                    Actions.Add(new FuncIntervalAction(() =>
                    {
                        // Calling Stop before Play restarts the shared sound when several wilds
                        // collect in a row.
                        _reelsSoundModel.GetSoundInstance("wild_collect")?.Stop();
                        _reelsSoundModel.GetSoundInstance("wild_collect")?.Play();

                        reelEngine.StartAnimation(newEntity, "anticipation");

                    }, true));

                    Actions.Add(collectTuple.Item1);
                    Actions.Add(collectTuple.Item2);

                    Actions.Add(new FuncIntervalAction(() =>
                    {
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim_FS"));

                            // Shows Count and Count + UsedCount, with null treated as 0: Count 8
                            // and UsedCount 2 display 8 and 10.
                            _totalBetControllerProvider.View.SetFreeSpinsMode(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count ?? 0,
                                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count ?? 0) +
                                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? 0),
                                _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long) _slotSession.TotalBet,
                                _slotSession.CurrentBet.CalculationType);

                    }, true));

                    Actions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("wild_collect")?.Stop();
                        reelEngine.StopAnimation(newEntity, "anticipation");

                    }, true));
                }
            }

            if (Actions.Count == 0)
                return new EmptyIntervalAction(0);

            return new SequenceAction(Actions);
        }

        /// <summary>
        /// Deferred removal: when run, it unregisters the wild at pos and drops its entry, and does
        /// nothing if pos holds no wild.
        /// </summary>
        public AbstractAction RemoveStickyWild(int pos)
        {
            return new FuncIntervalAction(() =>
            {
                if (_currentStickyMovingWilds.ContainsKey(pos))
                {
                    Entity entity = _currentStickyMovingWilds[pos];
                    entity.Unregister();
                    _currentStickyMovingWilds.Remove(pos);
                }
            }, true);
        }

        /// <summary>
        /// Builds one action that works through every marked entity. For each, it looks for a
        /// stopped reel entity in the same cell with a different draw id and moves the wild's icon
        /// node and draw id onto it. It then removes all marked entities and clears the position
        /// map.
        /// </summary>
        public AbstractAction DisableFeature()
        {
            var actions = new List<AbstractAction>();

            actions.Add(new FuncIntervalAction(() =>
            {
                var indexStickyWild = reelEngine.EntityEngine.GetComponentIndex(MarkerForWilds);
                var filter = reelEngine.EntityEngine.GetFilterByIndex(indexStickyWild);
                
                // ToList gives a snapshot, so the loop does not walk the engine's own collection
                // while components change.
                var mover = reelEngine.EntityEngine.GetEntities(filter)?.Array?.ToList();

                if (mover != null)
                {
                    foreach (Entity entity in mover)
                    {
                        var reel = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                        var line = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("LineIndex"));
                        var node = entity.Get<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        var drawId = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                        var replaceEntity = reelEngine.GetReelStopedEntities(reel, line, false)
                            .FirstOrDefault(arg =>
                                arg.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) !=
                                drawId);

                        // Without a differing entity beneath, the wild keeps its icon and is
                        // simply removed below.
                        if (replaceEntity != null)
                        {
                            entity.RemoveComponent("IconNode");
                            entity.RemoveComponent("NeedUpdate");
                            entity.RemoveComponent("IconValue");

                            replaceEntity?.AddComponent("IconNode", node);
                            replaceEntity?.AddComponent("DrawableIndex", drawId);
                            replaceEntity?.AddComponent("NeedUpdate", false);
                        }
                    }
                }

                reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, MarkerForWilds);

                _currentStickyMovingWilds.Clear();
            }, true));

            if (actions.Count == 0)
                return new EmptyIntervalAction(0);

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Yields groups whose Type equals marker, ignoring SubType; a null response or group list
        /// yields an empty sequence instead of null.
        /// </summary>
        public IEnumerable<SpecialSymbolGroup> GetSpecialSymbolsByMarker(ISpinResponse response, string marker) =>
            response == null || response.SpecialSymbolGroups == null
                ? Enumerable.Empty<SpecialSymbolGroup>()
                : response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker);
    }
}
