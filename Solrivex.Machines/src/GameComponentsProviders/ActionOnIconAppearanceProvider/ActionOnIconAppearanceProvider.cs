/*
 * Runs a game-supplied callback whenever a reel entity carrying one of a chosen set of drawable
 * ids is flagged as relocated. ActionOnIconAppearanceProvider takes the reel engine and an
 * optional IActionOnIconAppearanceDuringRotationProvider from the service container. When that
 * service is present, it builds and registers an IconAppearanceSystem. The system filters entities
 * on the relocation flag, reel index and drawable index, and hands each matching (reelIndex,
 * drawableIndex) pair to the callback. Entities that also carry a position within the reel only
 * fire when that position is at or past the configured line count.
 */
using System;
using ReelEngine.EntitySystems;
using Pulse;
using Pulse.Entities;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using System.Collections.Generic;
using System.Linq;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ActionOnIconAppearanceProvider
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class ActionOnIconAppearanceProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelEngine;
        private readonly IActionOnIconAppearanceDuringRotationProvider _actionOnIconApperance;

        public ActionOnIconAppearanceProvider(ServiceContainer container)
        {
            _container = container;
            // The cast throws InvalidCastException if the engine behind ISlotGameEngineProvider is
            // not a ReelsEngine.
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _actionOnIconApperance = container.GetService<IActionOnIconAppearanceDuringRotationProvider>();
            CreateSystems();
        }

        protected virtual void CreateSystems()
        {
            // When no appearance service is registered, no system is created and the provider does
            // nothing after construction.
            if (_actionOnIconApperance != null)
            {
                var system = new IconAppearanceSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder,
                    _reelEngine.ReelConfig,
                    _actionOnIconApperance.GetFilterDrawIds, _actionOnIconApperance.ActionOnIconAppearance);
                // Gives the system an order value one above RenderUpdateOrder.
                system.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1;
                system.Register();
            }
        }
    }

    public class IconAppearanceSystem : BaseSystem
    {
        private Index _relocatedFlagIndex;
        private Index _reelIndex;
        private Index _drawableIdIndex;
        private readonly IEnumerable<int> _triggeredDrawId;
        private readonly Action<int, int> _actionOnTrigger;
        private readonly ReelEngine.GameComponents.IReelsConfig _reelsConfig;

        private Index _positionInReelIndex;
        private Index _afterBreakingIndex;

        public IconAppearanceSystem(Engine engine, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, ReelEngine.GameComponents.IReelsConfig reelsConfig,
            IEnumerable<int> triggeredDrawId, Action<int, int> actionOnTrigger) : base(engine, entityCacheHolder)
        {
            _triggeredDrawId = triggeredDrawId;
            _actionOnTrigger = actionOnTrigger;
            _reelsConfig = reelsConfig;
        }

        /// <summary>
        /// Resolves every component index here, because ProcessEntity reads these fields and relies
        /// on this lookup having run first.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _positionInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _afterBreakingIndex = Engine.GetComponentIndex("AfterBraking");
            
            // PositionInReel is not part of the filter, so ProcessEntity has to test for it on
            // each entity.
            return new[] { _relocatedFlagIndex, _reelIndex, _drawableIdIndex};
        }

        protected override void ProcessEntity(Entity entity)
        {
            var relocatedFlag = entity.Get<int>(_relocatedFlagIndex);
            // A flag value of 0 means the entity was not relocated, so nothing fires.
            if (relocatedFlag == 0)
                return;
            var reelIndex = entity.Get<int>(_reelIndex);
            var drawableIndex = entity.Get<int>(_drawableIdIndex);
            // Contains enumerates the configured id sequence on each matching entity; a null
            // sequence disables all triggers.
            if (_triggeredDrawId != null && _triggeredDrawId.Contains(drawableIndex))
            {
                if (entity.HasComponent<int>(_positionInReelIndex))
                {
                    var positionInReel = entity.Get<int>(_positionInReelIndex);
                    // With LineCount 3, position 3 or 4 fires the callback while positions 0 to 2
                    // do not.
                    if (positionInReel >= _reelsConfig.LineCount)
                    {
                        _actionOnTrigger.Invoke(reelIndex, drawableIndex);
                    }
                }
                else
                {
                    // Entities without a position component fire on the relocation flag and
                    // drawable id alone.
                    _actionOnTrigger.Invoke(reelIndex, drawableIndex);
                }
            }
        }
    }
}
