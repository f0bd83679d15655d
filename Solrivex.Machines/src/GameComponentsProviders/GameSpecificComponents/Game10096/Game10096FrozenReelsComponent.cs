/*
 * Shows frozen reels when the game enters the free-spins start popup or the initial state. The
 * constructor resolves the engine services and adds a lazily built action to the end of both
 * states' enter actions. When that action runs, CreateFrozenReels reads the current response. For
 * each reel named in a "FrozenReel" symbol group, it hides the stopped symbols on every visible
 * row and creates a hidden FrozenReel entity per row. It returns a parallel set of actions that
 * mark the reel frozen, register and show the entities, and refresh the entity cache.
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
using reelengine.pcl.src.Actions;
using reelengine.pcl.EntitySystems;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game10096
{
    public class Game10096FrozenReelsComponent
    {
        protected readonly ReelEngine.GameComponents.ReelsEngine ReelEngine;

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelsSoundModel;

        private IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game10096FrozenReelsComponent(ServiceContainer container)
        {
            _container = container;
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            ReelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // SequenceAction keeps the state's existing enter action first. LazyAction builds the
            // frozen-reel action only when the state runs, so CurrentResponse is the response at
            // that moment, not at construction.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new LazyAction(CreateFrozenReels));
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(CreateFrozenReels));
        }

        private AbstractAction CreateFrozenReels()
        {
            var actions = new List<AbstractAction>();
            var response = _gameStateMachine.CurrentResponse;
            // With no groups, or no FrozenReel group, an empty action is returned so the enter
            // sequence still completes.
            if (response.SpecialSymbolGroups == null ||
            !response.SpecialSymbolGroups.Any(g => g.Type == "FrozenReel"))
            {
                return new EmptyIntervalAction();
            }
            var groupFeatures = response.SpecialSymbolGroups.Where(g => g.Type == "FrozenReel").ToList();

            foreach (var groupFeature in groupFeatures)
            {
                // Each position is used as a reel index (column and ReelsOffset key), not as a
                // flat cell number; a null position becomes reel 0.
                foreach (var pos in groupFeature.Positions)
                {
                    // The reel joins FrozenReels only when the returned action runs, while the
                    // symbol hiding below happens immediately, during construction of the action
                    // list.
                    actions.Add(new FuncIntervalAction(
                    () =>
                    {
                        var x = pos.GetValueOrDefault();
                        ReelEngine.FrozenReels.Add(x);
                    }
                    , true));
                    // Only visible rows are covered: for example, LineCount 5 with AdditionalLines
                    // 2 gives rows 0, 1 and 2.
                    for (int i = 0; i < ReelEngine.InternalConfig.LineCount - ReelEngine.InternalConfig.AdditionalLines; i++)
                    {
                        var rentitys = ReelEngine.GetReelStopedEntities(pos.GetValueOrDefault(), i);
                        foreach (var rentity in rentitys)
                        {
                            // Every stopped entity in the cell gets DrawableIndex -1 right away,
                            // before any of the returned actions run.
                            rentity.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), -1);
                        }
                        // The third argument differs per row: 1500 for row 0, 1501 for row 1, and
                        // so on.
                        var entity = ReelEngine.CreateEntity(pos.GetValueOrDefault(), i, 1500 + i, "FrozenReel"); 
                        var offset = ReelEngine.InternalConfig.ReelsOffset[pos.GetValueOrDefault()];
                        // Cell origin from symbol size plus the reel's offset: with symbol width
                        // 200, reel 2 and offset.X 10, X is 410.
                        entity.AddComponent("Position", new Vector2D(ReelEngine.ReelConfig.SymbolSize.X * pos.GetValueOrDefault() + offset.X, ReelEngine.ReelConfig.SymbolSize.Y * i + offset.Y));
                        // Created hidden so it only appears once the action below registers it and
                        // sets Visible to true.
                        entity.AddComponent("Visible", false);
                        actions.Add(new FuncIntervalAction(
                        () =>
                        {
                            entity.Register();
                            entity.AddComponent("Visible", true);
                        }
                        , true));

                        // The cache entry for the new entity is replaced rather than added to.
                        actions.Add(new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
                    }
                }
            }
            return new ParallelAction(actions);
        }

    }
}
