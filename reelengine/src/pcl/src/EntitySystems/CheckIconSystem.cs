/*
 * Entity system that handles each entity tagged with the CheckIcon component once. If the entity's
 * symbol has moved past the edge of the reel window in its direction of travel, it gets the next
 * drawable icon id for its reel from the icon enumerator. CheckIconSystem uses the shared symbol
 * and slot sizes, CheckIconSystemV2 uses the sizes of the entity's reel, and UpdateConfig swaps
 * the sizes used by later checks.
 */
using System;
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.Utils;
using reelengine.GameComponents;

namespace reelengine.pcl.src.EntitySystems
{
      public class CheckIconSystem : BaseSystem
      {
            protected InternalReelsConfig _config;
            protected Index _positionIndex;
            protected Index _speedIndex;
            protected Index _checkIconIndex;
            protected Index _reelIndex;
            protected Index _drawableIdIndex;
            protected Index _enumerationIndex;

            protected readonly IIconEnumerator _iconEnumerator;

            public CheckIconSystem(Engine engine, EntityCacheHolder entityCacheHolder, IIconEnumerator iconEnumerator, InternalReelsConfig config) : base(engine, entityCacheHolder)
            {
                  _iconEnumerator = iconEnumerator;
                  _config = config;
            }

            public void UpdateConfig(InternalReelsConfig config)
            {
                  _config = config;
            }

            /// <summary>
            /// Only CheckIcon selects entities; the other component indexes are looked up here and
            /// cached for ProcessEntity.
            /// </summary>
            protected override Index[] GetIndexesForFilter()
            {
                  _reelIndex = Engine.GetComponentIndex("ReelIndex");
                  _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
                  _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
                  _checkIconIndex = Engine.GetComponentIndex("CheckIcon");
                  _positionIndex = Engine.GetComponentIndex("Position");
                  _speedIndex = Engine.GetComponentIndex("Speed");
                  return new Index[] { _checkIconIndex };
            }

            protected override void ProcessEntity(Entity entity)
            {
                  var reelId = entity.Get<Int32>(_reelIndex);
                  var enumeration = entity.Get<UInt32>(_enumerationIndex);
                  var speed = entity.Get<Vector2D>(_speedIndex);
                  var position = entity.Get<Vector2D>(_positionIndex);
                  // A symbol moving down (positive Y speed) is swapped once its Y is below minus
                  // one symbol height, e.g. -160 with height 150; a symbol moving up is swapped
                  // once its Y passes slot height plus one symbol, e.g. beyond 600 for a 450 slot.
                  // At zero speed no swap happens.
                  if (speed.Y > 0 && position.Y < -_config.SymbolSize.Y || 
                        (speed.Y < 0 && (position.Y > (_config.SlotSize.Y + _config.SymbolSize.Y))) )
                  {
                        var icon = _iconEnumerator.GetNext(reelId, enumeration);
                        entity.Set<Int32>(_drawableIdIndex, icon);
                  }

                  // Removed whether or not an icon was swapped, so each tag triggers at most one
                  // check.
                  entity.RemoveComponent("CheckIcon");
            }
      }


      public class CheckIconSystemV2 : CheckIconSystem
      {
            public CheckIconSystemV2(Engine engine, EntityCacheHolder entityCacheHolder, IIconEnumerator iconEnumerator, InternalReelsConfig config) : base(engine, entityCacheHolder, iconEnumerator, config)
            {
            }

            protected override void ProcessEntity(Entity entity)
            {
                  var reelId = entity.Get<Int32>(_reelIndex);
                  var enumeration = entity.Get<UInt32>(_enumerationIndex);
                  var speed = entity.Get<Vector2D>(_speedIndex);
                  var position = entity.Get<Vector2D>(_positionIndex);
                  // Same test as the base class, using the sizes of the entity's reel; reelId
                  // indexes the per-reel lists, so it must be below their length.
                  if (speed.Y > 0 && position.Y < -_config.SymbolSizeByReel[reelId].Y || 
                        (speed.Y < 0 && (position.Y > (_config.SlotSizeByReel[reelId].Y + _config.SymbolSizeByReel[reelId].Y))) )
                  {
                        var icon = _iconEnumerator.GetNext(reelId, enumeration);
                        entity.Set<Int32>(_drawableIdIndex, icon);
                  }

                  entity.RemoveComponent("CheckIcon");
            }
      }
}
