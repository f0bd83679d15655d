/*
 * Does the same wrapping as PortalSystem, but takes slot size, symbol size and offset per reel, so
 * reels of different dimensions wrap at their own bounds. Its edge tests are inclusive: an entity
 * sitting exactly on a boundary wraps, whereas the base class needs it to pass the boundary. The
 * RelocatedFlag output has the same meaning as in PortalSystem.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;

namespace ReelEngine.EntitySystems
{
    public class PortalSystemV2 : PortalSystem
    {
        public PortalSystemV2(Engine engine, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, InternalReelsConfig config)
            : base(engine, entityCacheHolder, config)
        {

        }

        protected override void ProcessSlotSpinningEntity(Entity entity)
        {
            Vector2D speed = entity.Get<Vector2D>(_speedIndex);
            Vector2D position = entity.Get<Vector2D>(_positionIndex);
            int reelIndex = entity.Get<int>(_reelIndex);
            // OffsetByReel replaces the single global Offset used by the base class.
            Vector2D offset = _config.ReelsOffset[reelIndex] + _config.OffsetByReel[reelIndex];
            int relocatedFlag = 0;

            // Because the test is inclusive, with a per-reel slot width of 1000 and a symbol width
            // of 200, X 1000 moving right already wraps to -200.
            if (speed.X > 0 && position.X >= _config.SlotSizeByReel[reelIndex].X)
            {
                position.X -= _config.SlotSizeByReel[reelIndex].X + _config.SymbolSizeByReel[reelIndex].X;
                relocatedFlag = 1;
            }
            else if (speed.X < 0 && position.X <= -_config.SymbolSizeByReel[reelIndex].X)
            {
                position.X += _config.SlotSizeByReel[reelIndex].X + _config.SymbolSizeByReel[reelIndex].X;
                relocatedFlag = -1;
            }

            // For example, with a per-reel slot height of 600 and offset.Y of 50, Y 650 moving
            // down wraps to 50, which is exactly the top edge. It does not wrap back while moving
            // down, because the upward test requires negative speed.
            if (speed.Y > 0 && position.Y >= _config.SlotSizeByReel[reelIndex].Y + offset.Y)
            {
                position.Y -= _config.SlotSizeByReel[reelIndex].Y;
                relocatedFlag = 1;
            }
            else if (speed.Y < 0 && position.Y <= offset.Y)
            {
                position.Y += _config.SlotSizeByReel[reelIndex].Y;
                relocatedFlag = -1;
            }

            entity.Set(_relocatedFlagIndex, relocatedFlag);
            entity.Set(_positionIndex, position);
        }

        protected override void ProcessSingleSpinningEntity(Entity entity)
        {
            Vector2D speed = entity.Get<Vector2D>(_speedIndex);
            Vector2D position = entity.Get<Vector2D>(_positionIndex);
            int reelIndex = entity.Get<int>(_reelIndex);
            int lineIndex = entity.Get<int>(_lineIndex);
            // Only the reel offset applies here; OffsetByReel is not added for single-spinning
            // entities.
            Vector2D offset = _config.ReelsOffset[reelIndex];
            int relocatedFlag = 0;

            var countPositionsInValueLine = _config.LineCount - lineIndex;
            if (speed.Y > 0 && position.Y > (_config.SymbolSizeByReel[reelIndex].Y * (lineIndex + 1) + offset.Y))
            {
                position.Y -= _config.SymbolSizeByReel[reelIndex].Y * 2;
                relocatedFlag = 1;
            }

            entity.Set(_relocatedFlagIndex, relocatedFlag);
            entity.Set(_positionIndex, position);
        }
    }
}
