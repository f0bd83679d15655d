/*
 * Places sticky symbols over stopped reel cells and later clears them, turning the cells
 * underneath into value icons with text. The constructor resolves services and component indexes,
 * then registers two entity systems filtered on the "StickyMarker" component: one set up with the
 * acceleration and braking component names, one that updates the entity cache. CreateStickyIcons
 * creates and registers hidden marked entities at once, but returns an action that reveals them
 * only when it runs. HideStickyIcons unregisters every marked entity, removes it from the cache,
 * and rebuilds the stopped entities at the given positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
    public class Game167StickyComponent : IconTransformProviderBase
    {
        #region Fields

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ServiceContainer _container;
        private RemoveComponentsSystem _frozenWildSystem;
        private readonly Index _drawIdIndex;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private UpdateEntityCacheSystem _updateEntityCacheSystem;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Index _iconNodeIndex;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;

        private readonly Index _iconValueIndex;

        private readonly Node _gameNode;

        #endregion

        #region ctor

        public Game167StickyComponent(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = container.GetService<ISlotGame>().GameNode;

            _drawIdIndex = reelEngine.EntityEngine.GetComponentIndex(ComponentNames.DrawableIndex);
            _iconNodeIndex = reelEngine.EntityEngine.GetComponentIndex("IconNode");
            _reelIndex = reelEngine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = reelEngine.EntityEngine.GetComponentIndex("LineIndex");

            _iconValueIndex = reelEngine.EntityEngine.GetComponentIndex("IconValue");

            CreateSystems();
        }

        /// <summary>
        /// Shared tag for created entities, both systems' filters and the lookup in
        /// HideStickyIcons, so all of them must use the same string. Field initializers run before
        /// the constructor body, so the value is already set when the constructor calls
        /// CreateSystems.
        /// </summary>
        private readonly string StickyIconMarker = "StickyMarker";

        protected virtual void CreateSystems()
        {
            // The two UpdateOrder values, 101 and 502, set where each system runs in the engine's
            // update sequence.
            _frozenWildSystem = new RemoveComponentsSystem(reelEngine.EntityEngine, StickyIconMarker,
                ComponentNames.AccelerationInterpolate, ComponentNames.BrakingCalculationInfo)
            { UpdateOrder = 101 };
            _frozenWildSystem.Register();

            _updateEntityCacheSystem = new UpdateEntityCacheSystem(reelEngine.EntityEngine, reelEngine.EntityCacheHolder,
                new[] { reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker) },
                UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable)
            {
                UpdateOrder = 502
            };
            _updateEntityCacheSystem.Register();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Returns a zero-length action for null or empty input. Entities are created and
        /// registered now, but each becomes visible only when its step of the returned
        /// SequenceAction runs, and the steps run in list order.
        /// </summary>
        public AbstractAction CreateStickyIcons(List<Game167StickyInfo> stickyInfos)
        {
            if (stickyInfos == null || !stickyInfos.Any())
                return new EmptyIntervalAction(0);

            var transformIconActions = new List<AbstractAction>();

            foreach (var info in stickyInfos)
            {
                var reelIndex = reelEngine.GetReelByPosition(info.Position);
                var lineIndex = reelEngine.GetLineByPosition(info.Position);

                var oldEntity = reelEngine.GetReelStopedEntities(reelIndex, lineIndex, true).FirstOrDefault();

                var newEntity =
                    reelEngine.CreateEntity(reelIndex, lineIndex, info.SymbolId,
                        _iconResourceProvider, StickyIconMarker);

                var reelOffset = reelEngine.InternalConfig.ReelsOffset[reelIndex];
                newEntity.AddComponent(ComponentNames.Position,
                    new Vector2D(reelEngine.ReelConfig.SymbolSize.X * reelIndex + reelOffset.X,
                        reelEngine.ReelConfig.SymbolSize.Y * lineIndex + reelOffset.Y));
                newEntity.AddComponent(ComponentNames.IconValue, info.Value);

                newEntity.AddComponent(ComponentNames.NeedUpdate, true);
                // Kept hidden so the sticky symbol cannot appear before its action step runs.
                newEntity.AddComponent(ComponentNames.Visible, false);

                newEntity.Register();

                // Runs at playback time: shows the sticky symbol and switches the covered entity's
                // drawable to index 15.
                transformIconActions.Add(new FuncIntervalAction(() =>
                {
                    newEntity.AddComponent(ComponentNames.Visible, true);
                    oldEntity.AddComponent(ComponentNames.DrawableIndex, 15);
                }, true));
            }

            return new SequenceAction(transformIconActions);
        }

        /// <summary>
        /// With null or empty infos it returns early, so the existing sticky entities stay on
        /// screen.
        /// </summary>
        public void HideStickyIcons(List<Tuple<int, IconWithValues.MultiSceneIconValueDescription>> infos)
        {
            if (infos == null || !infos.Any())
                return;
            // ToList copies the filtered entities, so the loop is unaffected by later changes to
            // the filter's array.
            var stickyItems = reelEngine.EntityEngine
                .GetEntities(reelEngine.EntityEngine.GetFilterByName(StickyIconMarker)).Array.ToList();

            foreach (var entity in stickyItems)
            {
                entity.Unregister();
                // Each entity's cell is read from its own components, not from infos, so every
                // marked entity leaves the cache wherever it sits.
                var reelIndex = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                var lineIndex = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("LineIndex"));
                
                reelEngine.EntityCacheHolder.RemoveEntity(reelIndex, lineIndex, entity);
            }

            foreach (var info in infos)
            {
                var reelIndex = reelEngine.GetReelByPosition(info.Item1);
                var lineIndex = reelEngine.GetLineByPosition(info.Item1);

                var stopedEntities = reelEngine.GetReelStopedEntities(reelIndex, lineIndex, false);

                foreach (var entity in stopedEntities)
                {
                    // Each stopped entity in the cell gets drawable 11, the new value, a rebuilt
                    // icon and text taken from the value's number; NeedUpdate is set last, after
                    // all of these changes.
                    entity.AddComponent(ComponentNames.DrawableIndex, 11);
                    entity.AddComponent(ComponentNames.IconValue, info.Item2);
                    Game141.Game141HelperComponent.ReplaceEntityId(reelEngine, _iconResourceProvider, entity, 11);
                    Game141.Game141HelperComponent.AddIconToEntity(reelEngine, _iconResourceProvider, entity);
                    Game141.Game141HelperComponent.SetTextOnEntity(reelEngine.EntityEngine.GetComponentIndex("IconNode"), entity,
                        info.Item2.NumberValue.Value, info.Item1, null, "icon_txt");
                    entity.AddComponent(ComponentNames.NeedUpdate, true);
                }
            }
        }

        #endregion
    }
}
