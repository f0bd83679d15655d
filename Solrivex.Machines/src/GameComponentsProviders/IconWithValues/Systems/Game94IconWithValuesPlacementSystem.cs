/*
 * Gives value descriptions to qualifying symbols as they pass the filter. An entity that already
 * has a value loses it, unless it is accelerating, and is marked DirtyIconValue. Its drawable id
 * then decides whether it may hold a value at all. A symbol with a position in the reel gets the
 * provider's real value, or failing that a Game94 placeholder for that row. A symbol with no
 * position gets a row -1 placeholder only when it has Speed. Every new description is added
 * together with DirtyIconValue.
 */
using System;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.EntityComponents;
using ReelEngine.EntitySystems;
using reelengine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems {
  /// <summary>
  /// Placement for Game94: only drawable ids 12, -12, or multiples of 100 in the 12000 and -12000
  /// hundreds range receive values.
  /// </summary>
  internal class Game94IconWithValuesPlacementSystem : BaseSystem {
    /// <summary>
    /// These indexes are filled in GetIndexesForFilter, and ProcessEntity reads them, so they must
    /// be resolved there first.
    /// </summary>
    private Index _reelIndex;
    private Index _posInReelIndex;
    private Index _drawableIdIndex;
    private Index _enumerationIndex;
    private Index _iconValueDescriptionIndex;
    private Index _relocatedFlagIndex;
    private Index _speedFlagIndex;
    private Index _accelerationFlagIndex;
    private readonly AbstractIconWithValuesProvider _iconWithValuesProvider;

    public Game94IconWithValuesPlacementSystem(Engine engine, EntityCacheHolder entityCacheHolder, AbstractIconWithValuesProvider iconWithValuesProvider) : base(engine, entityCacheHolder) {
      _iconWithValuesProvider = iconWithValuesProvider;
    }

    protected override Index[] GetIndexesForFilter() {
      _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
      _speedFlagIndex = Engine.GetComponentIndex("Speed");
      _accelerationFlagIndex = Engine.GetComponentIndex("AccelerationInterpolate");
      _reelIndex = Engine.GetComponentIndex("ReelIndex");
      _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
      _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
      _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
      _iconValueDescriptionIndex = Engine.GetComponentIndex("IconValueDescription");
      // IconValueDescription and PositionInReel are looked up but not required by the filter,
      // since ProcessEntity checks for them itself.
      return new[] {_relocatedFlagIndex, _speedFlagIndex, _reelIndex, _drawableIdIndex, _enumerationIndex};
    }

    protected override void ProcessEntity(Entity entity) {
      if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex)) {
        // While the symbol is accelerating, its existing value is kept as is.
        if (entity.HasComponent<SpeedInterpolation>(_accelerationFlagIndex)) {
          return;
        }
        entity.RemoveComponent("IconValueDescription");
        entity.RemoveComponent("IconValueScene");
        // DirtyIconValue is set even when no new value follows, so the renderer can clear the old
        // scene.
        entity.AddComponent("DirtyIconValue", true);
      }
      // Integer division truncates toward zero, so 12000 gives 120 with remainder 0 and passes,
      // and -12000 gives -120 and passes. 12050 fails on its remainder of 50, and 1200 fails
      // because it gives 12. A symbol rejected here keeps no value, because any old one was
      // already removed above.
      if (entity.Get<int>(_drawableIdIndex) != 12 &&
          entity.Get<int>(_drawableIdIndex) != -12 &&
          (entity.Get<int>(_drawableIdIndex) / 100 != 120 || entity.Get<int>(_drawableIdIndex) % 100 != 0) &&
          (entity.Get<int>(_drawableIdIndex) / 100 != -120 || entity.Get<int>(_drawableIdIndex) % 100 != 0)) return;

      var reelIndex = entity.Get<int>(_reelIndex);
      
      if (entity.HasComponent<int>(_posInReelIndex)) {
        var posInReel = entity.Get<int>(_posInReelIndex);
        // A real description always wins, and a placeholder is requested only when this returns
        // null.
        var description = _iconWithValuesProvider.GetValueDescription(reelIndex, posInReel);

        if (description != null) {
          // Any earlier description was removed above, so this adds the only one the entity holds.
          entity.AddComponent("IconValueDescription", description);
          entity.AddComponent("DirtyIconValue", true);
        } else {
          // This cast assumes the provider is a Game94IconWithValuesProvider; with any other
          // provider the result is null and the call throws.
          var desc = (_iconWithValuesProvider as Game94IconWithValuesProvider).GetFakeValueDescription(reelIndex, posInReel);
          if (desc != null) {
            entity.AddComponent("IconValueDescription", desc);
            entity.AddComponent("DirtyIconValue", true);
          }
        }

      } else {
        if (entity.HasComponent<Vector2D>(_speedFlagIndex)) {
          // Row -1 asks for a placeholder that is not tied to any visible row.
          var desc = (_iconWithValuesProvider as Game94IconWithValuesProvider).GetFakeValueDescription(reelIndex, -1);
          if (desc != null) {
            entity.AddComponent("IconValueDescription", desc);
            entity.AddComponent("DirtyIconValue", true);
          }
        }
      }
    }
  }
}
