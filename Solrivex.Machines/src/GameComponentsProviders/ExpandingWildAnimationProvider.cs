/*
 * Plays expanding-wild scene animations when the reels stop. The constructor registers entity
 * systems keyed on the marker component and clears leftover expand scenes when the Accelerate
 * state is entered. For Stop, it either puts a lazily built expand action before the Stop state's
 * existing enter action or, with useInStrategy, hands that action to the win-line strategy
 * provider. ExpandAllAction turns each special symbol group of the marker type into one loaded
 * scene, placed on its reel cell, that plays that row's expand state along with the symbol's
 * sound.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl.EntitySystems;
using Pulse.Entities;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Utils;
using Solrivex.Machines.Slots.ReelsEngine;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Fsm;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ExpandingWildAnimationProvider : GameComponentProvider
    {
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        /// <summary>
        /// Maps the symbol id found at a group's cell to the scene to load; ids not in the map fall
        /// back to the first entry.
        /// </summary>
        private readonly Dictionary<int, string> _scenesMap; 
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ServiceContainer _container;

        public ExpandingWildAnimationProvider(ServiceContainer container, Dictionary<int, string> scenesMap, string marker, bool useInStrategy = false) 
            : base(container)
        {
            _container = container;
            var gameStateMachineProvider = container.GetService<IGameStateMachineProvider>();
            _gameStateMachine = gameStateMachineProvider.GameStateMachine;

            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _scenesMap = scenesMap;
            var engineProvider = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>();
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)engineProvider.GameEngine;
            CreateSystems(marker);

            // Scenes added by ExpandAllAction carry Id = marker, so this finds each of them, hides
            // it and detaches it from the icon holder before the next spin runs.
            _gameStateMachine.Accelerate.Entered += () =>
            {
                var entities = _gameResourceProvider.SlotIconsHolder.FindAllById<Node>(marker);
                foreach (var entity in entities)
                {
                    entity.Visible = false;
                    _gameResourceProvider.SlotIconsHolder.RemoveChild(entity);
                }
            };


            // useInStrategy only decides where the expand action goes: into the strategy provider
            // on every Stop entry, or at the front of the Stop state's own enter action.
            if (useInStrategy)
            {
                _gameStateMachine.Stop.Entered += () => StopOnEntered(marker);
            }
            else
            {
                // LazyAction builds the expand action only when Stop is entered, so it reads the
                // current spin's response; the previous EnterAction runs after it, and a null one
                // is replaced by an EmptyIntervalAction.
                _gameStateMachine.Stop.EnterAction = new SequenceAction(
                    new LazyAction(() => new SequenceAction(ExpandAllAction(_gameStateMachine.CurrentResponse, marker))),
                    _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction()
                    );
            }
        }

        private void StopOnEntered(string marker)
        {
            // The registered IWinLineStrategyProvider has to be a
            // RegularWinLineWithSubstituteStrategyProvider for the assignment below to reach it.
            var strategy = _container.GetService<IWinLineStrategyProvider>() as RegularWinLineWithSubstituteStrategyProvider;
            var action = ExpandAllAction(_gameStateMachine.CurrentResponse, marker);
            // An EmptyIntervalAction (respin started or no SpecialSymbolGroups) is stored as null,
            // so the strategy receives either a real expand action or nothing.
            strategy.ExpandingAnimationAction = (action as EmptyIntervalAction) == null ? action : null;
        }

        void CreateSystems(string marker)
        {
            // This cache system has UpdateOrder 501, lower than the 601 given to the removal and
            // visibility-restore systems below.
            var updateEntitiesCacheSystem = new UpdateEntityCacheSystem(
             _reelEngine.EntityEngine,
             _reelEngine.EntityCacheHolder,
             new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) },
             UpdateEntityCacheMode.AddAsForeground, UpdateEntityCacheMode.AddAsForeground)
             { UpdateOrder = 501 };
            updateEntitiesCacheSystem.Register();

            var entityRemoveSystem = new EntityRemovalSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig, marker)
            { UpdateOrder = 601 };
            entityRemoveSystem.Register();

            var visibilitySystem = new VisibilityRestoreSystem(
             _reelEngine.EntityEngine,
             _reelEngine.EntityCacheHolder,
             _reelEngine.InternalConfig)
             { UpdateOrder = 601 };
            visibilitySystem.Register();
        }

        AbstractAction ExpandAllAction(ISpinResponse response, string marker)
        {
            // Reads the respin flag from the state machine's CurrentResponse, not from the
            // response argument; both callers pass CurrentResponse, so these match.
            var internalImpleResponse = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (internalImpleResponse != null && internalImpleResponse.RespinStarted)
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractIntervalAction>();
            var specialSymbolGroups = response.SpecialSymbolGroups;
            // A null SpecialSymbolGroups returns an EmptyIntervalAction, while a list with no
            // groups of this type returns an empty ParallelIntervalAction.
            var groups = specialSymbolGroups != null ? specialSymbolGroups.Where(p => p.Type == marker).ToList() : null;
            if (groups != null)
            {
                for (int i = 0; i < groups.Count; ++i)
                {
                    var actions2 = new List<AbstractIntervalAction>();
                    var group = groups[i];
                    // Each group needs at least one previous position with a value, since First
                    // throws when none has one.
                    var po = group.PreviousPositions.First(e => e.HasValue).GetValueOrDefault();
                    // Positions are flat and row-major across ReelCount reels: with 5 reels,
                    // position 12 gives reel 12 % 5 = 2 and row 12 / 5 = 2.
                    var xIndex = (int)(po % _reelEngine.ReelConfig.ReelCount);
                    var yIndex = (int)(po / _reelEngine.ReelConfig.ReelCount);

                    // ViewReels is indexed reel first, then row; the symbol id there picks both
                    // the scene and the sound.
                    var drawableAnimationIndex = response.ViewReels[xIndex][yIndex];
                    string sceneName;

                    if (!_scenesMap.TryGetValue(drawableAnimationIndex, out sceneName))
                    {
                        // If the map is empty, FirstOrDefault yields a default pair and sceneName
                        // is null.
                        sceneName = _scenesMap.FirstOrDefault().Value;
                    }

                    var entities = _reelEngine.GetStopedEntities(xIndex, yIndex);
                    var scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(sceneName);
                    // Tagging the scene with the marker is what lets the Accelerate handler find
                    // and remove it.
                    scene.Id = marker;

                    // The scene needs a state for the row the wild is on, e.g. "expand_2" for row
                    // 2; without one the scene is disposed and the group adds no action.
                    var state = scene.StateMachine.FindStateById("expand_" + yIndex);

                    if (state != null)
                    {
                        // Maximum DrawOrder, with the position taken from the first entity stopped
                        // at that cell.
                        scene.DrawOrder = int.MaxValue;
                        scene.TransformModel.Position = entities.FirstOrDefault().Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));
                        // In sequence: attach the scene, hide the stopped entities underneath,
                        // then play the state's enter action, while the symbol's sound starts
                        // alongside.
                        actions2.Add(new FuncIntervalAction( () => _gameResourceProvider.SlotIconsHolder.AddChild(scene), false));
                        actions2.Add(new FuncIntervalAction( () => entities.ForEach(_reelEngine.HideEntity), true));
                        actions2.Add((AbstractIntervalAction)state.EnterAction);
                        actions.Add(new ParallelIntervalAction(new SequenceIntervalAction(actions2), new FuncIntervalAction(() => _iconSoundModel.GetIconSound(drawableAnimationIndex).Play(""), false)));
                    }
                    else
                    {
                        scene.Dispose();
                    }
                }
                // Every group's expansion runs at the same time.
                return new ParallelIntervalAction(actions);
            }
            return new EmptyIntervalAction();
        }
    }
}
