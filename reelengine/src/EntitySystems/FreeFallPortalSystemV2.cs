/*
 * Keeps symbols that move downward looping inside the reel by moving them back up once they pass a
 * lower limit. In slot spinning, a symbol that reaches the slot height plus the reel's base offset
 * moves up by one slot height. In single spinning, the limit depends on the symbol's line and the
 * move is two symbol heights. Both paths write RelocatedFlag every call: 1 on the frame a symbol
 * wraps, 0 otherwise.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;
using reelengine.GameComponents;

namespace ReelEngine.EntitySystems
{
    public class FreeFallPortalSystemV2 : PortalSystem
    {
        public FreeFallPortalSystemV2(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig config)
            : base(engine, entityCacheHolder, config)
        {
        }

        protected override void ProcessSlotSpinningEntity(Entity entity)
        {

                var speed = entity.Get<Vector2D>(_speedIndex);
                var position = entity.Get<Vector2D>(_positionIndex);
                var reel = entity.Get<int>(_reelIndex);
                // Example: with slot height 600 and base offset Y 100, a symbol at y 705 wraps to
                // 105.
                var baseReelOffset = _config.ReelsOffset[reel] + _config.OffsetByReel[reel];
                var relocated = 0;
                // Zero or upward speed never wraps a symbol, and the flag is reset to 0 on those
                // frames.
                if (speed.Y > 0)
                {
                    if (position.Y >= _config.SlotSizeByReel[reel].Y + baseReelOffset.Y)
                    {
                        position.Y -= _config.SlotSizeByReel[reel].Y;
                        relocated = 1;
                    }
                }
                entity.Set(_relocatedFlagIndex, relocated);
                entity.Set(_positionIndex, position);
            

            
        }

        protected override void ProcessSingleSpinningEntity(Entity entity)
        {
            var speed = entity.Get<Vector2D>(_speedIndex);
            var position = entity.Get<Vector2D>(_positionIndex);
            var reel = entity.Get<int>(_reelIndex);
            var line = entity.Get<int>(_lineIndex);
            
            // Unlike the slot path, the base offset here leaves out OffsetByReel.
            var baseReelOffset = _config.ReelsOffset[reel];
            var relocated = 0;
            var hiddenLineIndex = _config.LineCount - line;
            
            if (speed.Y > 0)
            {
                if (position.Y > _config.SymbolSizeByReel[reel].Y * (line + 1) + baseReelOffset.Y)
                {
                    position.Y -= _config.SymbolSizeByReel[reel].Y * 2;
                    relocated = 1;
                }
            }

            entity.Set(_relocatedFlagIndex, relocated);
            entity.Set(_positionIndex, position);
        }

    }
}
