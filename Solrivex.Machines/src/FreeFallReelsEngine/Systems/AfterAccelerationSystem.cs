/*
 * Finishes acceleration for entities that carry a RelocatedFlag. When the flag is nonzero, the
 * entity's speed is zeroed, its Y position is set two symbol heights above the reels' offset, and
 * its AccelerationInterpolate component is removed. It then raises EntityAccelerated. A per-reel
 * counter is incremented for each finished entity. When it reaches LineCount, the counter resets
 * and ReelAccelerated is raised with that reel's index. The counters persist across frames, so a
 * reel's event depends on all of its line entities being relocated.
 */
using System;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.FreeFallReelsEngine.Systems
{
    internal class AfterAccelerationSystem : BaseSystem
    {
        private readonly Index _relocatedFlagIndex;
        private readonly Index _positionIndex;
        private readonly Index _speedIndex;
        private readonly InternalReelsConfig _reelsConfig;
        /// <summary>
        /// One counter per reel, sized from ReelCount. ReelIndex values must fall in
        /// 0..ReelCount-1.
        /// </summary>
        private readonly int[] _acceleratedLineCount;
        private readonly Index _reelIndex;

        public event Action<Entity> EntityAccelerated;

        /// <summary>
        /// Starts with an empty handler, so the event always has at least one subscriber.
        /// </summary>
        public event Action<int> ReelAccelerated = (a) => { };

        public AfterAccelerationSystem(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig reelsConfig)
            : base(engine, entityCacheHolder, new[] { engine.GetComponentIndex("RelocatedFlag") })
        {
            _reelsConfig = reelsConfig;
            _acceleratedLineCount = new int[reelsConfig.ReelCount];
            _positionIndex = engine.GetComponentIndex("Position");
            _speedIndex = engine.GetComponentIndex("Speed");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _relocatedFlagIndex = engine.GetComponentIndex("RelocatedFlag");
        }

        protected override void ProcessEntity(Entity entity)
        {
            int relocatedFlag = entity.Get<int>(_relocatedFlagIndex);

            // A flag of 0 leaves the entity untouched and uncounted.
            if (relocatedFlag != 0)
            {
                entity.Set(_speedIndex, new Vector2D(0f, 0f));
                Vector2D position = entity.Get<Vector2D>(_positionIndex);
                // For example, with Offset.Y 100 and SymbolSize.Y 40, Y becomes 100 - 80 = 20. X
                // is kept.
                position.Y = _reelsConfig.Offset.Y - (_reelsConfig.SymbolSize.Y * 2);
                entity.Set(_positionIndex, position);
                entity.RemoveComponent("AccelerationInterpolate");

                EntityAccelerated?.Invoke(entity);

                int reel = entity.Get<int>(_reelIndex);
                // With LineCount 3, the third relocated entity on a reel raises ReelAccelerated,
                // and the count returns to 0 for the next spin.
                if (++_acceleratedLineCount[reel] >= _reelsConfig.LineCount)
                {
                    _acceleratedLineCount[reel] = 0;
                    ReelAccelerated?.Invoke(reel);
                }
            }
        }

        protected override Index[] GetIndexesForFilter()
        {
            return new Index[]
            {
                _relocatedFlagIndex
            };
        }
    }
}
