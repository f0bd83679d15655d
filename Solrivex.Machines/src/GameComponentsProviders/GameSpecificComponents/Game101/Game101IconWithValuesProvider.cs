/*
 * When the current response contains special symbol groups of type "Overlay", CreateValues
 * registers an animated value description for each listed grid position and tags every entity with
 * a "ToRemoveIndex" flag. The ReelStoped handler removes that flag from each reel's entities as
 * the reel stops, so the render system can then draw them. On entering the Accelerate state,
 * ChangeIcons sends a "default" event to each overlay position's scene node, but only while
 * _needChangeIcons is set. CreateValues sets that flag and leaving the Bonus state clears it.
 * CreateSystems registers portal, placement and Game101 render systems at fixed offsets from the
 * engine's update orders.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;

using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.NetAPI;



namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game101IconWithValuesProvider : AbstractIconWithValuesProvider
    {
        /// <summary>
        /// The service container's game engine cast to ReelsEngine; a different engine type makes
        /// the constructor throw InvalidCastException.
        /// </summary>
        protected readonly ReelsEngine _reelEngine;

        /// <summary>
        /// Gates ChangeIcons: true from the last CreateValues that found overlay groups until the
        /// Bonus state exits.
        /// </summary>
        protected bool _needChangeIcons;
        
        public Game101IconWithValuesProvider(ServiceContainer container)
            : base(container)
        {
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            // Wraps the existing Accelerate enter action in a sequence so ChangeIcons runs first
            // and the previous enter action still runs after it.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new FuncIntervalAction(() =>
            {
                ChangeIcons();
            }, true), _gameStateMachine.Accelerate.EnterAction);
            
            _gameStateMachine.Bonus.Exited += () => _needChangeIcons = false;
            _reelEngine.ReelStoped += CreateValuesOnReelStop;
        }
        
        protected override void CreateSystems()
        {
            IconWithValuesPortalSystem iconWithValuesPortalSystem = new IconWithValuesPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            // Placed one step below the engine's portal update order.
            iconWithValuesPortalSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 1;
            iconWithValuesPortalSystem.Register();

            IconWithValuesPlacementSystem iconWithValuesPlacementSystem = new IconWithValuesPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this);
            // Placed one step below the engine's placement update order.
            iconWithValuesPlacementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 1;
            iconWithValuesPlacementSystem.Register();
            
            _renderSystem = new Game101IconWithValuesRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this);
            // Placed one step above the render update order.
            _renderSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1;
            _renderSystem.Register();
        }


        /// <summary>
        /// Removes the "ToRemoveIndex" flag that CreateValues put on every entity, from the first
        /// stopped entity on each line of the reel that just stopped. From then on,
        /// Game101IconWithValuesRenderSystem no longer skips those entities when they have no
        /// animation.
        /// </summary>
        private void CreateValuesOnReelStop(int reelTrue)
        {
            for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
            {
                var c = _reelEngine.GetReelStopedEntities(reelTrue, i, true).FirstOrDefault();
                if (c.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("ToRemoveIndex")))
                {
                    c.RemoveComponent("ToRemoveIndex");
                }
            }
        }
        
        protected override void CreateValues()
        {
            // A null response or a null group list yields null here, and the check below treats
            // that the same as an empty list.
            var specialSymbolGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?
                .Where(x => x.Type == "Overlay").ToList();
            if (specialSymbolGroups == null || specialSymbolGroups.Count == 0) return;
            
            _needChangeIcons = true;
            
            var allEntities = _reelEngine.EntityEngine.GetAllEntities();
            foreach (var entity in allEntities.Array)
            {
                // Every entity is flagged, so until its reel stops, an entity without an animation
                // is skipped by the render system.
                entity.AddComponent<bool>("ToRemoveIndex", false);
            }
            
            foreach (var specialSymbolGroup in specialSymbolGroups)
            {
                foreach (var position in specialSymbolGroup.Positions)
                {
                    // A null position becomes 0, the first cell.
                    int intPosition = position.GetValueOrDefault();

                    // Any earlier description for this position is dropped, so the Add below
                    // replaces it rather than colliding with the same key.
                    if (_valueDescriptions.ContainsKey(intPosition))
                    {
                        _valueDescriptions.Remove(intPosition);   
                    }
                    
                    var reel = intPosition % _reelsEngine.ReelConfig.ReelCount;
                    var line = intPosition / _reelsEngine.ReelConfig.ReelCount;
                    
                    _valueDescriptions.Add(intPosition, 
                        new IconValueDescription("slot/machine/feature.scene", null, null, intPosition, "anim"));
                }
            }
        }
        
        /// <summary>
        /// Public entry point to the base class's ClearValues.
        /// </summary>
        public void ClearAllValues()
        {
            ClearValues();
        }
        
        /// <summary>
        /// Recomputes the overlay positions from the current response rather than reading the
        /// stored descriptions, so it relies on CurrentResponse being unchanged since CreateValues.
        /// </summary>
        protected void ChangeIcons()
        {
            if (_needChangeIcons)
            {
                var specialSymbolGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?
                    .Where(x => x.Type == "Overlay").ToList();
                if (specialSymbolGroups == null || specialSymbolGroups.Count == 0) return;
                foreach (var specialSymbolGroup in specialSymbolGroups)
                {
                    foreach (var position in specialSymbolGroup.Positions)
                    {
                        
                        int intPosition = position.GetValueOrDefault();

                        int reel = (int)(intPosition % _reelsEngine.ReelConfig.ReelCount);
                        int line = (int)(intPosition / _reelsEngine.ReelConfig.ReelCount);

                        var c = _reelEngine.GetStopedEntities(reel, line, true).FirstOrDefault();

                        // Reads the scene node attached under the "IconValueScene" component and
                        // resets its state machine with a "default" event.
                        Node n = c.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconValueScene"));
                        n.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }   
            }
        }
    }
}
