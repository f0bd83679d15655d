using Pulse;
using Pulse.Entities;

using reelengine.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.ReelsEngine.Systems {
    /// <summary>
    /// Shows again the reel icons that a feature hid under its own icons, once the spinning reels
    /// carry them out of the reel window, so they come back visible on the next pass.
    /// </summary>
    public class VisibilityRestoreSystem : BaseSystem {
        private readonly InternalReelsConfig _config;
        private Index _visibleIndex;
        private Index _positionIndex;
        private Index _reelIndex;

        public VisibilityRestoreSystem(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig config)
            : base(engine, entityCacheHolder) {
            _config = config;
        }

        protected override Index[] GetIndexesForFilter() {
            _visibleIndex = Engine.GetComponentIndex("Visible");
            _positionIndex = Engine.GetComponentIndex("Position");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            return new[] { _visibleIndex, _positionIndex, _reelIndex };
        }

        protected override void ProcessEntity(Entity entity) {
            if (entity != null && !entity.Get<bool>(_visibleIndex) &&
                ReelWindow.IsOutside(_config, entity.Get<int>(_reelIndex), entity.Get<Vector2D>(_positionIndex))) {
                entity.Set(_visibleIndex, true);
            }
        }
    }
}
