using Pulse;
using Pulse.Entities;

using reelengine.GameComponents;
using ReelEngine.GameComponents;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.ReelsEngine.Systems {
    /// <summary>
    /// Unregisters the entities that carry the marker once they leave the reel window, so the
    /// extra icons a feature puts on the reels (sticky, spreading or substitute icons) go away
    /// as the reels spin them out. The window is the one the portal logic wraps at.
    /// </summary>
    public class EntityRemovalSystem : AbstractSystem {
        private readonly InternalReelsConfig _config;
        private readonly IArrayHolder<Entity> _entities;
        private readonly Index _positionIndex;
        private readonly Index _reelIndex;

        public EntityRemovalSystem(Engine engine, InternalReelsConfig config, string marker) : base(engine) {
            _config = config;
            _positionIndex = engine.GetComponentIndex("Position");
            _reelIndex = engine.GetComponentIndex("ReelIndex");
            _entities = engine.GetEntities(engine.GetFilterByIndex(engine.GetComponentIndex(marker), _positionIndex, _reelIndex));
        }

        public override void Update(GameTime time) {
            foreach (var entity in _entities.Array) {
                if (entity != null && ReelWindow.IsOutside(_config, entity.Get<int>(_reelIndex), entity.Get<Vector2D>(_positionIndex))) {
                    entity.Unregister();
                }
            }
        }
    }

    /// <summary>
    /// The visible area of one reel: a symbol is outside once it has passed the bottom of the slot
    /// or lies a whole symbol above its top.
    /// </summary>
    internal static class ReelWindow {
        public static bool IsOutside(InternalReelsConfig config, int reel, Vector2D position) {
            var offset = config.ReelsOffset[reel] + config.Offset;
            return position.Y > config.SlotSize.Y + offset.Y || position.Y < -config.SymbolSize.Y + offset.Y;
        }
    }
}
