/*
 * Wraps moving reel entities back across the reel area when they pass its far edge, so that a
 * fixed set of entities can scroll endlessly. On every call it writes RelocatedFlag: 1 for a wrap
 * in the positive direction, -1 for the negative direction and 0 otherwise. PlacementSystem reads
 * that flag to advance the symbol sequence. Single-spinning entities loop within a two-symbol span
 * instead of the whole slot. UpdateConfig swaps the sizes in use.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;

namespace ReelEngine.EntitySystems
{
    public class PortalSystem : BaseSystem
    {
        protected InternalReelsConfig _config;
        protected Index _relocatedFlagIndex;
        protected Index _positionIndex;
        protected Index _speedIndex;
        protected Index _reelIndex;
        protected Index _lineIndex;
        protected Index _singleSpinningIndex;

        public PortalSystem(Engine engine, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, InternalReelsConfig config)
            : base(engine, entityCacheHolder)
        {
            _config = config;
        }

        /// <summary>
        /// Takes effect on the next processed entity, because every method reads _config afresh.
        /// </summary>
        public void UpdateConfig(InternalReelsConfig config)
        {
            _config = config;
        }

        protected override Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _singleSpinningIndex = Engine.GetComponentIndex("SingleSpinningIndex");
            _positionIndex = Engine.GetComponentIndex("Position");
            _speedIndex = Engine.GetComponentIndex("Speed");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _lineIndex = Engine.GetComponentIndex("LineIndex");
            // ReelIndex, LineIndex and SingleSpinningIndex are read but not required by this
            // filter.
            return new[] { _positionIndex, _speedIndex, _relocatedFlagIndex };
        }

        /// <summary>
        /// An entity without the single-spinning component is treated as slot-spinning.
        /// </summary>
        protected override void ProcessEntity(Entity entity)
        {
            var isSpinning = false;
            if (entity.HasComponent<bool>(_singleSpinningIndex))
            {
                isSpinning = entity.Get<bool>(_singleSpinningIndex);
            }
            if (isSpinning)
            {
                ProcessSingleSpinningEntity(entity);
            }
            else
            {
                ProcessSlotSpinningEntity(entity);
            }
        }

        protected virtual void ProcessSlotSpinningEntity(Entity entity)
        {
            Vector2D speed = entity.Get<Vector2D>(_speedIndex);
            Vector2D position = entity.Get<Vector2D>(_positionIndex);
            int reelIndex = entity.Get<int>(_reelIndex);
            // The per-reel offset plus the global offset gives the top edge used for the vertical
            // wrap.
            Vector2D offset = _config.ReelsOffset[reelIndex] + _config.Offset;
            int relocatedFlag = 0;

            // A horizontal wrap moves the entity by the slot width plus one symbol width. For
            // example, with a slot width of 1000 and a symbol width of 200, X 1010 moving right
            // becomes -190.
            if (speed.X > 0 && position.X > _config.SlotSize.X)
            {
                position.X -= _config.SlotSize.X + _config.SymbolSize.X;
                relocatedFlag = 1;
            }
            else if (speed.X < 0 && position.X < -_config.SymbolSize.X)
            {
                position.X += _config.SlotSize.X + _config.SymbolSize.X;
                relocatedFlag = -1;
            }

            // The vertical test runs after the horizontal one, so its flag wins if both fire. For
            // example, with a slot height of 600 and offset.Y of 50, Y 660 moving down becomes 60.
            if (speed.Y > 0 && position.Y > _config.SlotSize.Y + offset.Y)
            {
                position.Y -= _config.SlotSize.Y;
                relocatedFlag = 1;
            }
            else if (speed.Y < 0 && position.Y < offset.Y)
            {
                position.Y += _config.SlotSize.Y;
                relocatedFlag = -1;
            }

            // Writing 0 when nothing wrapped clears last frame's flag, so PlacementSystem does not
            // step twice.
            entity.Set(_relocatedFlagIndex, relocatedFlag);
            entity.Set(_positionIndex, position);
        }

        protected virtual void ProcessSingleSpinningEntity(Entity entity)
        {
            Vector2D speed = entity.Get<Vector2D>(_speedIndex);
            Vector2D position = entity.Get<Vector2D>(_positionIndex);
            int reelIndex = entity.Get<int>(_reelIndex);
            int lineIndex = entity.Get<int>(_lineIndex);
            Vector2D offset = _config.ReelsOffset[reelIndex] + _config.Offset;
            int relocatedFlag = 0;

            var countPositionsInValueLine = _config.LineCount - lineIndex;
            if (speed.Y > 0 && position.Y > (_config.SymbolSize.Y * (lineIndex + 1)))
            {
                position.Y -= _config.SymbolSize.Y * 2;
                relocatedFlag = 1;
            }

            entity.Set(_relocatedFlagIndex, relocatedFlag);
            entity.Set(_positionIndex, position);
        }
    }
}
