/*
 * A variant of the after-acceleration step for the V2 engine. It skips entities that have a
 * FollowIcon component. For a nonzero RelocatedFlag, it zeroes speed and parks the entity two
 * symbol heights above its own reel's offset, using per-reel sizes. It then removes
 * AccelerationInterpolate, raises EntityAccelerated, and counts the entity toward ReelAccelerated,
 * which fires once a reel reaches LineCount. The system also advances any unfinished
 * AccelerationInterpolate curve still on the entity. It writes the current value into Speed and
 * steps the curve by 1 each time the entity is processed.
 */
using System;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.FreeFallReelsEngine.Systems
{
    internal class AfterAccelerationSystemV2 : BaseSystem
    {
        private readonly Index _relocatedFlagIndex;
        private readonly Index _positionIndex;
        private readonly Index _speedIndex;
        private readonly InternalReelsConfig _reelsConfig;
        /// <summary>
        /// Per-reel relocation counts, kept between frames and reset only when a reel completes.
        /// </summary>
        private readonly int[] _acceleratedLineCount;
        private readonly Index _reelIndex;
        /// <summary>
        /// Index of the AccelerationInterpolate component that holds the speed curve.
        /// </summary>
        private Index _speedInterpolationIndex;
        private readonly Index _followIconIndex;

        public event Action<Entity> EntityAccelerated;

        public event Action<int> ReelAccelerated = (a) => { };

        public AfterAccelerationSystemV2(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig reelsConfig)
            : base(engine, entityCacheHolder, new[] { engine.GetComponentIndex("RelocatedFlag") })
        {
            _reelsConfig = reelsConfig;
            _acceleratedLineCount = new int[reelsConfig.ReelCount];
            _positionIndex = engine.GetComponentIndex("Position");
            _speedIndex = engine.GetComponentIndex("Speed");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _relocatedFlagIndex = engine.GetComponentIndex("RelocatedFlag");
            _speedInterpolationIndex = Engine.GetComponentIndex("AccelerationInterpolate");
            _followIconIndex = Engine.GetComponentIndex("FollowIcon");
        }

        protected override void ProcessEntity(Entity entity)
        {
            // Entities that follow another icon are left to that icon, so they are neither
            // relocated, counted nor given interpolated speed here.
            if (entity.HasComponent<Entity>(_followIconIndex))
            {
                return;
            }

            int relocatedFlag = entity.Get<int>(_relocatedFlagIndex);

            if (relocatedFlag != 0)
            {
                int reel = entity.Get<int>(_reelIndex);
                entity.Set(_speedIndex, new Vector2D(0f, 0f));
                Vector2D position = entity.Get<Vector2D>(_positionIndex);
                // Uses the reel's own geometry. For example, with OffsetByReel[reel].Y 100 and
                // SymbolSizeByReel[reel].Y 30, Y becomes 100 - 60 = 40.
                position.Y = _reelsConfig.OffsetByReel[reel].Y - ( _reelsConfig.SymbolSizeByReel[reel].Y * 2);
                entity.Set(_positionIndex, position);
                entity.RemoveComponent("AccelerationInterpolate");

                EntityAccelerated?.Invoke(entity);

                // Counts one per relocated entity. With LineCount 4, the fourth one resets the
                // count and raises ReelAccelerated.
                if (++_acceleratedLineCount[reel] >= _reelsConfig.LineCount)
                {
                    _acceleratedLineCount[reel] = 0;
                    ReelAccelerated?.Invoke(reel);
                }
            }

            // Null when the entity has no AccelerationInterpolate, for example right after the
            // relocation branch above removed it.
            var speedInterpolation = entity.HasComponent<SpeedInterpolation>(_speedInterpolationIndex) ? entity.Get<SpeedInterpolation>(_speedInterpolationIndex) : null;
            if (speedInterpolation != null && !speedInterpolation.IsDone)
            {
                // Speed is taken from the curve before stepping, so the first processed step
                // applies the curve's starting value.
                entity.Set(_speedIndex, speedInterpolation.Value);
                speedInterpolation.Step(1f);
            }
        }

        protected override Index[] GetIndexesForFilter()
        {
            return new Index[]
            {
                _relocatedFlagIndex,
                _speedInterpolationIndex
            };
        }
    }
}
