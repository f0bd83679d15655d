/*
 * Plays the spreading wild animation whenever the game state machine enters its Stop state. The
 * constructor gathers the engine, sound and resource services, registers an entity removal system
 * and an entity cache system for the marker, and appends a lazily built action to the Stop state's
 * enter action. That action reads the current spin response. For each special symbol group of the
 * marker type, it animates the wild at its previous position. For each target position, it then
 * plays a directional moving scene from the wild, shows a placeholder icon and switches the cell's
 * drawable to the mapped symbol.
 */
using Autofac;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Utils;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Entities;
using Form = System.Tuple<int, int>;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class SpreadingWildAnimationProvider : GameComponentProvider
    {
        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly string _movingSceneName;
        private readonly string _soundName;
        private readonly string _spreadingIconAnimName;
        private readonly int _spreadingDelay;
        private readonly UiSoundModel _uiSoundModel;
        private readonly IconAnimationHelper _iconAnimationHelper;
        /// <summary>
        /// Maps a server symbol id to the drawable id written into each spread cell. The first
        /// entry is the fallback for ids that are not mapped.
        /// </summary>
        private readonly Dictionary<int, int> _symbolMap;
        private readonly UpdateEntityCacheMode _updateSoundEntityCacheMode;
        private readonly UpdateEntityCacheMode _updateAnimEntityCacheMode;
        /// <summary>
        /// Component index of entity positions, looked up once and reused for the wild entities and
        /// the placeholder entities.
        /// </summary>
        private readonly Index _positionIndex;

        /// <summary>
        /// marker chooses which special symbol groups are handled. It is also the component the
        /// cache system watches, the key given to the removal system and the tag passed when
        /// placeholders are created.
        /// </summary>
        public SpreadingWildAnimationProvider(ServiceContainer container, Dictionary<int, int> symbolMap,
            UpdateEntityCacheMode updateAnimEntityCacheMode, UpdateEntityCacheMode updateSoundEntityCacheMode,
            string movingSceneName, string spreadingIconAnimName, string soundName, string marker, int spreadingDelay = 0) : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _uiSoundModel = container.GetService<UiSoundModelProvider>().UiSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _movingSceneName = movingSceneName;
            _soundName = soundName;
            _reelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _symbolMap = symbolMap;
            _updateAnimEntityCacheMode = updateAnimEntityCacheMode;
            _updateSoundEntityCacheMode = updateSoundEntityCacheMode;
            _positionIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
            _spreadingIconAnimName = spreadingIconAnimName;
            _spreadingDelay = spreadingDelay;
            CreateSystems(marker);

            // The existing enter action runs first, or an empty one if there is none. LazyAction
            // delays building the spreading action until it runs, so it reads the response current
            // at that moment rather than the one present at construction.
            gameStateMachine.Stop.EnterAction = new SequenceAction(gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(), 
                new LazyAction(() => SpreadingAction(gameStateMachine.CurrentResponse, marker)));
        }

        private void CreateSystems(string marker)
        {
            // Removal gets update order 601 and the cache update gets 600, which fixes their order
            // relative to each other. Both are keyed by the marker.
            new EntityRemovalSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig, marker) { UpdateOrder = 601 }.Register();
            new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder, new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) },
                _updateAnimEntityCacheMode, _updateSoundEntityCacheMode) { UpdateOrder = 600 }.Register();
        }

        /// <summary>
        /// Returns one parallel action. For each group it holds the wild's show animation, one
        /// sequence per spread position and a sound restart, so all groups and positions animate
        /// together. With no matching groups, or no actions built, it returns an empty interval
        /// action.
        /// </summary>
        private AbstractAction SpreadingAction(ISpinResponse response, string marker)
        {
            var specialSymbolGroups = response.SpecialSymbolGroups?.Where(p => p.Type == marker);
            if (specialSymbolGroups != null)
            {
                var actionsList = new List<AbstractAction>();
                foreach (var specialSymbolGroup in specialSymbolGroups)
                {
                    // Groups that lack current or previous positions are skipped entirely.
                    if (specialSymbolGroup != null && specialSymbolGroup.Positions != null && specialSymbolGroup.PreviousPositions != null)
                    {
                        int symbolId;
                        // A null SymbolId is looked up as 0. If the id is not mapped, the value of
                        // the first map entry is used, which is 0 when the map is empty.
                        if (!_symbolMap.TryGetValue(specialSymbolGroup.SymbolId ?? 0, out symbolId))
                        {
                            symbolId = _symbolMap.FirstOrDefault().Value;
                        }

                        // animation of wild position
                        var wildPosition = specialSymbolGroup.PreviousPositions.FirstOrDefault();
                        // Without a previous position there is no wild to spread from, so the
                        // group adds no actions.
                        if (!wildPosition.HasValue)
                        {
                            continue;
                        }
                        var reelWild = (int)(wildPosition % _reelEngine.ReelConfig.ReelCount).Value;
                        var lineWild = (int)(wildPosition / _reelEngine.ReelConfig.ReelCount).Value;

                        // The wild's stopped entity gives the offset for every moving scene in
                        // this group. Its position is read now, when the action is built, not when
                        // it runs.
                        var spreadingEntity = _reelEngine.GetStopedEntities(reelWild, lineWild).FirstOrDefault();
                        var spreadingPosition = spreadingEntity.Get<Vector2D>(_positionIndex);

                        actionsList.Add(GetAnimWildAction(specialSymbolGroup.PreviousPositions.FirstOrDefault().Value));
                        // animation of spreading placeholders
                        foreach (var position in specialSymbolGroup.Positions)
                        {
                            var actions = new List<AbstractAction>();
                            // moving scene's action
                            var scene = BuildMovingScene();

                            // placeholder position
                            var reelPlaceholder = (int)(position % _reelEngine.ReelConfig.ReelCount).Value;
                            var linePlaceholder = (int)(position / _reelEngine.ReelConfig.ReelCount).Value;

                            // animation position
                            var scenePosition = GetAnimationScenePosition(lineWild, reelWild, linePlaceholder, reelPlaceholder);

                            // animation transform position
                            var sceneState = scene?.StateMachine.FindStateById($"anim_{scenePosition}");
                            // Positioning, showing and the feature sound happen only when the
                            // scene has a state for this direction.
                            if (sceneState != null)
                            {
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    // The scene position is the wild's position shifted by the
                                    // icon holder's world position, read when this step runs.
                                    scene.TransformModel.Position = spreadingPosition + _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
                                }));

                                actions.Add(new FuncIntervalAction(() => { scene.Visible = true; }));
                                actions.Add(new PlaySoundAction(_uiSoundModel.FeatureSound));
                            }

                            // The wild's spreading animation starts alongside an empty wait of
                            // _spreadingDelay, so the placeholder part waits at least that long.
                            if (!string.IsNullOrEmpty(_spreadingIconAnimName))
                            {
                                actions.Add(new ParallelAction(
                                    new FuncIntervalAction(() => { _iconAnimationHelper.StartAnimOnEntity(spreadingEntity, _spreadingIconAnimName, false);}),
                                    new EmptyIntervalAction(_spreadingDelay)));
                            }

                            // placeholder animation
                            var placeholderEntity = _iconAnimationHelper.GetEntities(position.GetValueOrDefault()).FirstOrDefault();

                            // The entity currently shown at the target cell. Its position and
                            // enumeration index seed the placeholder.
                            var animPlaceholderAction = GetAnimPlaceholderAction(placeholderEntity, reelPlaceholder, linePlaceholder, symbolId, marker);

                            // The direction state's enter action and the placeholder show run
                            // together. Without a scene state, an empty action takes the enter
                            // action's place.
                            actions.Add(new ParallelAction(sceneState != null ? sceneState.EnterAction : new EmptyIntervalAction(), animPlaceholderAction));
                            // After both finish, the target cell is switched to the mapped symbol
                            // by writing its DrawableIndex.
                            actions.Add(new FuncIntervalAction(() => placeholderEntity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), symbolId)));
                            if (scene != null)
                            {
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    scene.Visible = false;
                                    // Hiding and detaching the scene undoes the AddChild done in
                                    // BuildMovingScene.
                                    _gameResourceProvider.SlotNode.RemoveChild(scene, ComponentRemoveMode.Remove);
                                }));
                            }

                            actionsList.Add(new SequenceAction(actions));
                        }

                        // Runs in parallel with the group's other actions. The named reel sound is
                        // stopped and then played, so it restarts from the beginning.
                        actionsList.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance(_soundName).Stop();
                            _reelsSoundModel.GetSoundInstance(_soundName).Play();
                        }));
                    }
                }

                if (actionsList.Any())
                {
                    return new ParallelAction(actionsList);
                }
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Starts the show animation of the wild icon at the flattened position index.
        /// </summary>
        private AbstractIntervalAction GetAnimWildAction(int position)
        {
            return new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(position, "show", false));
        }

        /// <summary>
        /// Returns an empty action when an entity for this cell, symbol and marker already exists,
        /// so no duplicate placeholder is made. Otherwise it registers a hidden placeholder that
        /// copies the target's position and enumeration index. It then returns a sequence that
        /// shows the placeholder, starts its show animation and waits for that animation's
        /// duration.
        /// </summary>
        private AbstractIntervalAction GetAnimPlaceholderAction(Entity placeholderEntity, int reelPlaceholder, int linePlaceholder, int symbolId, string marker)
        {
            AbstractIntervalAction animAction = new EmptyIntervalAction();
            var position = placeholderEntity.Get<Vector2D>(_positionIndex);
            var enumerationIndex = placeholderEntity.Get<uint>(_reelEngine.EntityEngine.GetComponentIndex("EnumerationIndex"));
            var entity = _reelEngine.GetEntity(reelPlaceholder, linePlaceholder, symbolId, marker);
            if (entity == null)
            {
                var actions = new List<AbstractIntervalAction>();
                var placeholder = _reelEngine.CreateEntity(reelPlaceholder, linePlaceholder, symbolId, marker);
                placeholder.AddComponent("Position", new Vector2D(position.X, position.Y));
                // Registered invisible; the placeholder only becomes visible when the returned
                // sequence runs, not when the action is built.
                placeholder.AddComponent("Visible", false);
                placeholder.AddComponent("EnumerationIndex", enumerationIndex);
                placeholder.AddComponent("ToRemoveIndex", true);
                placeholder.Register();

                actions.Add(new FuncIntervalAction(() => { placeholder.AddComponent("Visible", true); }));
                actions.Add(new FuncIntervalAction(() => _reelEngine.StartAnimation(placeholder, "show"), false));
                // The wait length is measured when the action is built, from the placeholder's
                // show animation.
                actions.Add(new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(placeholder, "show")));
                animAction = new SequenceIntervalAction(actions);
            }

            return animAction;
        }

        private Pulse.Scene.Node BuildMovingScene()
        {
            if (string.IsNullOrEmpty(_movingSceneName))
            {
                return null;
            }

            var scene = _slotContentManagerProvider.GetSlotContentManager().Load<Pulse.Scene.Node>(_movingSceneName);
            // Maximum draw order puts the scene above everything else on the slot node. It stays
            // hidden until its sequence positions it.
            scene.DrawOrder = int.MaxValue;
            scene.Visible = false;
            _gameResourceProvider.SlotNode.AddChild(scene);
            return scene;
        }

        /// <summary>
        /// Keys are (reel offset, line offset) from the wild to the target. Only the eight
        /// neighbours are mapped, numbered 1 to 8 clockwise from (1, -1), and any other offset
        /// throws KeyNotFoundException.
        /// </summary>
        private int GetAnimationScenePosition(int lineWild, int reelWild, int linePlaceholder, int reelPlaceholder)
        {
            var positionMap = new Dictionary<Form, int>
            {
                {new Form(1, -1), 1},
                {new Form(1, 0), 2},
                {new Form(1, 1), 3},
                {new Form(0, 1), 4},
                {new Form(-1, 1), 5},
                {new Form(-1, 0), 6},
                {new Form(-1, -1), 7},
                {new Form(0, -1), 8},
            };

            return positionMap[new Form(reelPlaceholder - reelWild, linePlaceholder - lineWild)];
        }
    }
}
