using Pulse;
using Pulse.Entities;

using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.ReelsEngine.Systems {
    /// <summary>
    /// Swaps an icon for the one named in its SubstituteIcon component (set when a win animation
    /// ends on an icon that turns into another), then drops the component.
    /// </summary>
    public class SubstituteIconSystem : AbstractSystem {
        private readonly IArrayHolder<Entity> _entities;
        private readonly Index _substituteIndex;
        private readonly Index _drawableIndex;

        public SubstituteIconSystem(Engine engine) : base(engine) {
            _substituteIndex = engine.GetComponentIndex("SubstituteIcon");
            _drawableIndex = engine.GetComponentIndex("DrawableIndex");
            _entities = engine.GetEntities(engine.GetFilterByIndex(_substituteIndex, _drawableIndex));
        }

        public override void Update(GameTime time) {
            foreach (var entity in _entities.Array) {
                if (entity == null) {
                    continue;
                }
                entity.Set(_drawableIndex, entity.Get<int>(_substituteIndex));
                entity.RemoveComponent("SubstituteIcon");
                entity.AddComponent("NeedUpdate", true);
            }
        }
    }
}
