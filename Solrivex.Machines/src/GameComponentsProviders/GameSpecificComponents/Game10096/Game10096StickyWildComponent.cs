/*
 * Places sticky wild overlays at the start of free spins and on initial state entry. The
 * constructor adds a lazily built action to the end of the BeginFreeSpinsPopup and Init enter
 * actions. It also registers two entity systems keyed on the "FrozenWilds" component. When the
 * action runs, CreateFrozenReels reads the "FrozenWilds" groups from the current response and
 * turns each flat position into a reel and a row. For every cell without a matching FrozenWilds
 * entity, it creates one, placed and hidden, which the returned parallel action registers and
 * shows. Cells that already have one are skipped, so entering either state again adds no
 * duplicates.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse.Entities;
using reelengine.pcl;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game10096
{
    public class Game10096StickyWildComponent
    {
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelsSoundModel;

        private IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game10096StickyWildComponent(ServiceContainer container)
        {

            _container = container;
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new LazyAction(CreateFrozenReels));
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(CreateFrozenReels));
            CreateSystems();
        }

        private void CreateSystems()
        {
            // Configured with the FrozenWilds component and the AccelerationInterpolate and
            // BrakingCalculationInfo names. UpdateOrder 101 is lower than the cache system's 501
            // below.
            var removeComponentsSystem = new reelengine.pcl.EntitySystems.RemoveComponentsSystem(_reelEngine.EntityEngine, "FrozenWilds", new string[] { "AccelerationInterpolate", "BrakingCalculationInfo" })
            {
                UpdateOrder = 101
            };
            removeComponentsSystem.Register();

            // Limited to entities carrying the FrozenWilds component index, and uses
            // AddAsEquitable for both modes rather than Replace.
            var updateEntityCache = new reelengine.pcl.EntitySystems.UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder, new Index[] { _reelEngine.EntityEngine.GetComponentIndex("FrozenWilds") }, reelengine.pcl.EntitySystems.UpdateEntityCacheMode.AddAsEquitable, reelengine.pcl.EntitySystems.UpdateEntityCacheMode.AddAsEquitable)
            {
                UpdateOrder = 501
            };
            updateEntityCache.Register();
        }

        private AbstractAction CreateFrozenReels()
        {
            var actions = new List<AbstractAction>();
            // This empty child means the returned parallel action is never empty, even when every
            // cell already has an entity.
            actions.Add(new EmptyIntervalAction());
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null ||
            !response.SpecialSymbolGroups.Any(g => g.Type == "FrozenWilds"))
            {
                return new EmptyIntervalAction();
            }
            var groupFeatures = response.SpecialSymbolGroups.Where(g => g.Type == "FrozenWilds").ToList();

            foreach (var groupFeature in groupFeatures)
            {
                foreach (var posNull in groupFeature.Positions)
                {
                    int pos = posNull.GetValueOrDefault();
                    // A flat position is laid out row by row: with ReelCount 5, position 12 gives
                    // reel 2 and row 2, and position 7 gives reel 2 and row 1.
                    int reel = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                    int row = (int)(pos / _reelEngine.ReelConfig.ReelCount);

                    // The server symbol id is shifted by 20: SymbolId 3 gives 23, and a null
                    // SymbolId gives 20.
                    int symbolId = groupFeature.SymbolId.GetValueOrDefault() + 20;

                    // The lookup uses the same reel, row, symbol id and FrozenWilds tag as
                    // CreateEntity, which keeps repeated entries from stacking entities.
                    if (_reelEngine.GetEntity(reel, row, symbolId, "FrozenWilds") == null)
                    {
                        var entity = _reelEngine.CreateEntity(reel, row, symbolId, "FrozenWilds");

                        var oldEntity = _reelEngine.GetStopedEntities(reel, row).FirstOrDefault();

                        var offset = _reelEngine.InternalConfig.ReelsOffset[reel];
                        // Same placement as a symbol cell: symbol size times reel and row, plus
                        // that reel's offset.
                        entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel + offset.X, _reelEngine.ReelConfig.SymbolSize.Y * row + offset.Y));
                        entity.AddComponent("Visible", false);

                        // Registration and visibility wait until the action runs; until then the
                        // entity exists but is hidden.
                        actions.Add(new SequenceAction(
                        new FuncIntervalAction(
                        () =>
                        {
                            entity.Register();
                            entity.AddComponent("Visible", true);
                        }
                        , true)));
                    }

                }
            }
            return new ParallelAction(actions);
        }

    }
}
