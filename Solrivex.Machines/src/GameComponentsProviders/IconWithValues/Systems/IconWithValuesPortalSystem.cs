/*
 * Removes the value description and value scene from a moving reel symbol once it travels past the
 * visible slot area in its direction of motion. Only entities with position, speed, relocation
 * flag and value description are processed, and the check is made again on every pass from the
 * reel config.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems {
  internal class IconWithValuesPortalSystem : BaseSystem {
    private readonly InternalReelsConfig _config;
    #region INDEXES
    private Index _relocatedFlagIndex;
    private Index _positionIndex;
    private Index _speedIndex;
    private Index _reelIndex;
    private Index _iconValueDescriptionIndex;
    private Index _iconValueSceneIndex;

    #endregion

    public IconWithValuesPortalSystem(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig config) : base(engine, entityCacheHolder) {
      _config = config;
    }

    protected override Index[] GetIndexesForFilter() {
      _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
      _positionIndex = Engine.GetComponentIndex("Position");
      _speedIndex = Engine.GetComponentIndex("Speed");
      _reelIndex = Engine.GetComponentIndex("ReelIndex");
      _iconValueDescriptionIndex = Engine.GetComponentIndex("IconValueDescription");
      _iconValueSceneIndex = Engine.GetComponentIndex("IconValueScene");

      return new[] {_positionIndex, _speedIndex, _relocatedFlagIndex, _iconValueDescriptionIndex};
    }

    protected override void ProcessEntity(Entity entity) {
      var speed = entity.Get<Vector2D>(_speedIndex);
      var position = entity.Get<Vector2D>(_positionIndex);
      var reelIndex = entity.Get<int>(_reelIndex);

      // The vertical bounds are shifted by this reel's own offset plus the shared offset.
      var offset = _config.ReelsOffset[reelIndex] + _config.Offset;

      int value = 0;

      if (speed.X > 0 && position.X > _config.SlotSize.X) {
        value = 1;
      } else if (speed.X < 0 && position.X < -_config.SymbolSize.X) {
        value = -1;
      }

      // The vertical test runs after the horizontal one and can override its result. With offset.Y
      // 20 and SlotSize.Y 300, a symbol with positive Y speed at Y 321 is cleared, and so is one
      // with negative Y speed at Y 19.
      if (speed.Y > 0 && position.Y > _config.SlotSize.Y + offset.Y) {
        value = 1;
      } else if (speed.Y < 0 && position.Y < offset.Y) {
        value = -1;
      }

      if (value != 0) {
        entity.RemoveComponent("IconValueDescription");
        entity.RemoveComponent("IconValueScene");
      }
    }
  }
}
