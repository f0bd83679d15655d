/*
 * Applies one bounce step to each wild that carries a BouncingPosition component. On each Update
 * it adds the step to the wild's reel and line indices and recomputes its pixel position from the
 * new cell. It then removes the step component.
 */
using Pulse;
using Pulse.Entities;

using reelengine.GameComponents;
using Index = Pulse.Entities.Index;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.ReelsEngine.Systems {
    /// <summary>
    /// Moves a bouncing wild by the step in its BouncingPosition component (reels, lines), into
    /// the cell its bounce animation lands in, then drops the component.
    /// </summary>
    public class BounceWildSystem : AbstractSystem {
        private readonly InternalReelsConfig _config;
        private readonly IArrayHolder<Entity> _entities;
        private readonly Index _bouncingIndex;
        private readonly Index _positionIndex;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;

        public BounceWildSystem(Engine engine, InternalReelsConfig config) : base(engine) {
            _config = config;
            _bouncingIndex = engine.GetComponentIndex("BouncingPosition");
            _positionIndex = engine.GetComponentIndex("Position");
            _reelIndex = engine.GetComponentIndex("ReelIndex");
            _lineIndex = engine.GetComponentIndex("LineIndex");
            _entities = engine.GetEntities(engine.GetFilterByIndex(_bouncingIndex, _positionIndex, _reelIndex, _lineIndex));
        }

        public override void Update(GameTime time) {
            foreach (var entity in _entities.Array) {
                if (entity == null) {
                    continue;
                }
                var step = entity.Get<Vector2D>(_bouncingIndex);
                // The int casts truncate the step toward zero, so a step of (1.7, -0.5) moves one
                // reel right and no lines. The new reel must be a valid index into ReelsOffset.
                var reel = entity.Get<int>(_reelIndex) + (int)step.X;
                var line = entity.Get<int>(_lineIndex) + (int)step.Y;
                var offset = _config.ReelsOffset[reel];
                entity.Set(_reelIndex, reel);
                entity.Set(_lineIndex, line);
                entity.Set(_positionIndex, new Vector2D(_config.SymbolSize.X * reel + offset.X, _config.SymbolSize.Y * line + offset.Y));
                entity.RemoveComponent("BouncingPosition");
            }
        }
    }
}
